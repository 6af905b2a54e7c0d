/*
 * Runs an OnGUI quiz with four screens, chosen by activatedScreene: a category menu, a question
 * panel, an additional-info panel, and a loading view shown while the main menu scene loads. Start
 * loads every question, builds the layout rectangles from the screen size, loads sounds and
 * textures, and prepares the display strings. Picking a category shuffles an index list and resets
 * the score. Each question panel slides down, and an answer click goes through RegisterAnswer,
 * which colours both buttons and stamps the end time. The panel then slides up and the info panel
 * follows before the next question or the menu. Timing uses Time.time stamps, with -1 meaning not
 * running.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuizeGUIManager : MonoBehaviour {

	/// <summary>
	/// Shared text for labels that show only their style's background.
	/// </summary>
	private string empty;
	private string stringBack;
	private string stringAqsaUnderOccupation;
	private string stringPrayingPlaces;
	private string stringAqsaWall;
	private string stringAboutAqsa;
	private string stringAboutPrayingAtAqsa;
	private string stringAqsaLandmarks;
	/// <summary>
	/// Values for activatedScreene. OnGUI's switch draws one of these screens per call, and what
	/// the back button does also depends on this value.
	/// </summary>
	private const int MAIN_SCREENE = 0;
	private const int QUESTION_SCREENE = 1;
	private const int DESCRIPTION_SCRENE = 2;
	private const int SCREEN_LOADING = 3;
	private int activatedScreene;
	
	/// <summary>
	/// Styles set in the Inspector. firstAnswerBtnGUIStyle and secondAnswerBtnGUIStyle are
	/// reassigned at run time between answerBtnGUIStyle and the correct or wrong styles.
	/// </summary>
	public GUIStyle backgroundLblGUIStyle;
	public GUIStyle questionLblGUIStyle;
	public GUIStyle questionTitleContentGUIStyle;
	public GUIStyle answerBtnGUIStyle;
	public GUIStyle correctAnswerBtnGUIStyle;
	public GUIStyle wrongAnswerBtnGUIStyle;
	public GUIStyle firstAnswerBtnGUIStyle;
	public GUIStyle secondAnswerBtnGUIStyle;
	public GUIStyle additionalInfoLblGUIStyle;
	public GUIStyle choiceGUIStyle;
	public GUIStyle clockLblGUIStyle;
	public GUIStyle aqsaLblGUIStyle;
	
	public GUIStyle guiStylePnlRight;
	public GUIStyle guiStylePnlWrong;
	public GUIStyle guiStyleYellowText;
	
	private Rect backgroundRect;
	
	/// <summary>
	/// Container of the question panel. Its y is animated between -0.85 of the screen height
	/// (hidden above) and about 0 (shown). The rects below are relative to it because they are
	/// drawn inside GUI.BeginGroup.
	/// </summary>
	private Rect questionPackageRect;
	
	private Rect questionRect;
	private Rect questionTitleRect;
	private Rect questionContentRect;
	
	private Rect firstAnswerRect, secondAnswerRect;
	
	/// <summary>
	/// Its x starts at the screen's right edge and is moved only by the description screen.
	/// </summary>
	private Rect additionalInfoRect;
	
	private Rect backRect;
	
	private Rect clockRect;
	private Rect aqsaRect, aqsaRect1;
	
	private Rect rectBtnAqsaUnderOccupation;
	private Rect rectBtnPrayingPlaces;
	private Rect rectBtnAqsaWall;
	private Rect rectBtnAboutAqsa;
	private Rect rectBtnAboutPrayingAtAqsa;
	private Rect rectBtnAqsaLandmarks;
	
	private Rect rectLblCategory;
	private Rect rectLblRight, rectLblRightCount, rectLblWrong, rectLblWrongCount;
	
	/// <summary>
	/// Inspector values are replaced in Start by clips loaded from Resources.
	/// </summary>
	public AudioClip right2;
	public AudioClip wrong1;
	public AudioClip bc1;
	
	/// <summary>
	/// Scores for the current category, reset whenever a category is picked.
	/// </summary>
	private int intRightCount, intWrongCount;
	
	/// <summary>
	/// Time.time stamps for the animations. A value of -1 marks an animation as not running, and
	/// the OnGUI checks rely on that.
	/// </summary>
	private float questionScreeneStartMoment;
	private float questionScreeneEndMoment;
	private float additionalInfoStartMoment;
	private float questionScreeneDownMotionPeriod;
	private float questionScreeneUpMotionPeriod;
	private float additionalInfoMotionPeriod;
	private float additionalInfoStablePeriod;
	
	/// <summary>
	/// Titles indexed by currentQuestionIndex, filled for positions 0 to 24 in Start.
	/// </summary>
	private string[] arrayStringOrders;
	
	/// <summary>
	/// Category names indexed by the Question category constants, so currentQuestionCategoryIndex
	/// selects the title shown.
	/// </summary>
	private string[] stringCategories;
	
	/// <summary>
	/// Order in which the current category is asked: entry k gives the position in
	/// questions[currentQuestionCategoryIndex] of the k-th question shown.
	/// </summary>
	private List<int> listIntQuestinIndexes;
	
	private int currentQuestionIndex, currentQuestionCategoryIndex;
	
	/// <summary>
	/// Outer list is indexed by category constant, inner list by question position.
	/// </summary>
	public List<List<Question>> questions;
	
	/// <summary>
	/// The 20 loading frames are chosen by scene-load progress, and the 11 clock frames by how far
	/// the player is through the category.
	/// </summary>
	private GUIStyle[] arrayGUIStylepnlLoadingMask;
	private GUIStyle[] arrayGUIStylePnlClock;
	private GUIStyle guiStylePnlLoadingBG;
	/// <summary>
	/// Set when back is pressed on the menu. Only the loading screen reads it.
	/// </summary>
	private AsyncOperation asyncOperation;
	
	/// <summary>
	/// Called from OnGUI only while questionScreeneEndMoment is negative, so each question is
	/// scored once. Whatever was chosen, it colours the right answer's button with
	/// correctAnswerBtnGUIStyle and the other with wrongAnswerBtnGUIStyle. It then plays a sound
	/// and bumps one counter. Setting questionScreeneEndMoment both blocks further clicks and
	/// starts the upward slide in OnGUI.
	/// </summary>
	private void RegisterAnswer(int selectedAnswerNumber)
	{
		switch(questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].rightAnswer)
		{
			// A rightAnswer other than 1 or 2 leaves both button styles as they were.
			case 1:
				firstAnswerBtnGUIStyle = correctAnswerBtnGUIStyle;
				secondAnswerBtnGUIStyle = wrongAnswerBtnGUIStyle;
			break;
			case 2:
				firstAnswerBtnGUIStyle = wrongAnswerBtnGUIStyle;
				secondAnswerBtnGUIStyle = correctAnswerBtnGUIStyle;
			break;
		}
		
		if(questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].rightAnswer.Equals(selectedAnswerNumber))
		{
			audio.PlayOneShot(right2);
			intRightCount ++;
		}
		else
		{
			audio.PlayOneShot(wrong1);
			intWrongCount ++;
		}
		
		questionScreeneEndMoment = Time.time;
	}
	
	// Use this for initialization
	void Start () {
		
		intRightCount = 0;
		intWrongCount = 0;
		// The system cursor is hidden because OnGUI draws its own pointer texture at the mouse
		// position.
		Screen.showCursor = false;
		
		questions = Question.getQuestions();
		
		for(int i = 0; i < questions.Count; i ++)
		{
			for(int j = 0; j < questions[i].Count; j ++)
			{
				// Each question is converted once here, before any of its text is drawn.
				questions[i][j].Arabize();
			}
		}
		
		backgroundRect = new Rect(0.0f, 0.0f, Screen.width, Screen.height);
		
		// Starts at y = -0.85 × height, fully above the screen, so the first slide-down begins
		// hidden.
		questionPackageRect = new Rect(Screen.width * 0.32f, Screen.height * -0.85f, Screen.width * 0.65f, Screen.height * 0.85f);
		
		questionRect = new Rect(Screen.width * 0.05f, Screen.height * 0.1f, Screen.width * 0.55f, Screen.height * 0.3f);
		questionTitleRect = new Rect(Screen.width * 0.05f, Screen.height * 0.1f, Screen.width * 0.55f, Screen.height * 0.08f);
		questionContentRect = new Rect(Screen.width * 0.05f, Screen.height * 0.18f, Screen.width * 0.55f, Screen.height * 0.22f);
		
		firstAnswerRect = new Rect(Screen.width * 0.05f, Screen.height * 0.5f, Screen.width * 0.55f, Screen.height * 0.15f);
		secondAnswerRect = new Rect(Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.55f, Screen.height * 0.15f);
		additionalInfoRect = new Rect(Screen.width * 1.0f, Screen.height * 0.15f, Screen.width * 0.55f, Screen.height * 0.55f);
		
		backRect = new Rect(Screen.width * 0.9f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f);
		
		clockRect = new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.25f, Screen.height * 0.25f);
		aqsaRect = new Rect(Screen.width * 0.06f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.height * 0.55f);
		aqsaRect1 = new Rect(Screen.width * 0.06f, Screen.height * 0.225f, Screen.width * 0.25f, Screen.height * 0.35f);
		
		rectBtnAqsaUnderOccupation = new Rect(Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.5f, Screen.height * 0.09f);
		rectBtnPrayingPlaces = new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.09f);
		rectBtnAqsaWall = new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.5f, Screen.height * 0.09f);
		rectBtnAboutAqsa = new Rect(Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.5f, Screen.height * 0.09f);
		rectBtnAboutPrayingAtAqsa = new Rect(Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.5f, Screen.height * 0.09f);
		rectBtnAqsaLandmarks = new Rect(Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.5f, Screen.height * 0.09f);
		    		
		rectLblCategory = LayoutManager.getRectScreenRelated(0.06f, 0.1f, 0.25f, 0.12f);
		
		rectLblRight = LayoutManager.getRectScreenRelated(0.19f, 0.58f, 0.05f, 0.1f);
		rectLblRightCount = LayoutManager.getRectScreenRelated(0.26f, 0.58f, 0.05f, 0.1f);
		rectLblWrong = LayoutManager.getRectScreenRelated(0.06f, 0.58f, 0.05f, 0.1f);
		rectLblWrongCount = LayoutManager.getRectScreenRelated(0.12f, 0.58f, 0.05f, 0.1f);
		
		// Both answer buttons start neutral. OnGUI resets them to this style before each new
		// question and when leaving a question.
		firstAnswerBtnGUIStyle = answerBtnGUIStyle;
		secondAnswerBtnGUIStyle = answerBtnGUIStyle;
		
		right2 = (AudioClip)Resources.Load("Sounds/Right2", typeof(AudioClip));
		wrong1 = (AudioClip)Resources.Load("Sounds/Wrong1", typeof(AudioClip));
		bc1 = (AudioClip)Resources.Load("Sounds/BC1", typeof(AudioClip));
		
		empty = string.Empty;
		
		// Six slots, filled through the Question category constants so the array can be indexed by
		// currentQuestionCategoryIndex.
		stringCategories = new string[6];
		
		// Arabic text passes through ArabicBidi.convertLine before display. Each string is
		// converted once here rather than on every OnGUI call.
		stringBack = ArabicBidi.convertLine("عودة");
		stringCategories[Question.AQSA_UNDER_OCCUPATION] = stringAqsaUnderOccupation = ArabicBidi.convertLine("الأقصى تحت الاحتلال");
		stringCategories[Question.PRAYING_PLACES] = stringPrayingPlaces = ArabicBidi.convertLine("أماكن الصلاة في الأقصى");
		stringCategories[Question.AQSA_WALL] = stringAqsaWall = ArabicBidi.convertLine("سور الأقصى");
		stringCategories[Question.ABOUT_AQSA] = stringAboutAqsa = ArabicBidi.convertLine("عموميات حول المسجد الأقصى");
		stringCategories[Question.ABOUT_PRAYING_AT_AQSA] = stringAboutPrayingAtAqsa = ArabicBidi.convertLine("حول الصلاة في المسجد الأقصى");
		stringCategories[Question.AQSA_LANDMARKS] = stringAqsaLandmarks = ArabicBidi.convertLine("معالم المسجد الأقصى");
		
		guiStylePnlLoadingBG = new GUIStyle();
		guiStylePnlLoadingBG.normal.background = (Texture2D)Resources.Load("Textures/GUIs/pnlLoadingBG", typeof(Texture2D));
		
		// Twenty loading frames. The texture names are numbered from 1 while the array starts at
		// 0.
		arrayGUIStylepnlLoadingMask = new GUIStyle[20];
		
		for(int i = 0; i < 20; i ++)
		{
			arrayGUIStylepnlLoadingMask[i] = new GUIStyle();
			arrayGUIStylepnlLoadingMask[i].normal.background = (Texture2D)Resources.Load("Textures/GUIs/pnlLoadingMask" + (i + 1).ToString(), typeof(Texture2D));
		}
		
		activatedScreene = MAIN_SCREENE;
		
		questionScreeneStartMoment = Time.time;
		
		// -1 means no answer has been given and no info animation is running.
		questionScreeneEndMoment = -1.0f;
		
		additionalInfoStartMoment = -1.0f;
		
		// Seconds: the question panel drops in over 2, rises over 4, and the info panel slides
		// over 4 and then stays for 8.
		questionScreeneDownMotionPeriod = 2.0f;
		
		questionScreeneUpMotionPeriod = 4.0f;
		
		additionalInfoMotionPeriod = 4.0f;
		
		additionalInfoStablePeriod = 8.0f;
		
		arrayStringOrders = new string[25];
		
		arrayStringOrders[0] = ArabicBidi.convertLine("السؤال الأول");
        arrayStringOrders[1] = ArabicBidi.convertLine("السؤال الثاني");
        arrayStringOrders[2] = ArabicBidi.convertLine("السؤال الثالث");
        arrayStringOrders[3] = ArabicBidi.convertLine("السؤال الرابع");
        arrayStringOrders[4] = ArabicBidi.convertLine("السؤال الخامس");
        arrayStringOrders[5] = ArabicBidi.convertLine("السؤال السادس");
        arrayStringOrders[6] = ArabicBidi.convertLine("السؤال السابع");
        arrayStringOrders[7] = ArabicBidi.convertLine("السؤال الثامن");
        arrayStringOrders[8] = ArabicBidi.convertLine("السؤال التاسع");
        arrayStringOrders[9] = ArabicBidi.convertLine("السؤال العاشر");
        arrayStringOrders[10] = ArabicBidi.convertLine("السؤال الحادي عشر");
        arrayStringOrders[11] = ArabicBidi.convertLine("السؤال الثاني عشر");
        arrayStringOrders[12] = ArabicBidi.convertLine("السؤال الثالث عشر");
        arrayStringOrders[13] = ArabicBidi.convertLine("السؤال الرابع عشر");
        arrayStringOrders[14] = ArabicBidi.convertLine("السؤال الخامس عشر");
        arrayStringOrders[15] = ArabicBidi.convertLine("السؤال السادس عشر");
        arrayStringOrders[16] = ArabicBidi.convertLine("السؤال السابع عشر");
        arrayStringOrders[17] = ArabicBidi.convertLine("السؤال الثامن عشر");
        arrayStringOrders[18] = ArabicBidi.convertLine("السؤال التاسع عشر");
        arrayStringOrders[19] = ArabicBidi.convertLine("السؤال العشرون");
        arrayStringOrders[20] = ArabicBidi.convertLine("السؤال الحادي و العشرون");
        arrayStringOrders[21] = ArabicBidi.convertLine("السؤال الثاني والعشرون");
        arrayStringOrders[22] = ArabicBidi.convertLine("السؤال الثالث والعشرون");
        arrayStringOrders[23] = ArabicBidi.convertLine("السؤال الرابع والعشرون");
		arrayStringOrders[24] = ArabicBidi.convertLine("السؤال الخامس والعشرون");
		
		// Eleven clock frames, named lblClock0 to lblClock10.
		arrayGUIStylePnlClock = new GUIStyle[11];
		
		for(int i = 0; i < arrayGUIStylePnlClock.Length; i ++)
			arrayGUIStylePnlClock[i] = StyleManager.getGUIStylePnl("lblClock" + i.ToString());
	}
	
	/// <summary>
	/// Immediate-mode GUI. The background, clock and back button are drawn on every screen, then
	/// the switch draws the active screen, and the custom pointer is drawn last so it sits on top.
	/// </summary>
	void OnGUI () {
		
		GUI.Label(backgroundRect, empty, backgroundLblGUIStyle);
		
		GUI.Label(clockRect, empty, clockLblGUIStyle);
		
		// On the menu, back starts loading the main menu scene. From a question, it returns to the
		// menu. On any other screen it moves additionalInfoStartMoment back by the full display
		// time, so the description screen moves on.
		if(GUI.Button(backRect, stringBack, choiceGUIStyle))
		{
			audio.PlayOneShot(bc1);
			if(activatedScreene == MAIN_SCREENE)
			{
				// LoadLevelAsync returns at once. The loading screen reads its progress on each
				// call.
				asyncOperation = Application.LoadLevelAsync("MainMenu");
				activatedScreene = SCREEN_LOADING;
			}
			else if(activatedScreene == QUESTION_SCREENE)
			{
				activatedScreene = MAIN_SCREENE;
				// An answer's upward slide and colours end here, so the next category starts clean.
				questionScreeneEndMoment = -1.0f;
				firstAnswerBtnGUIStyle = answerBtnGUIStyle;
				secondAnswerBtnGUIStyle = answerBtnGUIStyle;
			}
			else
				additionalInfoStartMoment = Time.time - (additionalInfoStablePeriod + additionalInfoMotionPeriod);
		}
		
		switch(activatedScreene)
		{
			case MAIN_SCREENE:
				GUI.Label(aqsaRect, empty, aqsaLblGUIStyle);
				
				// The six category buttons differ only in the category constant. Each shuffles
				// that category's question order, resets position and score, stamps the drop-in
				// start and switches to the question screen.
				if(GUI.Button(rectBtnAqsaUnderOccupation, stringAqsaUnderOccupation, choiceGUIStyle))
				{
					audio.PlayOneShot(bc1);
					currentQuestionCategoryIndex = Question.AQSA_UNDER_OCCUPATION;
					currentQuestionIndex = 0;
					listIntQuestinIndexes = RandomShuffle.getSuffledListInt(questions[currentQuestionCategoryIndex].Count, questions[currentQuestionCategoryIndex].Count);
					intRightCount = 0;
					intWrongCount = 0;
					questionScreeneStartMoment = Time.time;
					activatedScreene = QUESTION_SCREENE;
				}
				
				if(GUI.Button(rectBtnPrayingPlaces, stringPrayingPlaces, choiceGUIStyle))
				{
					audio.PlayOneShot(bc1);
					currentQuestionCategoryIndex = Question.PRAYING_PLACES;
					currentQuestionIndex = 0;
					listIntQuestinIndexes = RandomShuffle.getSuffledListInt(questions[currentQuestionCategoryIndex].Count, questions[currentQuestionCategoryIndex].Count);
					intRightCount = 0;
					intWrongCount = 0;
					questionScreeneStartMoment = Time.time;
					activatedScreene = QUESTION_SCREENE;
				}
				
				if(GUI.Button(rectBtnAqsaWall, stringAqsaWall, choiceGUIStyle))
				{
					audio.PlayOneShot(bc1);
					currentQuestionCategoryIndex = Question.AQSA_WALL;
					currentQuestionIndex = 0;
					listIntQuestinIndexes = RandomShuffle.getSuffledListInt(questions[currentQuestionCategoryIndex].Count, questions[currentQuestionCategoryIndex].Count);
					intRightCount = 0;
					intWrongCount = 0;
					questionScreeneStartMoment = Time.time;
					activatedScreene = QUESTION_SCREENE;
				}
				
				if(GUI.Button(rectBtnAboutAqsa, stringAboutAqsa, choiceGUIStyle))
				{
					audio.PlayOneShot(bc1);
					currentQuestionCategoryIndex = Question.ABOUT_AQSA;
					currentQuestionIndex = 0;
					listIntQuestinIndexes = RandomShuffle.getSuffledListInt(questions[currentQuestionCategoryIndex].Count, questions[currentQuestionCategoryIndex].Count);
					intRightCount = 0;
					intWrongCount = 0;
					questionScreeneStartMoment = Time.time;
					activatedScreene = QUESTION_SCREENE;
				}
				
				if(GUI.Button(rectBtnAboutPrayingAtAqsa, stringAboutPrayingAtAqsa, choiceGUIStyle))
				{
					audio.PlayOneShot(bc1);
					currentQuestionCategoryIndex = Question.ABOUT_PRAYING_AT_AQSA;
					currentQuestionIndex = 0;
					listIntQuestinIndexes = RandomShuffle.getSuffledListInt(questions[currentQuestionCategoryIndex].Count, questions[currentQuestionCategoryIndex].Count);
					intRightCount = 0;
					intWrongCount = 0;
					questionScreeneStartMoment = Time.time;
					activatedScreene = QUESTION_SCREENE;
				}
				
				if(GUI.Button(rectBtnAqsaLandmarks, stringAqsaLandmarks, choiceGUIStyle))
				{
					audio.PlayOneShot(bc1);
					currentQuestionCategoryIndex = Question.AQSA_LANDMARKS;
					currentQuestionIndex = 0;
					listIntQuestinIndexes = RandomShuffle.getSuffledListInt(questions[currentQuestionCategoryIndex].Count, questions[currentQuestionCategoryIndex].Count);
					intRightCount = 0;
					intWrongCount = 0;
					questionScreeneStartMoment = Time.time;
					activatedScreene = QUESTION_SCREENE;
				}
			break;
			
			case QUESTION_SCREENE:
				// The question and description screens draw the same category title, image, score
				// labels and clock.
				GUI.Label(rectLblCategory, stringCategories[currentQuestionCategoryIndex], choiceGUIStyle);
				
				GUI.Label(aqsaRect1, string.Empty, aqsaLblGUIStyle);
				
				GUI.Label(rectLblWrong, string.Empty, guiStylePnlWrong);
				GUI.Label(rectLblWrongCount, intWrongCount.ToString(), guiStyleYellowText);
				
				GUI.Label(rectLblRight, string.Empty, guiStylePnlRight);
				GUI.Label(rectLblRightCount, intRightCount.ToString(), guiStyleYellowText);
				
				// The clock frame is 10 × position / count, truncated. For example, index 3 of 12
				// gives 2.5, so frame 2. Since currentQuestionIndex stays below Count, the frame
				// runs from 0 to 9.
				GUI.Label(clockRect, string.Empty, arrayGUIStylePnlClock[(int)(10 * ((float)currentQuestionIndex / questions[currentQuestionCategoryIndex].Count))]);
				
				// Drop-in: y = (elapsed / 2 - 1) × 0.85 × height. At 0 s that gives -0.85H, at 1 s
				// -0.425H, and near 2 s about 0. After that the start stamp is cleared and y keeps
				// the last value set.
				if(questionScreeneStartMoment > -1.0f)
				if(Time.time - questionScreeneStartMoment < questionScreeneDownMotionPeriod)
					questionPackageRect.y = (((Time.time - questionScreeneStartMoment) / questionScreeneDownMotionPeriod) - 1.0f) * Screen.height * 0.85f;
				else
					questionScreeneStartMoment = -1.0f;
				
				// Rects inside the group are relative to questionPackageRect, so changing its y
				// moves the whole panel.
				GUI.BeginGroup(questionPackageRect);
					GUI.Label(questionRect, empty, questionLblGUIStyle);
					
					GUI.Label(questionTitleRect, arrayStringOrders[currentQuestionIndex], questionTitleContentGUIStyle);
					GUI.Label(questionContentRect, questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].content, questionTitleContentGUIStyle);
					
					// Clicks count only while questionScreeneEndMoment is negative. After an
					// answer, the buttons still draw in their coloured styles but do nothing.
					if(GUI.Button(firstAnswerRect, questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].answers[0], firstAnswerBtnGUIStyle) && questionScreeneEndMoment < 0.0f)
						RegisterAnswer(1);
					
					if(GUI.Button(secondAnswerRect, questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].answers[1], secondAnswerBtnGUIStyle) && questionScreeneEndMoment < 0.0f)
						RegisterAnswer(2);
				GUI.EndGroup();
				
				// Rise-out: y = elapsed / 4 × -0.85 × height, going from 0 to -0.85H over 4 s.
				// When the time is up, the description screen takes over.
				if(questionScreeneEndMoment > 0.0f)
				{
					if(Time.time - questionScreeneEndMoment < questionScreeneUpMotionPeriod)
						questionPackageRect.y = ((Time.time - questionScreeneEndMoment) / questionScreeneUpMotionPeriod) * Screen.height * -0.85f;
					else
					{
						questionScreeneEndMoment = -1.0f;
						
						activatedScreene = DESCRIPTION_SCRENE;
						
						// With additional info, the start is set 0.01 s back so the first elapsed
						// value is positive; the slide formula divides by it and the > 0 check
						// passes. Without info, the start is set a full motion-plus-stable period
						// back, so the display time counts as already spent.
						if(questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].additionalInfo != null)
						additionalInfoStartMoment = Time.time - 0.01f;
						else
						{
							activatedScreene = DESCRIPTION_SCRENE;
							additionalInfoStartMoment = Time.time - additionalInfoStablePeriod - additionalInfoMotionPeriod;
						}
					}
				}
			break;
			
			case DESCRIPTION_SCRENE:
				GUI.Label(rectLblCategory, stringCategories[currentQuestionCategoryIndex], choiceGUIStyle);
				
				GUI.Label(aqsaRect1, string.Empty, aqsaLblGUIStyle);
				
				GUI.Label(rectLblWrong, string.Empty, guiStylePnlWrong);
				GUI.Label(rectLblWrongCount, intWrongCount.ToString(), guiStyleYellowText);
				
				GUI.Label(rectLblRight, string.Empty, guiStylePnlRight);
				GUI.Label(rectLblRightCount, intRightCount.ToString(), guiStyleYellowText);
				
				GUI.Label(clockRect, string.Empty, arrayGUIStylePnlClock[(int)(10 * ((float)currentQuestionIndex / questions[currentQuestionCategoryIndex].Count))]);
				
				// Slide-in: x = (4 / elapsed) × 0.36 × width. At 0.01 s that is 144 × width, far
				// off to the right; at 2 s it is 0.72W, and at 4 s 0.36W, where it then stays.
				if(additionalInfoStartMoment > 0.0f)
				if(Time.time - additionalInfoStartMoment < additionalInfoMotionPeriod)
					additionalInfoRect.x = (additionalInfoMotionPeriod / (Time.time - additionalInfoStartMoment)) * Screen.width * 0.36f;
				
				GUI.Label(additionalInfoRect, questions[currentQuestionCategoryIndex][listIntQuestinIndexes[currentQuestionIndex]].additionalInfo, additionalInfoLblGUIStyle);
				
				// After 12 s (motion plus stable) it moves to the next question, or back to the
				// menu after the last one. The answer styles are reset and
				// questionScreeneStartMoment is stamped so the next question drops in.
				if(Time.time - additionalInfoStartMoment > additionalInfoStablePeriod + additionalInfoMotionPeriod)
				{
					additionalInfoStartMoment = -1.0f;
					
					if(currentQuestionIndex + 1 < questions[currentQuestionCategoryIndex].Count)
					{
						currentQuestionIndex ++;
						activatedScreene = QUESTION_SCREENE;
					}
					else
						activatedScreene = MAIN_SCREENE;
					
					firstAnswerBtnGUIStyle = answerBtnGUIStyle;
					secondAnswerBtnGUIStyle = answerBtnGUIStyle;
					
					questionScreeneStartMoment = Time.time;
				}
			break;
			
			case SCREEN_LOADING:
				GUI.Label(backgroundRect, string.Empty, guiStylePnlLoadingBG);
				// The frame is progress × 20, clamped to 0–19. Progress 0.5 gives frame 10, and
				// progress 1.0 would give 20, which is clamped to 19.
				GUI.Label(backgroundRect, string.Empty, arrayGUIStylepnlLoadingMask[Mathf.Clamp((int)(asyncOperation.progress * 20), 0, 19)]);
			break;
		}

		// Input.mousePosition counts y from the bottom while GUI counts from the top, hence
		// Screen.height minus y. The pointer square's side is 4% of screen width.
		GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Screen.width * 0.04f, Screen.width * 0.04f), (Texture)Resources.Load("Textures/GUIs/mcFingerLarge"));
	}
	
	/// <summary>
	/// Removes the SPLASH preference on quit, so the next launch finds no value under that key.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.DeleteKey("SPLASH");
	}
}

/*
 * Runs a card-matching game with Unity's immediate-mode GUI. Start loads sounds and labels, sets
 * level 1 and builds the card list. OnGUI draws the score bar and cards and records up to two
 * uncovered cards. After a delay it either hides a matching pair and adds points, or covers both
 * cards again. When every pair in the list is matched, the level rises and a new list is built.
 * The back button saves a new best score to PlayerPrefs and switches to a loading screen that
 * tracks MainMenu's progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GamesGUIManager : MonoBehaviour
{
	private const int SCREEN_MAIN = 0;
	private const int SCREEN_LOADING = 1;
	public int intLevel;
	public GUIStyle guiStyleLblBG;
	public GUIStyle guiStyleBtnLblBar;
	public AudioClip bc;
	public AudioClip flip;
	public AudioClip right1;
	public AudioClip right2;
	public AudioClip wrong1;
	/// <summary>
	/// Indices into listGameCard of the two uncovered cards. -1 means that slot holds no card.
	/// </summary>
	private int intFirstSelectedCardIndex = -1;
	private int intSecondSelectedCardIndex = -1;
	private Rect rectLblBG;
	private Rect rectGroupCards;
	private Rect rectBtnBack;
	private Rect rectLblCurrentScore;
	private Rect rectLblMaxScore;
	private Rect rectLblTime;
	private Rect rectPnlLoading;
	private List<GameCard> listGameCard;
	private GUIStyle[] arrayGUIStylepnlLoadingMask;
	private GUIStyle guiStylePnlLoadingBG;
	private AsyncOperation asyncOperation;
	private int intCurrentScore;
	/// <summary>
	/// Pairs matched on the current level. It resets to 0 when the level rises.
	/// </summary>
	private int intCurrentLevelMatchCount;
	private int intActivatedScreen;
	/// <summary>
	/// Time.time when the second card was turned. -1 means no pair is waiting to be judged.
	/// </summary>
	private float floatShowStartMoment;
	private string stringBack;
	private string stringCurrentScore;
	private string stringMaxScore;
	private string stringTime;
	/// <summary>
	/// Best score. Start replaces it with the stored MaxScore, which also defaults to 12.
	/// </summary>
	private int intMaxScore = 12;

	private void InitializeListGameCards()
	{
		// Level 1 uses getGameCards(3, 2), level 2 uses (4, 3), level 3 uses (6, 3), and every
		// later level uses (6, 4).
		switch (this.intLevel)
		{
		case 1:
			this.listGameCard = GameCard.getGameCards(3, 2);
			break;
		case 2:
			this.listGameCard = GameCard.getGameCards(4, 3);
			break;
		case 3:
			this.listGameCard = GameCard.getGameCards(6, 3);
			break;
		default:
			this.listGameCard = GameCard.getGameCards(6, 4);
			break;
		}
	}

	private void Start()
	{
		this.guiStyleBtnLblBar.fontSize = Mathf.RoundToInt(0.03f * Screen.height);
		// The system cursor is hidden. OnGUI draws its own cursor image at the mouse position
		// instead.
		Screen.showCursor = false;
		this.rectLblBG = new Rect(0f, 0f, Screen.width, Screen.height);
		this.rectGroupCards = new Rect(Screen.width * 0.1f, Screen.height * 0.15f, Screen.width * 0.8f, Screen.height * 0.8f);
		this.rectBtnBack = new Rect(Screen.width * 0.05f, Screen.height * 0.015f, Screen.width * 0.15f, Screen.height * 0.085f);
		this.rectLblCurrentScore = new Rect(Screen.width * 0.3f, Screen.height * 0.015f, Screen.width * 0.15f, Screen.height * 0.085f);
		this.rectLblMaxScore = new Rect(Screen.width * 0.55f, Screen.height * 0.015f, Screen.width * 0.15f, Screen.height * 0.085f);
		this.rectLblTime = new Rect(Screen.width * 0.8f, Screen.height * 0.015f, Screen.width * 0.15f, Screen.height * 0.085f);
		this.rectPnlLoading = new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.4f);
		this.stringBack = ArabicBidi.convertLine("عودة");
		this.stringTime = ArabicBidi.convertLine("الوقت") + "\n";
		this.stringMaxScore = ArabicBidi.convertLine("أعلى مجموع") + "\n";
		this.stringCurrentScore = ArabicBidi.convertLine("المجموع الحالي") + "\n";
		this.bc = (AudioClip)Resources.Load("Sounds/BC1", typeof(AudioClip));
		this.flip = (AudioClip)Resources.Load("Sounds/pull", typeof(AudioClip));
		this.right1 = (AudioClip)Resources.Load("Sounds/Right1", typeof(AudioClip));
		this.right2 = (AudioClip)Resources.Load("Sounds/Right2", typeof(AudioClip));
		this.wrong1 = (AudioClip)Resources.Load("Sounds/Wrong1", typeof(AudioClip));
		this.floatShowStartMoment = -1f;
		// Overrides any inspector value, so a game always starts at level 1.
		this.intLevel = 1;
		this.InitializeListGameCards();
		this.intCurrentScore = 0;
		this.intMaxScore = PlayerPrefs.GetInt("MaxScore", 12);
		this.intActivatedScreen = SCREEN_MAIN;
		this.guiStylePnlLoadingBG = new GUIStyle();
		this.guiStylePnlLoadingBG.normal.background = (Texture2D)Resources.Load("Textures/GUIs/pnlLoadingBG", typeof(Texture2D));
		this.arrayGUIStylepnlLoadingMask = new GUIStyle[20];
		for (int i = 0; i < 20; i++)
		{
			this.arrayGUIStylepnlLoadingMask[i] = new GUIStyle();
			this.arrayGUIStylepnlLoadingMask[i].normal.background = (Texture2D)Resources.Load("Textures/GUIs/pnlLoadingMask" + (i + 1), typeof(Texture2D));
		}
	}

	private void OnGUI()
	{
		switch (this.intActivatedScreen)
		{
		case SCREEN_MAIN:
			GUI.Label(this.rectLblBG, string.Empty, this.guiStyleLblBG);
			if (GUI.Button(this.rectBtnBack, this.stringBack, this.guiStyleBtnLblBar))
			{
				base.audio.PlayOneShot(this.bc);
				// The best score is stored only when beaten, and it is saved before the scene
				// change begins.
				if (this.intCurrentScore > this.intMaxScore)
				{
					PlayerPrefs.SetInt("MaxScore", this.intCurrentScore);
					PlayerPrefs.Save();
				}
				this.asyncOperation = Application.LoadLevelAsync("MainMenu");
				this.intActivatedScreen = SCREEN_LOADING;
			}
			GUI.Label(this.rectLblCurrentScore, this.stringCurrentScore + this.intCurrentScore.ToString(), this.guiStyleBtnLblBar);
			GUI.Label(this.rectLblMaxScore, this.stringMaxScore + this.intMaxScore.ToString(), this.guiStyleBtnLblBar);
			// Minutes and seconds since the scene loaded, without zero padding: 65 seconds shows
			// as 1 : 5.
			GUI.Label(this.rectLblTime, this.stringTime + ((int)(Time.timeSinceLevelLoad / 60f)).ToString() + " : " + ((int)(Time.timeSinceLevelLoad % 60f)).ToString(), this.guiStyleBtnLblBar);
			GUI.BeginGroup(this.rectGroupCards);
			for (int i = 0; i < this.listGameCard.Count; i++)
			{
				// GUI.Button is evaluated first, so every card is drawn, but only a COVERED card
				// reacts. Once both slots hold an index, further clicks are ignored until the pair
				// is judged.
				if (GUI.Button(this.listGameCard[i].rect, string.Empty, this.listGameCard[i].getGUIStyle()) && this.listGameCard[i].gameCardState.Equals(GameCardState.COVERED))
				{
					if (this.intFirstSelectedCardIndex < 0)
					{
						base.audio.PlayOneShot(this.flip);
						this.intFirstSelectedCardIndex = i;
						this.listGameCard[i].gameCardState = GameCardState.APPEARED;
					}
					else if (this.intSecondSelectedCardIndex < 0)
					{
						base.audio.PlayOneShot(this.flip);
						this.intSecondSelectedCardIndex = i;
						this.listGameCard[i].gameCardState = GameCardState.APPEARED;
						this.floatShowStartMoment = Time.time;
					}
				}
			}
			GUI.EndGroup();
			if (this.floatShowStartMoment > 0f)
			{
				// Two cards match when their face textures have the same name.
				if (this.listGameCard[this.intFirstSelectedCardIndex].guiStyle.normal.background.name.Equals(this.listGameCard[this.intSecondSelectedCardIndex].guiStyle.normal.background.name))
				{
					// A matching pair stays visible for 1.5 seconds, then steps through four RIGHT
					// states of 0.1 seconds each before being hidden. A slow frame can skip a
					// state, but the final branch always runs.
					if (Time.time - this.floatShowStartMoment < 1.5)
					{
					}
					else if (Time.time - this.floatShowStartMoment < 1.6)
					{
						this.listGameCard[this.intFirstSelectedCardIndex].gameCardState = GameCardState.RIGHT_ONE;
						this.listGameCard[this.intSecondSelectedCardIndex].gameCardState = GameCardState.RIGHT_ONE;
					}
					else if (Time.time - this.floatShowStartMoment < 1.7)
					{
						this.listGameCard[this.intFirstSelectedCardIndex].gameCardState = GameCardState.RIGHT_TWO;
						this.listGameCard[this.intSecondSelectedCardIndex].gameCardState = GameCardState.RIGHT_TWO;
					}
					else if (Time.time - this.floatShowStartMoment < 1.8)
					{
						this.listGameCard[this.intFirstSelectedCardIndex].gameCardState = GameCardState.RIGHT_THREE;
						this.listGameCard[this.intSecondSelectedCardIndex].gameCardState = GameCardState.RIGHT_THREE;
					}
					else if (Time.time - this.floatShowStartMoment < 1.9)
					{
						this.listGameCard[this.intFirstSelectedCardIndex].gameCardState = GameCardState.RIGHT_FOUR;
						this.listGameCard[this.intSecondSelectedCardIndex].gameCardState = GameCardState.RIGHT_FOUR;
					}
					else
					{
						this.floatShowStartMoment = -1f;
						this.listGameCard[this.intFirstSelectedCardIndex].gameCardState = GameCardState.HIDDEN;
						this.intFirstSelectedCardIndex = -1;
						this.listGameCard[this.intSecondSelectedCardIndex].gameCardState = GameCardState.HIDDEN;
						this.intSecondSelectedCardIndex = -1;
						// Points shrink as time since the scene loaded grows, across all levels.
						// At level 2 after 60 seconds, 2 * 300 / 60 gives 10.
						this.intCurrentScore += (int)(this.intLevel * 300f / Time.timeSinceLevelLoad);
						this.intCurrentLevelMatchCount++;
						// The count reaches half the list on the last pair of the level. The new
						// list then replaces every card.
						if (this.intCurrentLevelMatchCount == this.listGameCard.Count / 2)
						{
							base.audio.PlayOneShot(this.right1, 0.15f);
							this.intCurrentLevelMatchCount = 0;
							this.intLevel++;
							this.InitializeListGameCards();
						}
						else
						{
							base.audio.PlayOneShot(this.right2);
						}
					}
				}
				else if (Time.time - this.floatShowStartMoment > 1.5)
				{
					base.audio.PlayOneShot(this.wrong1);
					this.floatShowStartMoment = -1f;
					this.listGameCard[this.intFirstSelectedCardIndex].gameCardState = GameCardState.COVERED;
					this.intFirstSelectedCardIndex = -1;
					this.listGameCard[this.intSecondSelectedCardIndex].gameCardState = GameCardState.COVERED;
					this.intSecondSelectedCardIndex = -1;
				}
			}
			break;
		case SCREEN_LOADING:
			GUI.Label(this.rectLblBG, string.Empty, this.guiStylePnlLoadingBG);
			// Progress from 0 to 1 selects one of 20 mask images. 0.45 gives index 9, and 1.0
			// would give 20, clamped to 19.
			GUI.Label(this.rectLblBG, string.Empty, this.arrayGUIStylepnlLoadingMask[Mathf.Clamp((int)(this.asyncOperation.progress * 20f), 0, 19)]);
			break;
		}
		// Input puts y = 0 at the bottom of the screen and GUI puts it at the top, so y is
		// flipped. The image is square, 4% of the screen width per side.
		GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Screen.width * 0.04f, Screen.width * 0.04f), (Texture2D)Resources.Load("Textures/GUIs/mcFingerLarge"));
	}

	private void OnApplicationQuit()
	{
		PlayerPrefs.DeleteKey("SPLASH");
	}
}

/*
 * Offers a row of destination buttons and loads the chosen scene. It serves two menu scenes by
 * reading Application.loadedLevelName: PreNavigationAll shows area buttons, and PreNavigationAllAP
 * shows round buttons that also write the round number under the PlayerPrefs key ROUND. A click
 * stores the target scene in stringLevel and switches activatedScreene to a loading state. On
 * later OnGUI passes that state paints the loading background and calls the non-async
 * Application.LoadLevel. The back button starts an asynchronous MainMenu load without changing
 * state, and the system cursor stays visible here.
 */
using UnityEngine;

public class PreNavigationGUIManagerAll : MonoBehaviour {
		
		/// <summary>
		/// MAIN_SCREENE shows the buttons. Each LOADING_ value has its own case in OnGUI, and all
		/// of those cases do the same thing: draw the background and load stringLevel.
		/// </summary>
		private const int MAIN_SCREENE = 0;
		
		private const int LOADING_OutDoors_SCREENE = 1;
		private const int LOADING_Marwany_SCREENE = 2;
		private const int LOADING_Quba_SCREENE = 3;
		private const int LOADING_Qubly_SCREENE = 4;
		private const int LOADING_Old_SCREENE = 5;
		private const int LOADING_ROUND1_SCREENE = 6;
		private const int LOADING_ROUND2_SCREENE = 7;
		private const int LOADING_ROUND3_SCREENE = 8;
		private const int LOADING_ROUND4_SCREENE = 9;
		private const int LOADING_ROUND5_SCREENE = 10;
		private const int SCREEN_AP = 11;
		string stringRound;
		
	
		/**************************************** Styles ************************************ */
		public GUIStyle guiStyle1Round;
		public GUIStyle guiStyle2Round;
		public GUIStyle guiStyle3Round;
		public GUIStyle guiStyle4Round;
		public GUIStyle guiStyle5Round;
		
		public GUIStyle guiStyleBackground;
		public GUIStyle guiStyleBtnDoor;
		public GUIStyle guiStyleBtnChoice;
		public GUIStyle guiStyleLblLoading;
		
		public GUIStyle guiStyleMarwanyBackground;
		public GUIStyle guiStyleQubaBackground;
		public GUIStyle guiStyleQublyBackground;
		public GUIStyle guiStyleOldBackground;
		/**************************************** End Styles ************************************ */
		
		/**************************************** Rects ************************************ */
		Rect rectBackground;
		Rect rectLblDoor;
		Rect rectBtnBack;
		Rect rectLblLoading;
		/// <summary>
		/// Destination buttons, each 15% wide by 12% high, on one row at 80% of the screen height.
		/// </summary>
		Rect rectBtnMrwany, rectBtnQuba, rectBtnQbly, rectBtnOld,rectBtnoutDoors;
		
		Rect rectBtn1Round, rectBtn2Round, rectBtn3Round, rectBtn4Round, rectBtn5Round;
		/**************************************** End Rects ************************************ */	
		
		/**************************************** GUIContents ************************************ */
		GUIContent guiContentBtnBabAlmgarbh;
		GUIContent guiContentBtnBabAlslslh;
		GUIContent guiContentBtnBabAlmthrh;
		GUIContent guiContentBtnBabAlqtanyn;
		GUIContent guiContentBtnBabAl4dyd;
		GUIContent guiContentBtnBabAlnazr;
		GUIContent guiContentBtnBabAlgoanmh;
		GUIContent guiContentBtnBabAlmlkFysl;
		GUIContent guiContentBtnBab4th;
		GUIContent guiContentBtnBabAlasbat;
		/**************************************** End GUIContents ************************************ */
		
		/**************************************** Strings ************************************ */
		
		string stringBack;
		string stringLevel;
		string stringLoading;
		
		string stringMrwany, stringQuba, stringQbly, stringOld,stringoutDoors;
		string string1Round, string2Round, string3Round, string4Round, string5Round;
		/**************************************** End Strings ************************************ */
		
		/**************************************** Screens ************************************ */
		int activatedScreene;
		public GUIStyle[] arrayGUIStylepnlLoadingMask;
		GUIStyle guiStylePnlLoadingBG;
		/**************************************** End Screens ************************************ */
		
		AsyncOperation asyncOperation;
		
		void Start()
		{			
			/*** Layers Initializing ***/
			guiStyleBtnChoice.fontSize = Mathf.RoundToInt(0.03f * Screen.height);
			Screen.showCursor = true;			
			
			
			
			/*** Rectangles Initializing ***/
			rectBackground = new Rect(0, 0, Screen.width, Screen.height);	
			rectBtnBack = new Rect(Screen.width * 0.9f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f);
			// Area buttons step 0.15 apart from x = 0.15 to 0.75, so the five sit edge to edge
			// across 0.15–0.90 of the width and end where the back button begins. At 1920×1080
			// each is 288 × 129.6 px with its top at 864.
			rectBtnMrwany = new Rect(Screen.width * 0.75f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtnOld = new Rect(Screen.width * 0.6f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtnQbly = new Rect(Screen.width * 0.45f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtnQuba = new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtnoutDoors = new Rect(Screen.width * 0.15f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			// Round buttons use the same size; of these, OnGUI draws rounds 1, 4 and 5, at x =
			// 0.67, 0.45 and 0.22.
			rectBtn1Round = new Rect(Screen.width * 0.67f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtn2Round = new Rect(Screen.width * 0.52f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtn3Round = new Rect(Screen.width * 0.37f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtn4Round = new Rect(Screen.width * 0.45f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectBtn5Round = new Rect(Screen.width * 0.22f, Screen.height * 0.8f, Screen.width * 0.15f, Screen.height * 0.12f);
			rectLblLoading = new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.4f);
			
			/*** Strings Initializing ***/
			
			stringBack = ArabicBidi.convertLine("عودة");
			stringLoading = "Loading...";
			
			// Labels are converted once here by ArabicBidi.convertLine rather than on each draw.
			stringMrwany = ArabicBidi.convertLine("المصلى المرواني");
			stringQuba = ArabicBidi.convertLine("قبة الصخرة");
			stringQbly = ArabicBidi.convertLine("الجامع القبلي");
			stringOld = ArabicBidi.convertLine("الأقصى القديم");
			stringoutDoors = ArabicBidi.convertLine("المشهد الخارجي");
			string1Round = ArabicBidi.convertLine("الجولة الأولى");
			string2Round = ArabicBidi.convertLine("الجولة الثانية");
			string3Round = ArabicBidi.convertLine("الجولة الثالثة"); 
			string4Round = ArabicBidi.convertLine("الجولة الثانية");
			string5Round = ArabicBidi.convertLine("الجولة الثالثة");
			
			/*** Screens Initializing ***/
			activatedScreene = MAIN_SCREENE;
			
			/*** GUIStyle Loading Screen Initializing ***/
			guiStylePnlLoadingBG = new GUIStyle();
    		// The as Texture2D cast yields null when the asset is missing, leaving the style with
    		// no background.
    		guiStylePnlLoadingBG.normal.background = Resources.Load("Textures/GUIs/pnlLoadingBG", typeof(Texture2D)) as Texture2D;
    		
    		arrayGUIStylepnlLoadingMask = new GUIStyle[20];
    		for (int i = 0; i < 20; i++)
			{
				arrayGUIStylepnlLoadingMask[i] = new GUIStyle();
				arrayGUIStylepnlLoadingMask[i].normal.background = Resources.Load("Textures/GUIs/pnlLoadingMask" + (i + 1), typeof(Texture2D)) as Texture2D;
			}
		}
		
		/// <summary>
		/// Runs on every GUI event; a click is caught in an input pass, and the loading state it
		/// sets is drawn from the next pass on.
		/// </summary>
		void OnGUI()
		{
			switch(activatedScreene)
			{
			
				case MAIN_SCREENE:
					GUI.Label(rectBackground, string.Empty, guiStyleBackground);
					
					// The same component serves two scenes, and the scene name decides which
					// buttons appear; under any other name only the background and the back button
					// are drawn.
					if(Application.loadedLevelName.Equals("PreNavigationAll"))
					{
							if (GUI.Button(rectBtnoutDoors, stringoutDoors, guiStyleBtnChoice))
							{
								// Only the target name and the state change happen here; the scene
								// itself is loaded by the matching loading case.
								stringLevel = "PreNavigation";	
								activatedScreene = LOADING_OutDoors_SCREENE;
							}
							if (GUI.Button(rectBtnMrwany, stringMrwany, guiStyleBtnChoice))
							{
								stringLevel = "MarwanyNavigationFPS";	
								activatedScreene = LOADING_Marwany_SCREENE;
							}
							if (GUI.Button(rectBtnQuba, stringQuba, guiStyleBtnChoice))
							{
								stringLevel = "QubaNavigationFPS";	
								activatedScreene = LOADING_Quba_SCREENE;
							}
							if (GUI.Button(rectBtnQbly, stringQbly, guiStyleBtnChoice))
							{
								stringLevel = "QublyNavigationFPS";	
								activatedScreene = LOADING_Qubly_SCREENE;
							}
							if (GUI.Button(rectBtnOld, stringOld, guiStyleBtnChoice))
							{
								stringLevel = "OldNavigationFPS";	
								activatedScreene = LOADING_Old_SCREENE;
							}
					}
					if(Application.loadedLevelName.Equals("PreNavigationAllAP"))
					{
						
							// Every round button targets the same scene and tells rounds apart
							// through ROUND, written as a string such as "4" for the loaded scene
							// to read.
							if (GUI.Button(rectBtn1Round, string1Round, guiStyleBtnChoice))
							{
								stringLevel = "OutDoorNavigation";	
								activatedScreene = LOADING_ROUND1_SCREENE;
								PlayerPrefs.SetString("ROUND", "1");
							}
							if (GUI.Button(rectBtn4Round, string4Round, guiStyleBtnChoice))
							{
								stringLevel = "OutDoorNavigation";	
								activatedScreene = LOADING_ROUND4_SCREENE;
								PlayerPrefs.SetString("ROUND", "4");
							}
							if (GUI.Button(rectBtn5Round, string5Round, guiStyleBtnChoice))
							{
								stringLevel = "OutDoorNavigation";	
								activatedScreene = LOADING_ROUND5_SCREENE;
								PlayerPrefs.SetString("ROUND", "5");
							}
					}
				
					// Starts an asynchronous MainMenu load but leaves the state unchanged, so the
					// destination buttons stay drawn and clickable while it loads.
					if( GUI.Button(rectBtnBack, stringBack, guiStyleBtnChoice) )
					{
						asyncOperation = Application.LoadLevelAsync("MainMenu");
					}										
					
				break;
				
				
				// Every loading case draws the background first, then calls Application.LoadLevel
				// with the name chosen on the main state; the cases differ only in their constant.
				case LOADING_ROUND1_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
						Application.LoadLevel(stringLevel);
				break;
				
				case LOADING_ROUND2_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				case LOADING_ROUND3_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				case LOADING_ROUND4_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				case LOADING_ROUND5_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				case LOADING_OutDoors_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
						Application.LoadLevel(stringLevel);
				break;
				case LOADING_Marwany_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				case LOADING_Quba_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
						Application.LoadLevel(stringLevel);
				break;
				case LOADING_Qubly_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				case LOADING_Old_SCREENE:
						GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					Application.LoadLevel(stringLevel);
				break;
				
				
			}
		}
		
		void OnApplicationQuit()
		{
			// Removes the SPLASH key from PlayerPrefs when the application quits.
			PlayerPrefs.DeleteKey("SPLASH");
		}
		
}

/*
 * Shows a door-picking screen over a background image and passes the chosen door on to the next
 * scene. Start sizes every hotspot as a fraction of the screen, gives each door button an
 * empty-text content with a tooltip key, and loads the loading-screen textures. OnGUI then runs a
 * two-state machine on activatedScreene. On the main state, hovering a door shows its name and
 * records its key, and clicking a door saves that key under the PlayerPrefs key DOOR and starts
 * loading the outdoor scene asynchronously. The loading state shows a mask frame picked from load
 * progress, and a cursor image follows the mouse.
 */
using UnityEngine;

public class PreNavigationGUIManager : MonoBehaviour {
		
		/// <summary>
		/// There are only two states. OnGUI draws the branch that matches activatedScreene, which
		/// leaves MAIN_SCREENE only by a door or back click and never returns to it.
		/// </summary>
		private const int MAIN_SCREENE = 0;
		private const int SCREEN_LOADING = 1;	
	
		/**************************************** Styles ************************************ */
		public GUIStyle guiStyleBackground;
		public GUIStyle guiStyleBtnDoor;
		/// <summary>
		/// Serves both the door-name label and the back button; Start scales its font to 3% of
		/// screen height, e.g. 0.03 × 1080 = 32.4, rounded to 32.
		/// </summary>
		public GUIStyle guiStyleBtnChoice;
		public GUIStyle guiStyleLblLoading;
		/**************************************** End Styles ************************************ */
		
		/**************************************** Rects ************************************ */
		Rect rectBackground;
		/// <summary>
		/// Door hotspots, each 3% of width by 4% of height, placed by screen fractions so their
		/// layout holds at any resolution.
		/// </summary>
		Rect rectBtnBabAlmgarbh;
		Rect rectBtnBabAlslslh;
		Rect rectBtnBabAlmthrh;
		Rect rectBtnBabAlqtanyn;
		Rect rectBtnBabAl4dyd;
		Rect rectBtnBabAlnazr;
		Rect rectBtnBabAlgoanmh;
		Rect rectBtnBabAlmlkFysl;
		Rect rectBtnBab4th;
		Rect rectBtnBabAlasbat;
		/// <summary>
		/// One label rect is shared by all doors; OnGUI moves it under the hovered door, so at most
		/// one name shows.
		/// </summary>
		Rect rectLblDoor;
		Rect rectBtnBack;
		Rect rectLblLoading;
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
		/// <summary>
		/// Key of the door hovered at the last repaint; a click's input event comes after that
		/// repaint, so this holds the clicked door when it is saved.
		/// </summary>
		string stringLastTooltip;
		/**************************************** End GUIContents ************************************ */
		
		/**************************************** Strings ************************************ */
		string stringBabAlmgarbh;
		string stringBabAlslslh;
		string stringBtnBabAlmthrh;
		string stringBabAlqtanyn;
		string stringBabAl4dyd;
		string stringBabAlnazr;
		string stringBabAlgoanmh;
		string stringBabAlmlkFysl;
		string stringBab4th;
		string stringBabAlasbat;
		string stringBack;
		string stringLevel;
		string stringLoading;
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
			// Hidden because OnGUI draws its own cursor image at the mouse position on every pass.
			Screen.showCursor = false;			
			
			/*** Rectangles Initializing ***/
			rectBackground = new Rect(0, 0, Screen.width, Screen.height);	
			// At 1920×1080 this spans x 616.32–673.92 and y 444.96–488.16; the other doors differ
			// only in position.
			rectBtnBabAlmgarbh = new Rect(Screen.width * 0.321f, Screen.height * 0.412f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlslslh = new Rect(Screen.width * 0.411f, Screen.height * 0.405f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlmthrh = new Rect(Screen.width * 0.459f, Screen.height * 0.402f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlqtanyn = new Rect(Screen.width * 0.489f, Screen.height * 0.400f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAl4dyd = new Rect(Screen.width * 0.532f, Screen.height * 0.395f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlnazr = new Rect(Screen.width * 0.602f, Screen.height * 0.388f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlgoanmh = new Rect(Screen.width * 0.665f, Screen.height * 0.390f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlmlkFysl = new Rect(Screen.width * 0.700f, Screen.height * 0.503f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBab4th = new Rect(Screen.width * 0.704f, Screen.height * 0.543f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectBtnBabAlasbat = new Rect(Screen.width * 0.712f, Screen.height * 0.652f, Screen.width * 0.03f, Screen.height * 0.04f);
			rectLblDoor = new Rect(0, 0, Screen.width * 0.15f, Screen.height * 0.1f);
			rectBtnBack = new Rect(Screen.width * 0.9f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f);
			rectLblLoading = new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.4f);
			
			/*** GUIContents Initializing ***/
			guiContentBtnBabAlmgarbh = new GUIContent(string.Empty, "babAlmgarbh");
			guiContentBtnBabAlslslh = new GUIContent(string.Empty, "babAlslslh");
			guiContentBtnBabAlmthrh = new GUIContent(string.Empty, "babAlmthrh");
			guiContentBtnBabAlqtanyn = new GUIContent(string.Empty, "babAlqtanyn");
			guiContentBtnBabAl4dyd = new GUIContent(string.Empty, "babAl4dyd");
			guiContentBtnBabAlnazr = new GUIContent(string.Empty, "babAlnazr");
			guiContentBtnBabAlgoanmh = new GUIContent(string.Empty, "babAlgoanmh");
			guiContentBtnBabAlmlkFysl = new GUIContent(string.Empty, "babAlmlkFysl");
			guiContentBtnBab4th = new GUIContent(string.Empty, "bab4th");
			guiContentBtnBabAlasbat = new GUIContent(string.Empty, "babAlasbat");
			
			
			/*** Strings Initializing ***/
			stringBabAlmgarbh = ArabicBidi.convertLine("باب المغاربة");
			stringBabAlslslh = ArabicBidi.convertLine("باب السلسلة");
			stringBtnBabAlmthrh = ArabicBidi.convertLine("باب المطهرة");
			stringBabAlqtanyn = ArabicBidi.convertLine("باب القطانين"); 
			stringBabAl4dyd = ArabicBidi.convertLine("باب الحديد");
			stringBabAlnazr = ArabicBidi.convertLine("باب الناظر");
			stringBabAlgoanmh = ArabicBidi.convertLine("باب الغوانمة");
			stringBabAlmlkFysl = ArabicBidi.convertLine("باب الملك فيصل");
			stringBab4th = ArabicBidi.convertLine("باب حطة");
			stringBabAlasbat = ArabicBidi.convertLine("باب الأسباط");
			stringBack = ArabicBidi.convertLine("عودة");
			stringLoading = "Loading...";
			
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
				// Frames are named pnlLoadingMask1 to pnlLoadingMask20, hence i + 1.
				arrayGUIStylepnlLoadingMask[i].normal.background = Resources.Load("Textures/GUIs/pnlLoadingMask" + (i + 1), typeof(Texture2D)) as Texture2D;
			}
		}
		
		/// <summary>
		/// Unity calls this once per GUI event (layout, input, repaint), so the button checks and
		/// drawing run on every pass.
		/// </summary>
		void OnGUI()
		{
			switch(activatedScreene)
			{
			
				case MAIN_SCREENE:
					GUI.Label(rectBackground, string.Empty, guiStyleBackground);
					
					/*** Choice Validation ***/
					if (GUI.Button(rectBtnBabAlmgarbh, guiContentBtnBabAlmgarbh, guiStyleBtnDoor) || 
							GUI.Button(rectBtnBabAlslslh, guiContentBtnBabAlslslh, guiStyleBtnDoor) ||
							GUI.Button(rectBtnBabAlmthrh, guiContentBtnBabAlmthrh, guiStyleBtnDoor) || 
							GUI.Button(rectBtnBabAlqtanyn, guiContentBtnBabAlqtanyn, guiStyleBtnDoor) ||
							GUI.Button(rectBtnBabAl4dyd, guiContentBtnBabAl4dyd, guiStyleBtnDoor) ||
							GUI.Button(rectBtnBabAlnazr, guiContentBtnBabAlnazr, guiStyleBtnDoor) ||
							GUI.Button(rectBtnBabAlgoanmh, guiContentBtnBabAlgoanmh, guiStyleBtnDoor) ||
							GUI.Button(rectBtnBabAlmlkFysl, guiContentBtnBabAlmlkFysl, guiStyleBtnDoor) ||
							GUI.Button(rectBtnBab4th, guiContentBtnBab4th, guiStyleBtnDoor) || 
							GUI.Button(rectBtnBabAlasbat, guiContentBtnBabAlasbat, guiStyleBtnDoor))
					{
						// Stores the hovered key, such as babAlnazr, under DOOR; Save writes
						// PlayerPrefs now instead of at quit.
						PlayerPrefs.SetString("DOOR", stringLastTooltip);
    					PlayerPrefs.Save();
						// Set before the state change so the loading branch has an operation to
						// read progress from.
						asyncOperation = Application.LoadLevelAsync("OutDoorNavigationFPS");
						activatedScreene = SCREEN_LOADING;
					}
					
					/*** Choice Write ***/
					if(Event.current.type == EventType.Repaint)
					{
						if( GUI.tooltip.Equals("babAlmgarbh") )
						{
							// The label aligns with the door's left edge, 5 px below it: at 1080
							// high, y = 444.96 + 43.2 + 5 = 493.16 for this door. Each branch
							// below follows the same pattern.
							rectLblDoor.x = rectBtnBabAlmgarbh.x;
							rectLblDoor.y = rectBtnBabAlmgarbh.y + rectBtnBabAlmgarbh.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlmgarbh, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("babAlslslh") )
						{
							rectLblDoor.x = rectBtnBabAlslslh.x;
							rectLblDoor.y = rectBtnBabAlslslh.y + rectBtnBabAlslslh.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlslslh, guiStyleBtnChoice);
						}
						else if(  GUI.tooltip.Equals("babAlmthrh"))
						{
							rectLblDoor.x = rectBtnBabAlmthrh.x;
							rectLblDoor.y = rectBtnBabAlmthrh.y + rectBtnBabAlmthrh.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBtnBabAlmthrh, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("babAlqtanyn"))
						{
							rectLblDoor.x = rectBtnBabAlqtanyn.x;
							rectLblDoor.y = rectBtnBabAlqtanyn.y + rectBtnBabAlqtanyn.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlqtanyn, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("babAl4dyd"))
						{
							rectLblDoor.x = rectBtnBabAl4dyd.x;
							rectLblDoor.y = rectBtnBabAl4dyd.y + rectBtnBabAl4dyd.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAl4dyd, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("babAlnazr"))
						{
							rectLblDoor.x = rectBtnBabAlnazr.x;
							rectLblDoor.y = rectBtnBabAlnazr.y + rectBtnBabAlnazr.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlnazr, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("babAlgoanmh"))
						{
							rectLblDoor.x = rectBtnBabAlgoanmh.x;
							rectLblDoor.y = rectBtnBabAlgoanmh.y + rectBtnBabAlgoanmh.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlgoanmh, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("babAlmlkFysl"))
						{
							rectLblDoor.x = rectBtnBabAlmlkFysl.x;
							rectLblDoor.y = rectBtnBabAlmlkFysl.y + rectBtnBabAlmlkFysl.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlmlkFysl, guiStyleBtnChoice);
						}
						else if( GUI.tooltip.Equals("bab4th"))
						{
							rectLblDoor.x = rectBtnBab4th.x;
							rectLblDoor.y = rectBtnBab4th.y + rectBtnBab4th.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBab4th, guiStyleBtnChoice);
						}
						else if (GUI.tooltip.Equals("babAlasbat"))
						{
							rectLblDoor.x = rectBtnBabAlasbat.x;
							rectLblDoor.y = rectBtnBabAlasbat.y + rectBtnBabAlasbat.height + 5.0f;
							stringLastTooltip = GUI.tooltip;
							GUI.Label(rectLblDoor, stringBabAlasbat, guiStyleBtnChoice);
						}
					}
				
					// Drawn after the doors and checked on every main-screen pass; it reuses the
					// loading state to reach the main menu.
					if( GUI.Button(rectBtnBack, stringBack, guiStyleBtnChoice) )
					{
						asyncOperation = Application.LoadLevelAsync("MainMenu");
						activatedScreene = SCREEN_LOADING;
					}									
					
				break;
				
				case SCREEN_LOADING:
					GUI.Label(rectBackground, string.Empty, guiStylePnlLoadingBG);
					// progress × 20 picks the frame, clamped to 0–19: 0.5 gives index 10
					// (pnlLoadingMask11), and 1.0 gives 20, clamped to 19.
					GUI.Label(rectBackground, string.Empty, arrayGUIStylepnlLoadingMask[Mathf.Clamp((int) (asyncOperation.progress * 20), 0, 19)]);
				break;
				
			}
			
			// Drawn after the switch so it sits above either screen. Mouse y counts from the
			// bottom and GUI y from the top, so a mouse y of 100 on a 1080-high screen draws at
			// 980.
			GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 50, 50), Resources.Load("Textures/GUIs/mcFingerLarge") as Texture2D);
		}
		
		/// <summary>
		/// Removes the SPLASH key from PlayerPrefs when the application quits.
		/// </summary>
		void OnApplicationQuit()
		{
			PlayerPrefs.DeleteKey("SPLASH");
		}
		
}

/*
 * Runs a first-person tour scene. Start reads saved preferences, attaches an AudioSource and an
 * InfoLantern to each child of transformInfos, loads the map texture and builds the GUI rects and
 * styles. Trigger callbacks record which building entrance or exit door the player is standing in.
 * Update blinks the map pin and applies mouse-wheel zoom, and OnGUI draws one of four screens
 * chosen by intActivatedScreen. Leaving a building stores a door name under the "DOOR" preference,
 * which Start in the outdoor level reads to place the player. Every scene change switches to the
 * loading screen, which draws asyncOperation's progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Needs a MouseLook, a CharacterMotor and an AudioSource on this object, a child named "Main
/// Camera" with its own MouseLook, and scene objects named "Min" and "Max".
/// </summary>
public class NavigationFPCBehavior : MonoBehaviour
{
		//SCREENS
		private const int SCREEN_MAIN = 0;
		/// <summary>
		/// While this screen is active Escape is ignored and OnGUI draws only the progress mask, so
		/// asyncOperation must be set before switching to it.
		/// </summary>
		private const int SCREEN_LOADING = 1;

		private const int SCREEN_CONF = 2;
		private const int SCREEN_HELP = 3;

		//CAMERA
		private const int CAMERA_FREE = 0;
		/// <summary>
		/// These values are what gets saved under "CONF_CAMERA_MODE"; when the key is missing,
		/// navigation mode is used.
		/// </summary>
		private const int CAMERA_NAVIGATION = 1;

		//GAME OBJECTS
		public GameObject gameObjectLantern;
		/// <summary>
		/// Optional; when set, its audio volume follows the sound toggle on the settings panel.
		/// </summary>
		public GameObject gameObjectQbhSkhrh;
		public GameObject gameObjectQbhQbly;
		/// <summary>
		/// Each child gets an AudioSource and an InfoLantern in Start, and its name is looked up as
		/// an Information node; the trigger callbacks recognise these children by a parent named
		/// "_infos".
		/// </summary>
		public Transform transformInfos;
		/// <summary>
		/// Selects both the Information list and the map texture, loaded from "Textures/Maps/" plus
		/// this value's name.
		/// </summary>
		public InformationType informationType;

		/// <summary>
		/// Zero means there is no inner spot to return to. It is set when the player is moved into
		/// the mosla_albraq or mgarh_alaroa4 area, and Back consumes it.
		/// </summary>
		public Vector3 vector3BackPosition = Vector3.zero;


		//BOOEANS
		private bool boolMapIsEnable, boolVistBtnIsEnable, isPlay;
		/// <summary>
		/// intCurrentCircle only alternates between 0 and 1 to index arrayGuiStyleLblCircle;
		/// intSoundVolume is kept at 0 or 1 and used directly as an audio volume.
		/// </summary>
		private int intActivatedScreen, intCurrentCircle, intActivatedCam, intSoundVolume;
	
		//FLOATS
		private float floatMinFieldOfView;
		private float floatMaxFieldOfView;

		private float floatZoomSensitivity;
		private float floatFieldOfView;
		/// <summary>
		/// Time.time of the last pin-style toggle.
		/// </summary>
		private float floatTimer;
		private float floatShowStartMoment;
		/// <summary>
		/// World x/z extent of the map, taken from the "Min" and "Max" objects and used to turn the
		/// player's position into a pin position.
		/// </summary>
		private float floatMinX, floatMinZ, floatMaxX, floatMaxZ;
		/// <summary>
		/// Mouse-look sensitivities to put back after the settings panel or an info point has
		/// changed the live values.
		/// </summary>
		private float floatSensitivityX;
		private float floatSensitivityY;

		//STRINGS
		private string stringConf;
		private string stringInfoViewMode;
		private string stringText, stringSound, stringMap, stringHelp, stringHelpContent;
		private string stringFreeCam, stringNavigationCam;
		private string stringSoundVolume;
		private string stringBack, stringPass;
		private string stringVisit;
		/// <summary>
		/// Name of the trigger that enabled the visit button; OnGUI matches it exactly to choose a
		/// teleport or a level load.
		/// </summary>
		private string stringDirector;
		private string stringNextLevel;
		/// <summary>
		/// Non-null only while the player stands in an exit-door trigger. It shows the exit button
		/// and is saved as "DOOR" on leaving.
		/// </summary>
		private string stringExitDoor;
		private string stringExit;

		//OBJECTS
		private AsyncOperation asyncOperation;
		private List<Information> listInformation;
		private Texture2D texture2DMap;
		/// <summary>
		/// Twenty loading masks indexed by load progress, and the two pin styles the blink
		/// alternates between.
		/// </summary>
		private GUIStyle[] arrayGUIStylepnlLoadingMask, arrayGuiStyleLblCircle;
		private GUIStyle guiStyleBtnPlay, guiStyleBtnPause, guiStyleBtnBack, guiStylePnlLoadingBG, guiStyleBtnConf, guiStyleBtnHelp, guiStylePnlConf,guiStyleBtnCloseConf, guiStyleLblYellowText;
		private GUIStyle guiStylePnlChecked, guiStylePnlUnchecked,guiStyleMCFingerLarg,guiStyleBtnVisit,choiceBtnGUIStyle;

		/// <summary>
		/// Rects made with getRectGroupRelated are relative to rectPnlConf or rectPnlHelp, because
		/// they are drawn inside GUI.BeginGroup; the others are screen-relative.
		/// </summary>
		private Rect rectPnlBG,rectPnlMap,rectLblPlayerIcon,rectBtnConf,rectPnlConf,rectBtnCloseConf,rectLblConf,rectLblText,rectBtnText,rectLblMap, rectBtnMap, rectLblFreeCam,
		rectBtnFreeCam, rectLblNavigationCam,rectBtnNavigationCam,rectBtnHelp,rectBtnBack,rectLblHelp,rectActionBar,rectBtnVisit,rectLblSoundVolume,rectBtnSoundVolume,rectActionBar1,rectPnlHelp,rectBtnCloseHelp,rectLblHelpTitle;
		//PHYSICS
		private GameObject playerObject;
		private GameObject playerObjectFPC;
		private RotationConstraint jsScriptRC;
		private FirstPersonControl jsScriptFPC;

		/// <summary>
		/// Handles Escape and the exit button. It restores an inner return position if one is
		/// stored, otherwise it leaves the level: outdoors to "PreNavigation", and from a building
		/// to the outdoor level.
		/// </summary>
		private void Back ()
		{
				// Restores the normal eye height, which the mosla_albraq teleport lowers to 0.3.
				Camera.main.transform.localPosition = new Vector3 (0, 0.9f, 0);
				if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")) {
						// 35 outdoors and 50 elsewhere match the caps Update applies to zoom.
						Camera.main.fieldOfView = 35;
				} else {
						Camera.main.fieldOfView = 50;									
				}
				// The exact comparison with zero is the "no return point" test, so the stored
				// position is cleared once used.
				if (!vector3BackPosition.Equals (Vector3.zero)) {
						gameObject.transform.position = vector3BackPosition;
						vector3BackPosition = Vector3.zero;
				} else if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")) {
						asyncOperation = Application.LoadLevelAsync ("PreNavigation");
						intActivatedScreen = SCREEN_LOADING;
				} else {
						// Saving the exit door lets the outdoor level's Start place the player
						// beside that door.
						if (stringExitDoor != null) {
								PlayerPrefs.SetString ("DOOR", stringExitDoor);
								PlayerPrefs.Save ();
						}
						// Time runs again on leaving, so the level after a paused tour does not start frozen.
						Time.timeScale = 1;
						asyncOperation = Application.LoadLevelAsync ("OutDoorNavigationFPS");
						intActivatedScreen = SCREEN_LOADING;
				}
		}

		/// <summary>
		/// Body MouseLook gets the horizontal sensitivity, CharacterMotor gets the three speeds,
		/// and the camera child's MouseLook gets the vertical sensitivity and both angle limits.
		/// The saved sensitivity fields are overwritten too, so closing the settings panel restores
		/// the newly chosen mode.
		/// </summary>
		private void AdjustCamera (float sensitivityX, float maxForwardSpeed, float maxSidewaysSpeed,
                    int maxBackwardsSpeed, float sensitivityY, float minimumY, float maximumY, float minimumX,
                    float maximumX)
		{
				floatSensitivityX = sensitivityX;
				floatSensitivityY = sensitivityY;
				gameObject.GetComponent<MouseLook> ().sensitivityX = sensitivityX;
				gameObject.GetComponent<CharacterMotor> ().movement.maxForwardSpeed = maxForwardSpeed;
				gameObject.GetComponent<CharacterMotor> ().movement.maxSidewaysSpeed = maxSidewaysSpeed;
				gameObject.GetComponent<CharacterMotor> ().movement.maxBackwardsSpeed = maxBackwardsSpeed;

				gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().sensitivityY = sensitivityY;
				gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().minimumY = minimumY;
				gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().maximumY = maximumY;
				gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().minimumX = minimumX;
				gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().maximumX = maximumX;
		}

		/// <summary>
		/// Order matters: preferences and scene lookups come first, the GUI layout depends on the
		/// map texture's size, and live sensitivities are read before AdjustCamera replaces them.
		/// </summary>
		public void Start ()
		{
				isPlay = true;
				Screen.showCursor = false;

				// Defaults to 1 (sound on) when never saved.
				intSoundVolume = PlayerPrefs.GetInt ("CONF_SOUND_VOLUME", 1);

				floatTimer = Time.time;

				floatMinFieldOfView = 25f;
				floatMaxFieldOfView = 80f;

				floatZoomSensitivity = 20f;
				string stringDoor = PlayerPrefs.GetString ("DOOR", "center");

				// Only the outdoor level uses the stored door. The player takes the door's x and z
				// and keeps its own height; a missing door object leaves the scene's start
				// position.
				if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS") && GameObject.Find (stringDoor) != null) {
						transform.position = new Vector3 (GameObject.Find (stringDoor).transform.position.x, transform.position.y, GameObject.Find (stringDoor).transform.position.z);
				} 

				// Each Information entry is converted with Arabize before use.
				listInformation = Information.getInformation (informationType);
				foreach (Information info in listInformation) {
						info.Arabize ();	
				}

				// Every info child gets its components whatever the level. A child name with no
				// matching node gives index -1 and a null Information.
				foreach (Transform child in transformInfos) {

						child.gameObject.AddComponent (typeof(AudioSource));
						InfoLantern infoLantern = (InfoLantern)child.gameObject.AddComponent (typeof(InfoLantern));
						int intIndex = Information.getInformationIndexByNode (listInformation, child.gameObject.name);
						Information information = (intIndex >= 0 ? listInformation [intIndex] : null);

						// Lanterns are initialised only in these five levels; elsewhere the
						// InfoLantern stays uninitialised.
						if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")
								|| Application.loadedLevelName.Equals ("OldNavigationFPS")
								|| Application.loadedLevelName.Equals ("MarwanyNavigationFPS") 
								|| Application.loadedLevelName.Equals ("QubaNavigationFPS")
								|| Application.loadedLevelName.Equals ("QublyNavigationFPS")) { 
								
								infoLantern.Initialize (gameObjectLantern, information);
						}
				}

				// The texture must exist, because its width and height are read right after
				// loading.
				texture2DMap = (Texture2D)Resources.Load ("Textures/Maps/" + informationType.ToString (), typeof(Texture2D));

				
				arrayGuiStyleLblCircle = new GUIStyle[2];
				arrayGuiStyleLblCircle [0] = StyleManager.getGUIStylePnl ("btnCircleRed");
				arrayGuiStyleLblCircle [1] = StyleManager.getGUIStylePnl ("btnCircleRedHover");

				// The map keeps the texture's aspect ratio. At Screen.width 1000, a 1024×512 map
				// gives ratio 2 and a 260×130 panel, and a 512×1024 map gives ratio 0.5 and a
				// 125×250 panel.
				float fRatio = (float)texture2DMap.width / texture2DMap.height;
				if (texture2DMap.width > texture2DMap.height) {
						rectPnlMap = new Rect (0, 0, Screen.width * 0.26f, Screen.width * 0.26f / fRatio);
				} else {
						rectPnlMap = new Rect (0, 0, Screen.width * 0.25f * fRatio, Screen.width * 0.25f);
				}
		
				// Only the pin size matters here; OnGUI recomputes x and y every frame.
				rectLblPlayerIcon = LayoutManager.getRectScreenRelated (0f, 0f, 0.01f, 0.01f);

				//GROUPS & FILLS
				guiStylePnlLoadingBG = StyleManager.getGUIStylePnl ("pnlLoadingBG");

				// Index i holds the style named pnlLoadingMask(i+1), so the loading screen can
				// index it from 0 to 19.
				arrayGUIStylepnlLoadingMask = new GUIStyle[20];
				for (int i = 0; i < 20; i++) {
						arrayGUIStylepnlLoadingMask [i] = StyleManager.getGUIStylePnl ("pnlLoadingMask" + (i + 1).ToString ());
				}

				// The scene must contain objects named "Min" and "Max".
				floatMinX = GameObject.Find ("Min").transform.position.x;
				floatMinZ = GameObject.Find ("Min").transform.position.z;
				floatMaxX = GameObject.Find ("Max").transform.position.x;
				floatMaxZ = GameObject.Find ("Max").transform.position.z;

				rectPnlBG = LayoutManager.getRectScreenRelated (0, 0, 1, 1);

				intActivatedScreen = SCREEN_MAIN;
				// The help text is taken from the asset, converted with ArabicBidi, and the asset
				// is unloaded once its text is held.
				TextAsset textAssetHelp = (TextAsset)Resources.Load ("Data/helpMe", typeof(TextAsset));	
				stringHelpContent = ArabicBidi.convert (textAssetHelp.text, 64);
				Resources.UnloadAsset (textAssetHelp);
				//LABELS
				stringConf = ArabicBidi.convertLine ("ضبط اعدادات الجولة");
				stringText = ArabicBidi.convertLine ("عرض النص");
				stringSound = ArabicBidi.convertLine ("قراءة النص");
				stringMap = ArabicBidi.convertLine ("عرض الخارطة");
				stringHelp = ArabicBidi.convertLine ("مساعدة");
				stringFreeCam = ArabicBidi.convertLine ("كميرة حرة");
				stringNavigationCam = ArabicBidi.convertLine ("كميرة تجوال");
				stringBack = ArabicBidi.convertLine ("عودة");
				stringPass = ArabicBidi.convertLine ("لتجاوز العقبة اضغط مسافة");
				// Key names are joined outside the converted text so they are not reordered with
				// it.
				stringExit = "  Esc  " + ArabicBidi.convertLine ("للخروج من هذا الباب اضغط");
				stringVisit = " Enter " + ArabicBidi.convertLine ("لدخول المبنى اضغط");
				stringSoundVolume = ArabicBidi.convertLine ("الصوت");

				// rectBtnConf also serves as the pause/play button, rectBtnBack shares the corner
				// spot of rectBtnHelp, and rectBtnVisit is shared by the exit and visit buttons.
				rectActionBar = LayoutManager.getRectScreenRelated (0.10f, 0.90f, 0.25f, 0.10f);
				rectActionBar1 = LayoutManager.getRectScreenRelated (0.75f, 0.90f, 0.25f, 0.10f);
				rectBtnConf = LayoutManager.getRectScreenRelated (0f, 0.9f, 0.1f, 0.1f);			
				rectBtnHelp = LayoutManager.getRectScreenRelated (0.9f, 0.9f, 0.1f, 0.1f);
				rectBtnCloseConf = LayoutManager.getRectScreenRelated (0.27f, 0.17f, 0.1f, 0.1f);
				rectBtnCloseHelp = LayoutManager.getRectScreenRelated (0.17f, 0.12f, 0.1f, 0.1f);
				rectPnlConf = LayoutManager.getRectScreenRelated (0.30f, 0.20f, 0.40f, 0.60f);
				rectPnlHelp = LayoutManager.getRectScreenRelated (0.20f, 0.15f, 0.70f, 0.70f);
				rectLblHelpTitle = LayoutManager.getRectGroupRelated (0.00f, 0.00f, 1.00f, 0.15f, rectPnlHelp.width, rectPnlHelp.height);
				rectLblHelp = LayoutManager.getRectGroupRelated (0.00f, 0.19f, 1.00f, 0.60f, rectPnlHelp.width, rectPnlHelp.height);
				rectLblConf = LayoutManager.getRectGroupRelated (0.30f, 0.00f, 0.40f, 0.15f, rectPnlConf.width, rectPnlConf.height);
				rectLblMap = LayoutManager.getRectGroupRelated (0.1f, 0.2f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectBtnMap = LayoutManager.getRectGroupRelated (0.7f, 0.2f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectLblText = LayoutManager.getRectGroupRelated (0.1f, 0.35f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectBtnText = LayoutManager.getRectGroupRelated (0.7f, 0.35f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectLblFreeCam = LayoutManager.getRectGroupRelated (0.1f, 0.5f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectBtnFreeCam = LayoutManager.getRectGroupRelated (0.7f, 0.5f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectLblNavigationCam = LayoutManager.getRectGroupRelated (0.1f, 0.65f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectBtnNavigationCam = LayoutManager.getRectGroupRelated (0.7f, 0.65f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectLblSoundVolume = LayoutManager.getRectGroupRelated (0.1f, 0.8f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectBtnSoundVolume = LayoutManager.getRectGroupRelated (0.7f, 0.8f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
				rectBtnVisit = LayoutManager.getRectScreenRelated (0.3f, 0.85f, 0.4f, 0.1f);
				rectBtnBack = LayoutManager.getRectScreenRelated (0.9f, 0.9f, 0.1f, 0.1f);

				guiStyleBtnConf = StyleManager.getGUIStyleBtn ("btnGear", Color.black, "btnGearHover", Color.black, string.Empty);
				guiStyleBtnBack = StyleManager.getGUIStyleBtn ("btnBack", Color.black, "btnBackHover", Color.black, string.Empty);
				guiStyleBtnHelp = StyleManager.getGUIStyleBtn ("btnHelp", Color.black, "btnHelpHover", Color.black, string.Empty);
				guiStylePnlConf = StyleManager.getGUIStylePnl ("pnlInfo");			
				guiStyleBtnCloseConf = StyleManager.getGUIStyleBtn ("btnClose", Color.black, "btnCloseHover", Color.black, string.Empty);

				guiStyleBtnPause = StyleManager.getGUIStyleBtn ("btnPause", Color.black, "btnPause", Color.black, string.Empty);
				guiStyleBtnPlay = StyleManager.getGUIStyleBtn ("btnPlay", Color.black, "btnPlay", Color.black, string.Empty);

				guiStyleLblYellowText = StyleManager.getGUIStyleLbl (string.Empty, new Color (0.9f, 0.85f, 0.7f, 1f), "AdobeArabic-Regular");

				guiStylePnlChecked = StyleManager.getGUIStylePnl ("lblChecked");
				guiStylePnlUnchecked = StyleManager.getGUIStylePnl ("lblUnchecked");
				guiStyleMCFingerLarg = StyleManager.getGUIStylePnl ("mcFingerLarge");
				guiStyleBtnVisit = StyleManager.getGUIStyleBtn ("btnChoice", new Color (0.81f, 0.76f, 0.58f, 1f), "btnChoiceHover", new Color (0.81f, 0.7f, 0.222f, 1f), "AdobeArabic-Regular");
				choiceBtnGUIStyle = StyleManager.getGUIStyleBtn ("btnChoice", new Color (207f / 255f, 194f / 255f, 149f / 255f, 1f), "btnChoiceHover", new Color (207f / 255f, 177f / 255f, 57f / 255f, 1f), "AdobeArabic-Regular");

				// AdjustCamera below replaces these scene values with the chosen mode's. They are
				// written back when the settings panel closes or an info point is left.
				floatSensitivityX = gameObject.GetComponent<MouseLook> ().sensitivityX;
				// Vertical sensitivity lives on the camera child's MouseLook, horizontal on this
				// object's.
				floatSensitivityY = gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().sensitivityY;

				// Navigation mode is slow and looks only ±15 degrees; free mode is faster, with
				// ±90 vertical and ±70 horizontal limits.
				if (PlayerPrefs.GetInt ("CONF_CAMERA_MODE", CAMERA_NAVIGATION).Equals (CAMERA_NAVIGATION)) {
						intActivatedCam = CAMERA_NAVIGATION;
						AdjustCamera (1, 3, 1, 3, 1, -15, 15, -15, 15);
				} else {
						intActivatedCam = CAMERA_FREE;
						AdjustCamera (2, 6, 6, 6, 3, -90, 90, -70, 70);
				}

				// The toggles save 1 or -1, so "> 0" means on. Text and map default to on, sound
				// defaults to off.
				if (PlayerPrefs.GetInt ("CONF_TEXT_VIEW", 1) > 0) {
						InfoLantern.boolTextIsEnable = true;
				} else {
						InfoLantern.boolTextIsEnable = false;
				}
				if (PlayerPrefs.GetInt ("CONF_MAP_VIEW", 1) > 0) {
						boolMapIsEnable = true;
				} else {
						boolMapIsEnable = false;
				}
				if (PlayerPrefs.GetInt ("CONF_SOUND_PLAY", -1) > 0) {
						InfoLantern.boolSoundIsEnable = true;
				} else {
						InfoLantern.boolSoundIsEnable = false;
				}
		}

		/// <summary>
		/// Shows an info point's panel while on the main screen, and in each level records the
		/// building entrance or exit door that was entered. Every collider reaching this method
		/// needs a parent transform, because its parent's name is read first.
		/// </summary>
		public void OnTriggerEnter (Collider other)
		{

				if (intActivatedScreen == SCREEN_MAIN && other.gameObject.transform.parent.gameObject.name.Equals ("_infos")) {
						((InfoLantern)other.gameObject.GetComponent (typeof(InfoLantern))).ShowInfo ();
				}
				if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")) {
						// The prefix tests form an else-if chain, so the first matching name wins.
						if (intActivatedScreen == SCREEN_MAIN 
								&& other.gameObject.name.StartsWith ("almsla_almroany")) {
								// Enables the visit button, remembers the trigger and sets the
								// scene the visit loads.
								boolVistBtnIsEnable = true;
								stringDirector = other.gameObject.name;
								stringNextLevel = "MarwanyNavigationFPS";
						} else if (intActivatedScreen == SCREEN_MAIN 
								&& other.gameObject.name.StartsWith ("mosla_alaqsa_alqdym")) {
								boolVistBtnIsEnable = true;
								stringDirector = other.gameObject.name;
								stringNextLevel = "OldNavigationFPS";
						} else if (intActivatedScreen == SCREEN_MAIN 
								&& other.gameObject.name.StartsWith ("qbh_alskhrh")) {
								boolVistBtnIsEnable = true;
								stringDirector = other.gameObject.name;
								stringNextLevel = "QubaNavigationFPS";
						} else if (intActivatedScreen == SCREEN_MAIN 
								&& other.gameObject.name.StartsWith ("aljam3_alqbly")) {
								boolVistBtnIsEnable = true;
								stringDirector = other.gameObject.name;
								stringNextLevel = "QublyNavigationFPS";
						} else if (intActivatedScreen == SCREEN_MAIN 
								&& other.gameObject.name.StartsWith ("mosla_albraq")) {
								// No next level is set; OnGUI handles this entrance by teleporting
								// within the scene.
								stringDirector = other.gameObject.name;
								boolVistBtnIsEnable = true;
						} else if (intActivatedScreen == SCREEN_MAIN 
								&& other.gameObject.name.StartsWith ("bab_mosla_albraq")) {
								// An exit-door name makes OnGUI show the exit button, which calls
								// Back.
								stringExitDoor = other.gameObject.name;
						}

				} else if (Application.loadedLevelName.Equals ("QubaNavigationFPS")) {
						// These are independent ifs, so one trigger can set both the visit button
						// and the exit door if its name matches several prefixes.
						if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith ("bab_mgarh_alaroa4")) {
								stringDirector = other.gameObject.name;
								boolVistBtnIsEnable = true;
						}
						if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith ("qbh_alskhrh")) {
								stringExitDoor = other.gameObject.name;
						}
						// Standing in this inner area offers the exit button, so Back can return
						// to the stored position.
						if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith ("mgarh_alaroa4")) {
								stringExitDoor = other.gameObject.name;
						}
				} else if (Application.loadedLevelName.Equals ("MarwanyNavigationFPS")) {					
						// In each building level, the trigger named like that building's outdoor
						// entrance becomes the way out.
						if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith ("almsla_almroany")) {
								stringExitDoor = other.gameObject.name;
						}
				} else if (Application.loadedLevelName.Equals ("QublyNavigationFPS")) {
						if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith ("aljam3_alqbly")) {
								stringExitDoor = other.gameObject.name;
						}
				} else if (Application.loadedLevelName.Equals ("OldNavigationFPS")) {					
						if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith ("mosla_alaqsa_alqdym")) {
								stringExitDoor = other.gameObject.name;
						}
				}

		}

		private IEnumerator LoadMainSence ()
		{
				yield return new WaitForSeconds (5);// seconds         			
				Application.LoadLevelAsync ("PreNavigationAllAP"); //loading main screen

		}

		/// <summary>
		/// Hides the info panel and restores the saved sensitivities. Leaving any trigger also
		/// drops the visit button and the exit door, whichever trigger set them.
		/// </summary>
		public void OnTriggerExit (Collider other)
		{
				if (intActivatedScreen == SCREEN_MAIN && other.gameObject.transform.parent.gameObject.name.Equals ("_infos")) {
						((InfoLantern)other.gameObject.GetComponent (typeof(InfoLantern))).HideInfo ();
						gameObject.GetComponent<MouseLook> ().sensitivityX = floatSensitivityX;
						gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().sensitivityY = floatSensitivityY;

				}

				boolVistBtnIsEnable = false;
				stringExitDoor = null;

		}

		/// <summary>
		/// Blinks the map pin, applies mouse-wheel zoom within level-specific limits, and maps
		/// Escape to Back.
		/// </summary>
		public void Update ()
		{

				// Every half second, Abs(1 - x) flips the pin index: 0 becomes 1 and 1 becomes 0.
				if (Time.time - floatTimer > 0.5f) { //every 0.5 second actually changes the image of the pin within map
						floatTimer = Time.time;
						intCurrentCircle = Mathf.Abs (1 - intCurrentCircle);
				}
				if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")) {
						// The cap limits zooming out. Outdoors at 35, one wheel step of 0.1 adds
						// 0.1 × 20 = 2, giving 37; the next frame sees more than 35 and snaps
						// back. The clamp below keeps the lower bound at 25.
						if (floatFieldOfView > 35) {
								floatFieldOfView = 35;
						} else {
								floatFieldOfView = Camera.main.fieldOfView + (Input.GetAxis ("Mouse ScrollWheel") * floatZoomSensitivity);
						}				
				} else {
						if (floatFieldOfView > 50) {
								floatFieldOfView = 50;
						} else {
								floatFieldOfView = Camera.main.fieldOfView + (Input.GetAxis ("Mouse ScrollWheel") * floatZoomSensitivity);
						}	
				}

				Camera.main.fieldOfView = Mathf.Clamp (floatFieldOfView, floatMinFieldOfView, floatMaxFieldOfView);

				// Escape is ignored while a level is loading.
				if (Input.GetKeyDown (KeyCode.Escape) && intActivatedScreen != SCREEN_LOADING) {
						Back ();
				}
		}

		/// <summary>
		/// Consumes the current GUI event when its key code matches or when it is any key-down or
		/// key-up event. In practice this swallows every keyboard event, not only the given key.
		/// </summary>
		public void DisableKey (KeyCode key)
		{
				if (Event.current.keyCode == key || Event.current.type == EventType.KeyDown || Event.current.type == EventType.KeyUp) {
						Event.current.Use ();
				} 
		}

		public void OnGUI ()
		{
				// These names have no "FPS" suffix, unlike the levels tested elsewhere.
				if (Application.loadedLevelName.Equals ("OutDoorNavigation") 
						|| Application.loadedLevelName.Equals ("OldNavigation")
						|| Application.loadedLevelName.Equals ("MarwanyNavigation") 
						|| Application.loadedLevelName.Equals ("QubaNavigation")
						|| Application.loadedLevelName.Equals ("QublyNavigation")) {
						DisableKey (KeyCode.A);
				}
		
		
				switch (intActivatedScreen) {
				case SCREEN_MAIN:
						if (boolMapIsEnable) {
								// Maps world x/z into the map panel and centres the icon. With
								// minX 0, maxX 100 and a 260-pixel map, x = 50 gives 130 minus
								// half the icon's width. y is inverted because GUI y grows
								// downward, so z at maxZ lands at the top.
								rectLblPlayerIcon.x = ((transform.position.x - floatMinX) * rectPnlMap.width / (floatMaxX - floatMinX)) - (rectLblPlayerIcon.width / 2);
								rectLblPlayerIcon.y = rectPnlMap.height - ((transform.position.z - floatMinZ) * rectPnlMap.height / (floatMaxZ - floatMinZ)) - (rectLblPlayerIcon.height / 2); 
				
								GUI.Label (rectPnlMap, texture2DMap);
								GUI.Label (rectLblPlayerIcon, string.Empty, arrayGuiStyleLblCircle [intCurrentCircle]);
						}
		
						if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")
								|| Application.loadedLevelName.Equals ("OldNavigationFPS") 
								|| Application.loadedLevelName.Equals ("MarwanyNavigationFPS") 
								|| Application.loadedLevelName.Equals ("QubaNavigationFPS")
								|| Application.loadedLevelName.Equals ("QublyNavigationFPS")) {
								// Opening the settings panel hides any open info panel and zeroes
								// mouse look, so the view stays still while the panel is used.
								if (GUI.Button (rectBtnConf, string.Empty, guiStyleBtnConf)) {
										if (InfoLantern.infoLanternLastShowed != null) {
												InfoLantern.infoLanternLastShowed.HideInfo ();
										}
										intActivatedScreen = SCREEN_CONF;
										gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().sensitivityY = 0;
										gameObject.GetComponent<MouseLook> ().sensitivityX = 0;
								}
						} else {
								// In other levels the same spot is a pause/play button. It freezes
								// time through timeScale and pauses this object's AudioSource.
								if (isPlay) {
										if (GUI.Button (rectBtnConf, string.Empty, guiStyleBtnPause)) {
												Time.timeScale = 0;
												gameObject.GetComponent<AudioSource> ().Pause ();
												isPlay = false;
										}
								} else {
										if (GUI.Button (rectBtnConf, string.Empty, guiStyleBtnPlay)) {
												Time.timeScale = 1;
												gameObject.GetComponent<AudioSource> ().Play ();
												isPlay = true;
										}
								}
						}
		
						// Back returns to a hub scene. timeScale is reset so a paused tour does
						// not load frozen.
						if (GUI.Button (rectBtnBack, string.Empty, guiStyleBtnBack)) {	
								if (Application.loadedLevelName.Equals ("OutDoorNavigationFPS")
										|| Application.loadedLevelName.Equals ("OldNavigationFPS") 
										|| Application.loadedLevelName.Equals ("MarwanyNavigationFPS") 
										|| Application.loadedLevelName.Equals ("QubaNavigationFPS")
										|| Application.loadedLevelName.Equals ("QublyNavigationFPS")) {
										asyncOperation = Application.LoadLevelAsync ("PreNavigationAll"); //loading main screen
								} else {
										asyncOperation = Application.LoadLevelAsync ("PreNavigationAllAP"); //loading main screen
								}
								Time.timeScale = 1;
								intActivatedScreen = SCREEN_LOADING;
						}
		
						// The exit button uses the same spot as the visit button.
						if (stringExitDoor != null && GUI.Button (rectBtnVisit, stringExit, guiStyleBtnVisit)) {
								Back ();
						}
		
						if (boolVistBtnIsEnable) {

								
								// Enter works the same as clicking the button.
								if (GUI.Button (rectBtnVisit, stringVisit, guiStyleBtnVisit) || Input.GetKeyDown (KeyCode.Return)) {
										// The two inner areas move the player within the scene and
										// store the door position for Back; any other entrance
										// saves the door name and loads the level recorded on
										// entry.
										if (stringDirector.Equals ("mosla_albraq")) {
												//when near the door and the door seelcted
												
												vector3BackPosition = GameObject.Find ("mosla_albraq").transform.position;
												// Field of view and a lower eye height are set for
												// the inner area; Back resets both.
												Camera.main.fieldOfView = 50;

												Camera.main.transform.localPosition = new Vector3 (0, 0.3f, 0);
												transform.position =GameObject.Find ("4lqh_albraq").transform.position;
										} else if (stringDirector.Equals ("bab_mgarh_alaroa4")) {
												vector3BackPosition = GameObject.Find ("bab_mgarh_alaroa4").transform.position;
												transform.position = GameObject.Find("mgarh_alaroa4").transform.position;
										} else {

												PlayerPrefs.SetString ("DOOR", stringDirector);
												PlayerPrefs.Save ();
			
												asyncOperation = Application.LoadLevelAsync (stringNextLevel);
												intActivatedScreen = SCREEN_LOADING;
										}
								}
						} 
		

						break;

		
				case SCREEN_LOADING:
						// Progress is scaled to a mask index. For example, 0.45 gives 9
						// (pnlLoadingMask10), and 1.0 gives 20, which is clamped to 19.
						GUI.Label (rectPnlBG, string.Empty, guiStylePnlLoadingBG);
						GUI.Label (rectPnlBG, string.Empty, arrayGUIStylepnlLoadingMask [Mathf.Clamp ((int)(asyncOperation.progress * 20), 0, 19)]);
						break;				
			
				case SCREEN_CONF:
						// The checkbox rects are relative to this group.
						GUI.BeginGroup (rectPnlConf, guiStylePnlConf);
						GUI.Label (rectLblConf, stringConf, guiStyleLblYellowText);									
			
						GUI.Label (rectLblMap, stringMap, guiStyleLblYellowText);
						if (GUI.Button (rectBtnMap, string.Empty, boolMapIsEnable ? guiStylePnlChecked : guiStylePnlUnchecked)) {
								boolMapIsEnable = !boolMapIsEnable;
								// Saved as 1 or -1 to match Start's "> 0" test.
								PlayerPrefs.SetInt ("CONF_MAP_VIEW", boolMapIsEnable ? 1 : -1);
						}
			
						GUI.Label (rectLblText, stringText, guiStyleLblYellowText);
						if (GUI.Button (rectBtnText, string.Empty, InfoLantern.boolTextIsEnable ? guiStylePnlChecked : guiStylePnlUnchecked)) {
								// The text flag is static on InfoLantern, so the change reaches
								// every lantern at once.
								InfoLantern.boolTextIsEnable = !InfoLantern.boolTextIsEnable;
								PlayerPrefs.SetInt ("CONF_TEXT_VIEW", InfoLantern.boolTextIsEnable ? 1 : -1);
						}
			
						GUI.Label (rectLblFreeCam, stringFreeCam, guiStyleLblYellowText);			
						if (GUI.Button (rectBtnFreeCam, string.Empty, (intActivatedCam == CAMERA_FREE) ? guiStylePnlChecked : guiStylePnlUnchecked)) {
								intActivatedCam = CAMERA_FREE;
								// Besides switching mode, this writes the new sensitivities into
								// the live MouseLook components and into the saved fields.
								AdjustCamera (2, 6, 6, 6, 3, -90, 90, -70, 70);
								PlayerPrefs.SetInt ("CONF_CAMERA_MODE", CAMERA_FREE);
						}
			
						GUI.Label (rectLblNavigationCam, stringNavigationCam, guiStyleLblYellowText);
						if (GUI.Button (rectBtnNavigationCam, string.Empty, (intActivatedCam == CAMERA_NAVIGATION) ? guiStylePnlChecked : guiStylePnlUnchecked)) {						
								intActivatedCam = CAMERA_NAVIGATION;
								AdjustCamera (1, 3, 1, 3, 1, -15, 15, -15, 15);
								PlayerPrefs.SetInt ("CONF_CAMERA_MODE", CAMERA_NAVIGATION);
						}
			
						GUI.Label (rectLblSoundVolume, stringSoundVolume, guiStyleLblYellowText);			
						// The checkbox shows volume 1 as on. Toggling reloads and converts the
						// Information list, then stops or plays every info child's AudioSource.
						if (GUI.Button (rectBtnSoundVolume, string.Empty, (intSoundVolume > 0) ? guiStylePnlChecked : guiStylePnlUnchecked)) {
								if (intSoundVolume > 0) {
										intSoundVolume = 0;
										listInformation = Information.getInformation (informationType);
										foreach (Information info in listInformation) {
												info.Arabize ();	
										}
										foreach (Transform child in transformInfos) {
												child.gameObject.GetComponent<AudioSource> ().Stop ();
										}
								} else {
										intSoundVolume = 1;
										listInformation = Information.getInformation (informationType);
										foreach (Information info in listInformation) {
												info.Arabize ();	
										}
										foreach (Transform child in transformInfos) {
												child.gameObject.GetComponent<AudioSource> ().Play ();
										}
								}
								// Saved so Start reads the same value next time.
								PlayerPrefs.SetInt ("CONF_SOUND_VOLUME", intSoundVolume);
								if (gameObjectQbhQbly != null) {
										gameObjectQbhQbly.audio.volume = intSoundVolume;
								}
					
								if (gameObjectQbhSkhrh != null) {
										gameObjectQbhSkhrh.audio.volume = intSoundVolume;
								}
						}
			
						// The group is closed first, so the close button's rect is
						// screen-relative.
						GUI.EndGroup ();
						if (GUI.Button (rectBtnCloseConf, string.Empty, guiStyleBtnCloseConf)) {
								intActivatedScreen = SCREEN_MAIN;
								// Closing restores the sensitivities that were zeroed when the
								// panel opened.
								gameObject.GetComponent<MouseLook> ().sensitivityX = floatSensitivityX;
								gameObject.transform.FindChild ("Main Camera").GetComponent<MouseLook> ().sensitivityY = floatSensitivityY;
						}
			
						break; 
				case SCREEN_HELP:
						GUI.BeginGroup (rectPnlHelp, guiStylePnlConf);
						GUI.Label (rectLblHelpTitle, stringHelp, guiStyleLblYellowText);
						GUI.Label (rectLblHelp, stringHelpContent, guiStyleLblYellowText);		
		
				
						GUI.EndGroup ();	
						
						if (GUI.Button (rectBtnCloseHelp, string.Empty, guiStyleBtnCloseConf)) {
								intActivatedScreen = SCREEN_MAIN;
						}
						
						break;
				}
		
				// Start hides the system cursor, so a custom cursor is drawn here on every screen.
				// Mouse y is flipped because Input measures from the bottom and GUI from the top.
				GUI.Label (new Rect (Input.mousePosition.x, (Screen.height - Input.mousePosition.y), (Screen.width * 0.04f), (Screen.width * 0.04f)), string.Empty, guiStyleMCFingerLarg);
		}
	
		/// <summary>
		/// Removes the stored "SPLASH" preference on quit, so the next launch finds it absent.
		/// </summary>
		private void OnApplicationQuit ()
		{
				PlayerPrefs.DeleteKey ("SPLASH");
		}
	
}

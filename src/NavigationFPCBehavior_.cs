/*
 * First-person tour controller for one scene. Start reads saved settings from PlayerPrefs, places
 * the player at the object named by the "DOOR" key, gives every child of transformInfos an
 * InfoLantern, loads the scene's map texture and builds the GUI layout. The trigger callbacks
 * record which entrance or exit the player is standing in. OnGUI draws the screen chosen by
 * intActivatedScreen. The visit button and Back either move the player within the scene or start
 * an async scene load, writing "DOOR" first so the next scene's Start knows where to place the
 * player.
 */
using UnityEngine;
using System.Collections.Generic;

public class NavigationFPCBehavior_ : MonoBehaviour {
	
	/// <summary>
	/// Values for intActivatedScreen; OnGUI switches on them, and SCREEN_LOADING is entered only
	/// right after LoadLevelAsync is called.
	/// </summary>
	private const int SCREEN_MAIN = 0;
	
	private const int SCREEN_LOADING = 1;
	
	private const int SCREEN_CONF = 2;
	
	private const int SCREEN_HELP = 3;
	
	/// <summary>
	/// Camera mode values, stored under "CONF_CAMERA_MODE" and held in intActivatedCam.
	/// </summary>
	private const int CAMERA_FREE = 0;
	
	private const int CAMERA_NAVIGATION = 1;
	
	/// <summary>
	/// Passed to every InfoLantern created in Start.
	/// </summary>
	public GameObject gameObjectLantern;
	
	/// <summary>
	/// Optional ambient audio objects; when either is null, its clip setup and volume changes are
	/// skipped.
	/// </summary>
	public GameObject gameObjectQbhSkhrh;
	
	public GameObject gameObjectQbhQbly;
	
	/// <summary>
	/// Every child gets an AudioSource and an InfoLantern in Start; OnTriggerEnter reacts to
	/// colliders whose parent is named "_infos".
	/// </summary>
	public Transform transformInfos;
	
	public InformationType informationType;

	/// <summary>
	/// Saved as 1 or -1 under "CONF_MAP_VIEW"; Start treats any positive value as on.
	/// </summary>
	private bool boolMapIsEnable;
		
	/// <summary>
	/// Set when a visitable trigger is entered and cleared on any trigger exit; while true, OnGUI
	/// shows the visit button.
	/// </summary>
	private bool boolVistBtnIsEnable;
	
	private int intActivatedScreen;
	
	/// <summary>
	/// Either 0 or 1; it indexes arrayGuiStyleLblCircle so the map marker blinks, and Update flips
	/// it every half second.
	/// </summary>
	private int intCurrentCircle;

	private int intActivatedCam;
	
	/// <summary>
	/// Either 0 or 1, used directly as the AudioSource volume, so sound is fully on or fully off.
	/// </summary>
	private int intSoundVolume;
	
	private float floatMinFieldOfView;
	
	private float floatMaxFieldOfView;
	
	private float floatZoomSensitivity;
		
	private float floatFieldOfView;
	
	private float floatTimer;
		
	private float floatShowStartMoment;

	/// <summary>
	/// World bounds, read from the objects named "Min" and "Max", that map the player's x and z
	/// onto the map panel.
	/// </summary>
	private float floatMinX;
	
	private float floatMinZ;
	
	private float floatMaxX;
	
	private float floatMaxZ;
	
	private string stringConf; 
	
	private string stringInfoViewMode;
	
	private string stringText;
	
	private string stringSound;
	
	private string stringMap;
	
	private string stringHelp;
	
	private string stringHelpContent;
	
	private string stringFreeCam;
	
	private string stringNavigationCam;
		
	private string stringSoundVolume;
	
	private string stringBack;
	
	private string stringPass;
	
	private string stringVisit;
	
	/// <summary>
	/// Name of the entrance trigger the player is in; OnGUI uses it either to choose an in-scene
	/// jump or to save it as the next scene's door.
	/// </summary>
	private string stringDirector;
	
	/// <summary>
	/// Scene loaded when the visit is not an in-scene jump; only the OutDoorNavigation triggers set
	/// it.
	/// </summary>
	private string stringNextLevel;
	
	/// <summary>
	/// Name of an exit trigger the player is in. While it is non-null the Esc hint is shown, and
	/// Back saves it under "DOOR".
	/// </summary>
	private string stringExitDoor;
	
	private string stringExit;

	/// <summary>
	/// Kept so the loading screen can read its progress on every OnGUI call.
	/// </summary>
	private AsyncOperation asyncOperation;
	
	private List<Information> listInformation;
	
	private Texture2D texture2DMap;
	
	/// <summary>
	/// Twenty styles, one per 5% of load progress.
	/// </summary>
	private GUIStyle[] arrayGUIStylepnlLoadingMask;
	
	private GUIStyle[] arrayGuiStyleLblCircle;
	
	private GUIStyle guiStylePnlLoadingBG;
	
	private GUIStyle guiStyleBtnConf;
	
	private GUIStyle guiStylePnlConf;
	
	private GUIStyle guiStyleBtnCloseConf;
	
	private GUIStyle guiStyleLblYellowText;
	
	private GUIStyle guiStylePnlChecked;
	
	private GUIStyle guiStylePnlUnchecked;
	
	private GUIStyle guiStyleMCFingerLarg;
	
	private GUIStyle guiStyleBtnVisit;
	
	private Rect rectPnlBG;
	
	private Rect rectPnlMap;
	
	private Rect rectLblPlayerIcon;
	
	private Rect rectBtnConf;
	
	private Rect rectPnlConf;
	
	private Rect rectBtnCloseConf;
	
	private Rect rectLblConf;
	
	private Rect rectLblText;
	
	private Rect rectBtnText;
	
	private Rect rectLblMap;
	
	private Rect rectBtnMap;
	
	private Rect rectLblFreeCam;
	
	private Rect rectBtnFreeCam;
	
	private Rect rectLblNavigationCam;
	
	private Rect rectBtnNavigationCam;
	
	private Rect rectBtnHelp;
	
	private Rect rectBtnBack;
	
	private Rect rectLblHelp;
	
	private Rect rectActionBar;
	
	private Rect rectBtnVisit;
	
	private Rect rectLblSoundVolume;
	
	private Rect rectBtnSoundVolume;
	
	/// <summary>
	/// Return point for in-scene jumps; Vector3.zero means there is none.
	/// </summary>
	public Vector3 vector3BackPosition = Vector3.zero;
	
	private Rect rectActionBar1;
	
	/// <summary>
	/// Esc handling in priority order. A stored return point sends the player back and clears it.
	/// Otherwise the outdoor scene goes to PreNavigation. Any other scene goes back to
	/// OutDoorNavigation, saving the current exit door first if there is one. If there is no exit
	/// door, "DOOR" keeps its earlier value.
	/// </summary>
	private void Back() {
		if (!vector3BackPosition.Equals(Vector3.zero)) {
			gameObject.transform.position = vector3BackPosition;
			vector3BackPosition = Vector3.zero;
		} else if (Application.loadedLevelName.Equals("OutDoorNavigation")) {
			asyncOperation = Application.LoadLevelAsync("PreNavigation");
			intActivatedScreen = SCREEN_LOADING;
		} else {
			if (stringExitDoor != null) {
				PlayerPrefs.SetString("DOOR", stringExitDoor);
				PlayerPrefs.Save();
			}
			asyncOperation = Application.LoadLevelAsync("OutDoorNavigation");
			intActivatedScreen = SCREEN_LOADING;
		}
	}
	
	/// <summary>
	/// Movement speed and yaw sensitivity are set on the root object, while pitch sensitivity and
	/// limits are set on the child "Main Camera". Navigation mode uses speeds of 3/1/3 with pitch
	/// held to ±10 degrees; free mode uses 6/6/6 with ±85 degrees.
	/// </summary>
	private void AdjustCamera(float sensitivityX, 
	float maxForwardSpeed, float maxSidewaysSpeed, int maxBackwardsSpeed, 
	float sensitivityY, float minimumY, float maximumY) {
		gameObject.GetComponent<MouseLook>().sensitivityX = sensitivityX;
		gameObject.GetComponent<CharacterMotor>().movement.maxForwardSpeed = maxForwardSpeed;
		gameObject.GetComponent<CharacterMotor>().movement.maxSidewaysSpeed = maxSidewaysSpeed;
		gameObject.GetComponent<CharacterMotor>().movement.maxBackwardsSpeed = maxBackwardsSpeed;
		gameObject.transform.FindChild("Main Camera").GetComponent<MouseLook>().sensitivityY = sensitivityY;
		gameObject.transform.FindChild("Main Camera").GetComponent<MouseLook>().minimumY = minimumY;
		gameObject.transform.FindChild("Main Camera").GetComponent<MouseLook>().maximumY = maximumY;
	}
	
	public void Start() {
		// The system cursor is hidden because OnGUI draws its own cursor image.
		Screen.showCursor = false;
		// Seeded with the whole seconds since the app started, so Next(0, 3) picks one of the
		// clips "Sounds/Azan0" to "Sounds/Azan2".
		System.Random random = new System.Random((int)Time.time);
		intSoundVolume = PlayerPrefs.GetInt("CONF_SOUND_VOLUME", 1);
		
		if (gameObjectQbhSkhrh != null) {
			gameObjectQbhSkhrh.GetComponent<AudioSource>().clip = Resources.Load("Sounds/Israa0") as AudioClip;
			gameObjectQbhSkhrh.GetComponent<AudioSource>().Play();
			gameObjectQbhSkhrh.GetComponent<AudioSource>().volume = intSoundVolume;
		}
		
		if (gameObjectQbhQbly != null) {
			gameObjectQbhQbly.GetComponent<AudioSource>().clip =  Resources.Load("Sounds/Azan" + random.Next(0, 3)) as AudioClip;
			gameObjectQbhQbly.GetComponent<AudioSource>().Play();
			gameObjectQbhQbly.GetComponent<AudioSource>().volume = intSoundVolume;
		}
		floatTimer = Time.time;
		floatMinFieldOfView = 25.0f; 
		floatMaxFieldOfView = 80.0f; 
		floatZoomSensitivity = 20.0f;   
		// With no saved door, the player starts at the object named "center". Only x and z are
		// copied, so the player keeps its own height. The named object must exist, because
		// GameObject.Find returns null otherwise.
		string infosDoor = PlayerPrefs.GetString("DOOR", "center");
		transform.position = new Vector3(GameObject.Find(infosDoor).transform.position.x, transform.position.y, GameObject.Find(infosDoor).transform.position.z);
		listInformation = Information.getInformation(informationType);
		foreach(Information information in listInformation) {
			information.Arabize();
		}
		foreach (Transform t in transformInfos) {
			t.gameObject.AddComponent(typeof(AudioSource));
			InfoLantern infoLantern = (InfoLantern) t.gameObject.AddComponent(typeof(InfoLantern));
			// A node with no matching Information gets a lantern with null information.
			int intindex = Information.getInformationIndexByNode(listInformation, t.gameObject.name);
			Information information = intindex < 0 ? null : listInformation[intindex];
			infoLantern.Initialize(gameObjectLantern, information);
		}
		texture2DMap = Resources.Load("Textures/Maps/" + informationType.ToString(), typeof(Texture2D)) as Texture2D;
		arrayGuiStyleLblCircle = new GUIStyle[2];
		arrayGuiStyleLblCircle[0] = StyleManager.getGUIStylePnl("btnCircleRed");
		arrayGuiStyleLblCircle[1] = StyleManager.getGUIStylePnl("btnCircleRedHover");
		// The map fills a quarter of the screen width along its longer side. For example, a
		// 1024x512 map has a ratio of 2, which on a 1920-pixel screen gives 480x240; a 512x1024
		// map instead gets 240 wide and 480 tall.
		float floatMapRatio = (float)texture2DMap.width / texture2DMap.height;
		if (texture2DMap.width > texture2DMap.height) {
			rectPnlMap = new Rect(0, 0, Screen.width * 0.25f, Screen.width * 0.25f / floatMapRatio);
		} else {
			rectPnlMap = new Rect(0, 0, Screen.width * 0.25f * floatMapRatio, Screen.width * 0.25f);
		}
		rectLblPlayerIcon = LayoutManager.getRectScreenRelated(0.0f, 0.0f, 0.02f, 0.02f);
		guiStylePnlLoadingBG = StyleManager.getGUIStylePnl("pnlLoadingBG");		
		// Style names run from "pnlLoadingMask1" to "pnlLoadingMask20" and sit at indices 0 to 19.
		arrayGUIStylepnlLoadingMask = new GUIStyle[20];
		for (int index = 0; index < 20; index++) {
			arrayGUIStylepnlLoadingMask[index] = StyleManager.getGUIStylePnl("pnlLoadingMask" + (index + 1));
		}
		floatMinX = GameObject.Find("Min").transform.position.x;
		floatMinZ = GameObject.Find("Min").transform.position.z;
		floatMaxX = GameObject.Find("Max").transform.position.x;
		floatMaxZ = GameObject.Find("Max").transform.position.z;
		rectPnlBG = LayoutManager.getRectScreenRelated(0.0f, 0.0f, 1.0f, 1.0f);
		intActivatedScreen = SCREEN_MAIN;
		stringConf = ArabicBidi.convertLine("ضبط اعدادات الجولة");
		stringText = ArabicBidi.convertLine("عرض النص");
		stringSound = ArabicBidi.convertLine("قراءة النص");
		stringMap = ArabicBidi.convertLine("عرض الخارطة");
		stringHelp = ArabicBidi.convertLine("مساعدة");
		stringHelpContent = ArabicBidi.convertLine("نص المساعدة نص المساعدة نص المساعدة");
		stringFreeCam = ArabicBidi.convertLine("كميرة حرة");
		stringNavigationCam = ArabicBidi.convertLine("كميرة تجوال");
		stringBack = ArabicBidi.convertLine("عودة");
		stringPass = ArabicBidi.convertLine("لتجاوز العقبة اضغط مسافة");
		stringExit = "  Esc  " + ArabicBidi.convertLine("للخروج من هذه الباب اضغط ");
		stringVisit =  " Enter " + ArabicBidi.convertLine("لدخول المبنى اضغط"); 
		stringSoundVolume = ArabicBidi.convertLine("الصوت");
		rectActionBar = LayoutManager.getRectScreenRelated(0.1f, 0.9f, 0.2f, 0.1f);
		rectActionBar1 = LayoutManager.getRectScreenRelated(0.75f, 0.9f, 0.25f, 0.1f);
		rectBtnConf = LayoutManager.getRectScreenRelated(0.0f, 0.9f, 0.1f, 0.1f);
		// The close button sits at 0.27/0.17, just above and left of the panel's 0.3/0.2 corner,
		// so it overlaps that corner from outside.
		rectBtnCloseConf = LayoutManager.getRectScreenRelated(0.27f, 0.17f, 0.1f, 0.1f);
		rectPnlConf = LayoutManager.getRectScreenRelated(0.3f, 0.2f, 0.4f, 0.6f);
		// These rects are relative to rectPnlConf because they are drawn inside
		// GUI.BeginGroup(rectPnlConf).
		rectLblConf = LayoutManager.getRectGroupRelated(0.3f, 0.0f, 0.4f, 0.15f, rectPnlConf.width, rectPnlConf.height);
		rectLblMap = LayoutManager.getRectGroupRelated(0.1f, 0.2f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectBtnMap = LayoutManager.getRectGroupRelated(0.7f, 0.2f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectLblText = LayoutManager.getRectGroupRelated(0.1f, 0.35f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectBtnText = LayoutManager.getRectGroupRelated(0.7f, 0.35f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectLblFreeCam = LayoutManager.getRectGroupRelated(0.1f, 0.5f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectBtnFreeCam = LayoutManager.getRectGroupRelated(0.7f, 0.5f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectLblNavigationCam = LayoutManager.getRectGroupRelated(0.1f, 0.65f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectBtnNavigationCam = LayoutManager.getRectGroupRelated(0.7f, 0.65f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectLblSoundVolume = LayoutManager.getRectGroupRelated(0.1f, 0.8f, 0.6f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectBtnSoundVolume = LayoutManager.getRectGroupRelated(0.7f, 0.8f, 0.1f, 0.1f, rectPnlConf.width, rectPnlConf.height);
		rectBtnVisit = LayoutManager.getRectScreenRelated(0.3f, 0.85f, 0.4f, 0.1f);
		guiStyleBtnConf = StyleManager.getGUIStyleBtn("btnGear", Color.black, "btnGearHover", Color.black, string.Empty);
		guiStylePnlConf = StyleManager.getGUIStylePnl("pnlInfo");
		guiStyleBtnCloseConf = StyleManager.getGUIStyleBtn("btnClose", Color.black, "btnCloseHover", Color.black, string.Empty);
		guiStyleLblYellowText = StyleManager.getGUIStyleLbl(string.Empty, new Color(0.9f, 0.85f, 0.70f, 1.0f), "al_aqsa_16");
		guiStylePnlChecked = StyleManager.getGUIStylePnl("lblChecked");
		guiStylePnlUnchecked = StyleManager.getGUIStylePnl("lblUnchecked");
		guiStyleMCFingerLarg = StyleManager.getGUIStylePnl("mcFingerLarge");
		guiStyleBtnVisit = StyleManager.getGUIStyleBtn("btnChoice", new Color(0.81f, 0.76f, 0.58f, 1.0f), "btnChoiceHover", new Color(0.81f, 0.70f, 0.222f, 1.0f), "al_aqsa_20");
		// With no saved mode, navigation mode is used.
		if (PlayerPrefs.GetInt("CONF_CAMERA_MODE", CAMERA_NAVIGATION).Equals(CAMERA_NAVIGATION)) {
			intActivatedCam = CAMERA_NAVIGATION;
			AdjustCamera(1.0f, 3.0f, 1.0f, 3, 5.0f, -10.0f, 10.0f);
		} else {
			intActivatedCam = CAMERA_FREE;
			AdjustCamera(5.0f, 6.0f, 6.0f, 6, 5.0f, -85.0f, 85.0f);
		}
		// Text and map default to on (1), while sound playback defaults to off (-1). The toggles
		// save 1 or -1, so the > 0 test reads both back.
		if (PlayerPrefs.GetInt("CONF_TEXT_VIEW", 1) > 0) {
			InfoLantern.boolTextIsEnable = true;
		} else {
			InfoLantern.boolTextIsEnable = false;
		}
		if (PlayerPrefs.GetInt("CONF_MAP_VIEW", 1) > 0) {
			boolMapIsEnable = true;
		} else {
			boolMapIsEnable = false;
		}
		if (PlayerPrefs.GetInt("CONF_SOUND_PLAY", -1) > 0) {
			InfoLantern.boolSoundIsEnable = true;
		} else {
			InfoLantern.boolSoundIsEnable = false;
		}
	}		
	
	/// <summary>
	/// Runs for every trigger entered. The parent-name check dereferences transform.parent, so any
	/// collider reaching here must have a parent. All branches act only on the main screen.
	/// </summary>
	public void OnTriggerEnter(Collider other) {
		if (intActivatedScreen == SCREEN_MAIN && other.gameObject.transform.parent.gameObject.name.Equals("_infos")) {
			((InfoLantern)other.gameObject.GetComponent(typeof(InfoLantern))).ShowInfo();
		}
		if (Application.loadedLevelName.Equals("OutDoorNavigation")) {
			// Entrances are matched by name prefix and each sets the scene to load. "mosla_albraq"
			// sets no scene, because OnGUI handles that visit as an in-scene jump by exact name.
			if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("almsla_almroany")) {
				boolVistBtnIsEnable = true;
				stringDirector = other.gameObject.name;
				stringNextLevel = "MarwanyNavigation";
			} else if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("mosla_alaqsa_alqdym")) {
				boolVistBtnIsEnable = true;
				stringDirector = other.gameObject.name;
				stringNextLevel = "OldNavigation";
			} else if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("qbh_alskhrh")) {
				boolVistBtnIsEnable = true;
				stringDirector = other.gameObject.name;
				stringNextLevel = "QubaNavigation";
			} else if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("aljam3_alqbly")) {
				boolVistBtnIsEnable = true;
				stringDirector = other.gameObject.name;
				stringNextLevel = "QublyNavigation";
			} else if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("mosla_albraq")) {
				stringDirector = other.gameObject.name;
				boolVistBtnIsEnable = true;
			}
		} else if (Application.loadedLevelName.Equals("QubaNavigation")) {
			// The two checks here are independent, not else-if, so one trigger can be tested
			// against both prefixes.
			if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("bab_mgarh_alaroa4")) {
				stringDirector = other.gameObject.name;
				boolVistBtnIsEnable = true;
			} if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("qbh_alskhrh")) {
				stringExitDoor = other.gameObject.name;
			}
		} else if (Application.loadedLevelName.Equals("MarwanyNavigation")) {
			if (intActivatedScreen == SCREEN_MAIN && other.gameObject.name.StartsWith("almsla_almroany")) {
				stringExitDoor = other.gameObject.name;
			}
		}
	}
	
	/// <summary>
	/// Leaving any trigger clears both the visit button and the exit door, even if the trigger left
	/// is not the one that set them.
	/// </summary>
	public void OnTriggerExit(Collider other) {
		if (intActivatedScreen == SCREEN_MAIN && other.gameObject.transform.parent.gameObject.name.Equals("_infos")){
			((InfoLantern)other.gameObject.GetComponent(typeof(InfoLantern))).HideInfo();
		}
		boolVistBtnIsEnable = false;
		stringExitDoor = null;
	}
	
	public void Update() {
		// Every 0.5 s, Abs(1 - x) flips the marker index between 0 and 1.
		if (Time.time - floatTimer > 0.5f) {
			floatTimer = Time.time;
			intCurrentCircle = Mathf.Abs(1 - intCurrentCircle);
		}
		// The scroll wheel zooms by changing the field of view. For example, a FOV of 60 with a
		// scroll of 0.1 becomes 62, and the result is always clamped to the range 25 to 80.
		floatFieldOfView = Camera.main.fieldOfView + Input.GetAxis("Mouse ScrollWheel") * floatZoomSensitivity;
		Camera.main.fieldOfView = Mathf.Clamp(floatFieldOfView, floatMinFieldOfView, floatMaxFieldOfView);
		// Esc is ignored while the settings or loading screen is open.
		if (Input.GetKeyDown(KeyCode.Escape) && intActivatedScreen == SCREEN_MAIN) {
			Back();
		}
	}
	
	public void OnGUI() {
		switch (intActivatedScreen) {
		case SCREEN_MAIN:
			if (boolMapIsEnable) {
				// Linear map projection. With minX 0, maxX 100, x 25 and a map width of 480, the
				// marker center lands at 120. Y is flipped because GUI y grows downward while
				// world z grows up the map. The icon's half size is subtracted so the marker is
				// centered on the player.
				rectLblPlayerIcon.x = (transform.position.x - floatMinX) * rectPnlMap.width / (floatMaxX - floatMinX) - rectLblPlayerIcon.width / 2;
				rectLblPlayerIcon.y = rectPnlMap.height - (transform.position.z - floatMinZ) * rectPnlMap.height / (floatMaxZ - floatMinZ) - rectLblPlayerIcon.height / 2;
				GUI.Label(rectPnlMap, texture2DMap);
				GUI.Label(rectLblPlayerIcon, string.Empty, arrayGuiStyleLblCircle[intCurrentCircle]);
			}
			// Opening settings hides the info panel shown last.
			if (GUI.Button(rectBtnConf, string.Empty, guiStyleBtnConf)) {
				if (InfoLantern.infoLanternLastShowed != null) {
					InfoLantern.infoLanternLastShowed.HideInfo();
				}
				intActivatedScreen = SCREEN_CONF;
			}
			// The obstacle hint is shown only while the character is not moving.
			if (gameObject.GetComponent<CharacterMotor>().movement.velocity.Equals(Vector3.zero)) {
				GUI.Label(rectActionBar, stringPass, guiStyleLblYellowText);
			} 
			if (stringExitDoor != null) {
				GUI.Label(rectActionBar1, stringExit, guiStyleLblYellowText);
			}
			if (boolVistBtnIsEnable) {
				// Enter works as well as clicking the button.
				if (GUI.Button(rectBtnVisit, stringVisit, guiStyleBtnVisit) || Input.GetKeyDown(KeyCode.Return)) {
					// Two entrances teleport the player within the scene and store the entrance
					// position, which Back later restores. Every other entrance saves itself as
					// "DOOR" and loads stringNextLevel.
					if (stringDirector.Equals("mosla_albraq")) {
						vector3BackPosition = GameObject.Find("mosla_albraq").transform.position;
						transform.position = GameObject.Find("4lqh_albraq").transform.position;
					} else if (stringDirector.Equals("bab_mgarh_alaroa4")) {
						vector3BackPosition = GameObject.Find("bab_mgarh_alaroa4").transform.position;
						transform.position = GameObject.Find("mgarh_alaroa4").transform.position;
					} else {
						PlayerPrefs.SetString("DOOR", stringDirector);
						PlayerPrefs.Save();					
						asyncOperation = Application.LoadLevelAsync(stringNextLevel);
						intActivatedScreen = SCREEN_LOADING;
					}
				}
			}
			break;
		case SCREEN_LOADING:
			GUI.Label(rectPnlBG, string.Empty, guiStylePnlLoadingBG);
			// Progress is mapped to one of 20 masks. For example, 0.5 selects index 10, and 1.0
			// would give 20, so the value is clamped to 19.
			GUI.Label(rectPnlBG, string.Empty, arrayGUIStylepnlLoadingMask[Mathf.Clamp((int)(asyncOperation.progress * 20), 0, 19)]);
			break;
		case SCREEN_CONF:
			GUI.BeginGroup(rectPnlConf, guiStylePnlConf);
			GUI.Label(rectLblConf, stringConf, guiStyleLblYellowText);
			GUI.Label(rectLblMap, stringMap, guiStyleLblYellowText);
			// Each toggle takes effect at once and is saved as 1 or -1, matching the > 0 tests in
			// Start.
			if (GUI.Button(rectBtnMap, string.Empty, boolMapIsEnable ? guiStylePnlChecked : guiStylePnlUnchecked)) {
				boolMapIsEnable = !boolMapIsEnable;
				PlayerPrefs.SetInt("CONF_MAP_VIEW", boolMapIsEnable ? 1 : -1);
			}
			GUI.Label(rectLblText, stringText, guiStyleLblYellowText);
			if (GUI.Button(rectBtnText, string.Empty, InfoLantern.boolTextIsEnable ? guiStylePnlChecked : guiStylePnlUnchecked)) {
				InfoLantern.boolTextIsEnable = !InfoLantern.boolTextIsEnable;
				PlayerPrefs.SetInt("CONF_TEXT_VIEW", InfoLantern.boolTextIsEnable ? 1 : -1);
			}
			GUI.Label(rectLblFreeCam, stringFreeCam, guiStyleLblYellowText);
			// The camera buttons act as a radio pair: each applies its preset immediately and
			// saves the mode.
			if (GUI.Button(rectBtnFreeCam, string.Empty, intActivatedCam == CAMERA_FREE ? guiStylePnlChecked : guiStylePnlUnchecked)) {
				intActivatedCam = CAMERA_FREE;
				AdjustCamera(5.0f, 6.0f, 6.0f, 6, 5.0f, -85.0f, 85.0f); 
				PlayerPrefs.SetInt("CONF_CAMERA_MODE", CAMERA_FREE);
			}
			GUI.Label(rectLblNavigationCam, stringNavigationCam, guiStyleLblYellowText);
			if (GUI.Button(rectBtnNavigationCam, string.Empty, intActivatedCam == CAMERA_NAVIGATION ? guiStylePnlChecked : guiStylePnlUnchecked)) {
				intActivatedCam = CAMERA_NAVIGATION;
				AdjustCamera(1.0f, 3.0f, 1.0f, 3, 5.0f, -10.0f, 10.0f);
				PlayerPrefs.SetInt("CONF_CAMERA_MODE", CAMERA_NAVIGATION);
			}
			GUI.Label(rectLblSoundVolume, stringSoundVolume, guiStyleLblYellowText);
			// Switches between 0 and 1, saves the value, and applies it at once to whichever
			// ambient sources exist.
			if (GUI.Button(rectBtnSoundVolume, string.Empty, intSoundVolume > 0 ? guiStylePnlChecked : guiStylePnlUnchecked)) {
				if (intSoundVolume > 0) {
					intSoundVolume = 0;
				} else {
					intSoundVolume = 1;
				}
				PlayerPrefs.SetInt("CONF_SOUND_VOLUME", intSoundVolume);
				if (gameObjectQbhQbly != null) {
					gameObjectQbhQbly.audio.volume = intSoundVolume;
				}
				if (gameObjectQbhSkhrh != null) {
					gameObjectQbhSkhrh.audio.volume = intSoundVolume;
				}
			}
			GUI.EndGroup();
			// Drawn after EndGroup, so rectBtnCloseConf is in screen coordinates.
			if (GUI.Button(rectBtnCloseConf, string.Empty, guiStyleBtnCloseConf)) {
				intActivatedScreen = SCREEN_MAIN;
			}
			break;
		case SCREEN_HELP:
			// The help screen reuses the settings panel and its title position.
			GUI.BeginGroup(rectPnlConf, guiStylePnlConf);
			GUI.Label(rectLblConf, stringHelp, guiStyleLblYellowText);
			GUI.Label(rectLblHelp, stringHelpContent, guiStyleLblYellowText);
			GUI.EndGroup();
			if (GUI.Button(rectBtnCloseConf, string.Empty, guiStyleBtnCloseConf)) {
				intActivatedScreen = SCREEN_MAIN;
			}
			break;
		}
		// Drawn after the switch, so the custom cursor stays on top of every screen.
		// Input.mousePosition measures y from the bottom, so it is converted to GUI coordinates,
		// and the cursor is a square 4% of the screen width.
		GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Screen.width * 0.04f, Screen.width * 0.04f), string.Empty, guiStyleMCFingerLarg);
	}
}

// Stand-in for the engine's scene files: for each scene name that src/ loads, the objects and
// components its scripts need, with the names, parents, positions and public fields that a scene
// would set. Nothing else.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
	{
		{ "MainMenu", MainMenu },
		{ "About", About },
		{ "Quize", Quize },
		{ "Games", Games },
		{ "Library", Library },
		{ "Video", Empty },
		{ "TestMainCamera", TestMainCamera },
		{ "PreNavigationAll", PreNavigationAll },
		{ "PreNavigationAllAP", PreNavigationAll },
		{ "PreNavigation", PreNavigation },
		{ "OutDoorNavigationFPS", OutDoorNavigationFPS },
		{ "MarwanyNavigationFPS", MarwanyNavigationFPS },
		{ "QubaNavigationFPS", QubaNavigationFPS },
		{ "QublyNavigationFPS", QublyNavigationFPS },
		{ "OldNavigationFPS", OldNavigationFPS },
		{ "OutDoorNavigation", OutDoorNavigation },
		{ "MarwanyNavigation", MarwanyNavigation },
		{ "OldNavigation", OldNavigation },
		{ "QubaNavigation", QubaNavigation },
		{ "QublyNavigation", Empty }
	};

	internal static bool Has(string name)
	{
		return builders.ContainsKey(name);
	}

	internal static void Build(string name)
	{
		builders[name]();
	}

	private static void Empty()
	{
	}

	/// <summary>
	/// An object with an AudioSource and a screen script of ours.
	/// </summary>
	private static T Screen<T>(string name) where T : MonoBehaviour
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<AudioSource>();
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// The art that a scene gives a style, from Resources/Textures/GUIs.
	/// </summary>
	private static void Background(GUIStyle style, string texture)
	{
		style.normal.background = (Texture2D)Resources.Load("Textures/GUIs/" + texture, typeof(Texture2D));
	}

	private static void MainMenu()
	{
		MainMenueGUIManager menu = Screen<MainMenueGUIManager>("MainMenu");
		Background(menu.guiStylePnlSplash, "pnlSplash");
		Background(menu.guiStylePnlBackground, "pnlBackground");
		GUIStyle[] helpPages = { menu.guiStylePnlHelp01, menu.guiStylePnlHelp02, menu.guiStylePnlHelp03, menu.guiStylePnlHelp04,
			menu.guiStylePnlHelp05, menu.guiStylePnlHelp06, menu.guiStylePnlHelp07, menu.guiStylePnlHelp08,
			menu.guiStylePnlHelp09, menu.guiStylePnlHelp10, menu.guiStylePnlHelp11, menu.guiStylePnlHelp12 };
		for (int i = 0; i < helpPages.Length; i++)
		{
			Background(helpPages[i], "pnlHelp" + (i + 1).ToString("00"));
		}
	}

	/// <summary>
	/// The answer buttons' looks show which answer was right.
	/// </summary>
	private static void Quize()
	{
		QuizeGUIManager quiz = Screen<QuizeGUIManager>("Quize");
		Background(quiz.answerBtnGUIStyle, "btnAnswer");
		Background(quiz.correctAnswerBtnGUIStyle, "btnAnswerRight");
		Background(quiz.wrongAnswerBtnGUIStyle, "btnAnswerWrong");
	}

	private static void Games()
	{
		Screen<GamesGUIManager>("Games");
	}

	private static void About()
	{
		About about = new GameObject("About").AddComponent<About>();
		Background(about.guiStyleBackground, "pnlAboutBG");
		Background(about.guiStyleBackgroundQW, "pnlAboutQW");
		Background(about.guiStyleBackgroundJB, "pnlAboutJB");
	}

	private static void Library()
	{
		LibraryGUIManager library = Screen<LibraryGUIManager>("Library");
		Background(library.backgroundGUIStyle, "pnlLibrary");
		Background(library.bookBackgroundGUIStyle, "pnlBookPage");
		Background(library.closeBookGUIStyle, "btnClose");
		Background(library.rightArrowGUIStyle, "btnRight");
		Background(library.leftArrowGUIStyle, "btnLeft");
		Background(library.upArrowGUIStyle, "btnUp");
		Background(library.downArrowGUIStyle, "btnDown");
		Background(library.guiStylePnlBookNotAvailable, "pnlBookNotAvailable");
	}

	/// <summary>
	/// No menu leads here; the player starts it by name.
	/// </summary>
	private static void TestMainCamera()
	{
		new GameObject("Main Camera").AddComponent<TestMainCamera>();
	}

	/// <summary>
	/// The tour menu in PreNavigationAll, the automatic-tour menu in PreNavigationAllAP.
	/// </summary>
	private static void PreNavigationAll()
	{
		Background(new GameObject("Menu").AddComponent<PreNavigationGUIManagerAll>().guiStyleBackground, "pnlPreNavigation");
	}

	private static void PreNavigation()
	{
		Background(new GameObject("GateMap").AddComponent<PreNavigationGUIManager>().guiStyleBackground, "pnlGateMap");
	}

	private static GameObject Place(string name, float x, float y, float z, Transform parent)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		gameObject.transform.parent = parent;
		return gameObject;
	}

	/// <summary>
	/// A trigger the visitor walks into, under a parent object, as the scripts read
	/// other.transform.parent.
	/// </summary>
	private static GameObject Trigger(Transform parent, string name, float x, float z)
	{
		GameObject gameObject = Place(name, x, 1f, z, parent);
		gameObject.AddComponent<BoxCollider>().isTrigger = true;
		return gameObject;
	}

	private static readonly Rect TourArea = new Rect(-60f, -60f, 120f, 120f);

	/// <summary>
	/// The map's Min and Max at the corners of area (x and z) and the default door "center"; an
	/// "_infos" child for each info node of the place's data, 10 apart along z = infoZ; the visitor
	/// with its Main Camera.
	/// </summary>
	private static GameObject FirstPerson(InformationType place, float infoZ, float fieldOfView, Rect area)
	{
		Place("Min", area.x, 0f, area.y, null);
		Place("Max", area.x + area.width, 0f, area.y + area.height, null);
		Place("center", 0f, 1f, 0f, null);
		Transform infos = new GameObject("_infos").transform;
		List<Information> information = Information.getInformation(place);
		for (int i = 0; i < information.Count; i++)
		{
			Place(information[i].node, i * 10f, 1f, infoZ, infos);
		}
		GameObject visitor = Place("First Person Controller", 0f, 1f, 0f, null);
		visitor.AddComponent<MouseLook>().sensitivityY = 0f;
		visitor.AddComponent<CharacterMotor>();
		visitor.AddComponent<AudioSource>();
		GameObject camera = Place("Main Camera", 0f, 1.9f, 0f, visitor.transform);
		camera.AddComponent<Camera>().fieldOfView = fieldOfView;
		camera.AddComponent<MouseLook>().sensitivityX = 0f;
		NavigationFPCBehavior tour = visitor.AddComponent<NavigationFPCBehavior>();
		tour.informationType = place;
		tour.transformInfos = infos;
		tour.gameObjectLantern = new GameObject("Lantern");
		return visitor;
	}

	/// <summary>
	/// The gates of the gate map along z = -30, info points ahead of them at z = -24, the doors at
	/// z = -15, and the Buraq space far north.
	/// </summary>
	private static void OutDoorNavigationFPS()
	{
		GameObject visitor = FirstPerson(InformationType.OUTDOOR, -24f, 35f, TourArea);
		Transform gates = new GameObject("Gates").transform;
		string[] gateKeys = { "babAlmgarbh", "babAlslslh", "babAlmthrh", "babAlqtanyn", "babAl4dyd", "babAlnazr", "babAlgoanmh", "babAlmlkFysl", "bab4th", "babAlasbat" };
		for (int i = 0; i < gateKeys.Length; i++)
		{
			Place(gateKeys[i], -40f + 10f * i, 1f, -30f, gates);
		}
		Transform doors = new GameObject("Doors").transform;
		Trigger(doors, "qbh_alskhrh", 0f, -15f);
		Trigger(doors, "almsla_almroany", 10f, -15f);
		Trigger(doors, "mosla_alaqsa_alqdym", 20f, -15f);
		Trigger(doors, "aljam3_alqbly", -10f, -15f);
		Trigger(doors, "mosla_albraq", -20f, -15f);
		Trigger(doors, "4lqh_albraq", -20f, 40f);
		visitor.AddComponent<NavigationInfoManager>().ddd = new GameObject("BuraqInfo");
	}

	/// <summary>
	/// A building: the visitor stands at the origin, its exit door 6 behind, info points 6 ahead.
	/// </summary>
	private static Transform Building(InformationType place, string exitDoor)
	{
		FirstPerson(place, 6f, 50f, TourArea);
		Transform doors = new GameObject("Doors").transform;
		Trigger(doors, exitDoor, 0f, -6f);
		return doors;
	}

	private static void MarwanyNavigationFPS()
	{
		Building(InformationType.MARWANY, "almsla_almroany");
	}

	private static void OldNavigationFPS()
	{
		Building(InformationType.OLD, "mosla_alaqsa_alqdym");
	}

	private static void QublyNavigationFPS()
	{
		Building(InformationType.QBLY, "aljam3_alqbly");
	}

	/// <summary>
	/// The Dome, with the door of the cave beside the visitor and the cave itself apart.
	/// </summary>
	private static void QubaNavigationFPS()
	{
		Transform doors = Building(InformationType.QUBA, "qbh_alskhrh");
		Trigger(doors, "bab_mgarh_alaroa4", 3f, 0f);
		Trigger(doors, "mgarh_alaroa4", 30f, 30f);
	}

	private static void Path(string name, params float[] nodes)
	{
		iTweenPath path = new GameObject(name).AddComponent<iTweenPath>();
		path.pathName = name;
		for (int i = 0; i + 2 < nodes.Length; i += 3)
		{
			path.nodes.Add(new Vector3(nodes[i], nodes[i + 1], nodes[i + 2]));
		}
	}

	/// <summary>
	/// A collision object on the rig's way, its mesh hidden as the scene's are.
	/// </summary>
	private static void Obstacle(string name, float x, float y, float z)
	{
		GameObject gameObject = Place(name, x, y, z, null);
		gameObject.AddComponent<BoxCollider>();
		gameObject.AddComponent<Renderer>();
		if (name.StartsWith("theEnd"))
		{
			gameObject.AddComponent<invisibilty>();
		}
		else
		{
			gameObject.AddComponent<invis>();
		}
	}

	/// <summary>
	/// The automatic tour's rig: the first-person visitor, for its pause, play and back buttons,
	/// with the narration and the camera steering.
	/// </summary>
	private static collid Rig(InformationType place, Rect area, float x, float y, float z)
	{
		GameObject rig = FirstPerson(place, area.y, 50f, area);
		rig.transform.position = new Vector3(x, y, z);
		rig.AddComponent<moveWithAudio>();
		return rig.AddComponent<collid>();
	}

	/// <summary>
	/// Rounds 1, 4 and 5 start here, each on its own path.
	/// </summary>
	private static void OutDoorNavigation()
	{
		collid steering = Rig(InformationType.OUTDOOR, new Rect(-100f, -200f, 150f, 200f), -83.1f, 5.7f, -30.9f);
		steering.target1 = Place("Target1", -70f, 5.7f, -10f, null).transform;
		steering.target2 = Place("Target2", -40f, 5.7f, -45f, null).transform;
		steering.target3 = Place("Target3", -45f, 5.7f, -80f, null).transform;
		Path("firstAudio", -83.1f, 5.7f, -30.9f, -60f, 5.7f, -30.9f, -60f, 5.7f, -60f, -30f, 5.7f, -60f);
		Obstacle("col", -70f, 5.7f, -30.9f);
		Obstacle("colsls", -60f, 5.7f, -45f);
		Obstacle("col3", -45f, 5.7f, -60f);
		Obstacle("theEnd1", -30f, 5.7f, -60f);
		Path("oldNavPath", -33.55f, 2.54f, -134.1f, -33.55f, 2.54f, -150f, -34f, 2.54f, -160f);
		Path("FourthAudio1", 11.8f, 2.54f, -158.47f, 0f, 2.54f, -158.47f, -10f, 2.54f, -150f);
	}

	private static void MarwanyNavigation()
	{
		collid steering = Rig(InformationType.MARWANY, new Rect(0f, -220f, 150f, 70f), 36.36f, -5.85f, -168.19f);
		steering.looktoMarwani = new Vector3(50f, -5.85f, -175f);
		Path("StartPath", 36.36f, -5.85f, -168.19f, 36.36f, -5.85f, -180f);
		Path("MarwaniPath2", 36.36f, -5.85f, -180f, 100f, -5.85f, -180f);
		Path("Mhd3esaPath", 115.649f, -8.053f, -195.877f, 125f, -8.053f, -205f);
		Obstacle("col4Audio", 36.36f, -5.85f, -175f);
		Obstacle("SecondCol", 70f, -5.85f, -180f);
		Obstacle("theEnd4", 125f, -8.053f, -205f);
	}

	/// <summary>
	/// Round 5 ends its outdoor path here; the rig stays where it stands.
	/// </summary>
	private static void OldNavigation()
	{
		Rig(InformationType.OLD, new Rect(-60f, -200f, 60f, 80f), -34f, 2.54f, -160f);
	}

	/// <summary>
	/// Started by name; the seven legs end at theEnd5.
	/// </summary>
	private static void QubaNavigation()
	{
		Rig(InformationType.QUBA, new Rect(0f, -40f, 60f, 60f), 33.7f, 18.6f, -30f);
		Path("QubaPath1", 33.7f, 18.6f, -30f, 33.7f, 18.6f, -14f);
		Path("QubaPath2", 33.72824f, 18.64488f, -12.33317f, 33.7f, 18.6f, 0f);
		Path("QubaPath3", 26.21843f, 8.739676f, -1.839519f, 26.2f, 8.7f, -10f);
		Path("QubaPath4", 26.2f, 8.7f, -10f, 40f, 8.7f, -10f);
		Path("QubaPath5", 40f, 8.7f, -10f, 40f, 8.7f, 0f);
		Path("QubaPath6", 40f, 8.7f, 0f, 35f, 8.7f, 0f);
		Path("QubaPath7", 35f, 8.7f, 0f, 35f, 8.7f, 10f);
		Obstacle("1st", 33.7f, 18.6f, -22f);
		Obstacle("skhraCol", 33.7f, 18.6f, -6f);
		Obstacle("nqooshCol", 26.2f, 8.7f, -6f);
		Obstacle("theEnd5", 35f, 8.7f, 10f);
	}
}

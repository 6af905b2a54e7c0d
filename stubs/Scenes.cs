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
		{ "OutDoorNavigation", Empty },
		{ "MarwanyNavigation", Empty },
		{ "OldNavigation", Empty },
		{ "QubaNavigation", Empty },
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

	/// <summary>
	/// The map's Min and Max and the default door "center"; an "_infos" child for each info node of
	/// the place's data, 10 apart along z = infoZ; the visitor with its Main Camera.
	/// </summary>
	private static GameObject FirstPerson(InformationType place, float infoZ, float fieldOfView)
	{
		Place("Min", -60f, 0f, -60f, null);
		Place("Max", 60f, 0f, 60f, null);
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
		GameObject visitor = FirstPerson(InformationType.OUTDOOR, -24f, 35f);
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
		FirstPerson(place, 6f, 50f);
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
}

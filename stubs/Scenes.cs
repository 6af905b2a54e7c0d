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
		{ "PreNavigationAll", Empty },
		{ "PreNavigationAllAP", Empty },
		{ "PreNavigation", Empty },
		{ "OutDoorNavigationFPS", Empty },
		{ "MarwanyNavigationFPS", Empty },
		{ "QubaNavigationFPS", Empty },
		{ "QublyNavigationFPS", Empty },
		{ "OldNavigationFPS", Empty },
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
}

/*
 * Plays the About scene's credits in three timed stages using immediate-mode GUI. Start sizes
 * fonts and rectangles from the screen size and loads the about text and its title from Resources.
 * OnGUI then switches on intActivatedScreen. First it scrolls the about text upward until it
 * passes upAbout. Next it shows the QW picture for about five seconds, then the JB picture for
 * another five, and then starts loading MainMenu. The back button on each stage starts loading
 * MainMenu at once.
 */
using UnityEngine;

public class About : MonoBehaviour
{
	private const int SCREEN_MAIN = 0;
	private const int SCREEN_LOADING = 1;
	private const int SCREEN_CONF = 2;
	private const int SCREEN_HELP = 3;
	private const int CAMERA_FREE = 0;
	private const int CAMERA_NAVIGATION = 1;
	private const int SCREEN_ABOUT = 1;
	private const int SCREEN_ABOUTJB = 5;
	private const int SCREEN_ABOUTQW = 6;
	public GUIStyle guiStyleBackgroundAboutTitle;
	public GUIStyle guiStyleBackground2;
	public GUIStyle guiStyleBackground;
	public GUIStyle guiStyleBtnChoice;
	public GUIStyle guiStyleBackgroundAbout;
	public GUIStyle guiStyleBackgroundQW;
	public GUIStyle guiStyleBackgroundJB;
	private Rect rectBackground2;
	private Rect rectBackground;
	private Rect rectBtnBack;
	private Rect rectBackgroundAbout;
	private Rect rectBackgroundAboutJB;
	private Rect rectBackgroundAboutQW;
	private string stringBack;
	private string stringAbout;
	private string stringAboutTitle;
	/// <summary>
	/// OnGUI only handles SCREEN_ABOUT, SCREEN_ABOUTQW and SCREEN_ABOUTJB. Any other value, such as
	/// the 0 set after the last stage, draws nothing.
	/// </summary>
	private int intActivatedScreen;
	private int activatedScreene;
	/// <summary>
	/// Set in Start to five screen heights above the top edge. The scrolling text must reach this y
	/// before the sequence moves on.
	/// </summary>
	private int upAbout;
	/// <summary>
	/// Shared timer for the two picture stages, growing 40 units per second. It is reset to 0 when
	/// passing from QW to JB.
	/// </summary>
	private float timeCounter;
	public GUIStyle[] arrayGUIStylepnlLoadingMask;
	private GUIStyle guiStylePnlLoadingBG;
	private AsyncOperation asyncOperation;

	private void Start()
	{
		this.upAbout = Screen.height * -5;
		this.guiStyleBackgroundAboutTitle.fontSize = Mathf.RoundToInt(0.03f * Screen.height);
		this.guiStyleBackgroundAbout.fontSize = Mathf.RoundToInt(0.03f * Screen.height);
		this.guiStyleBtnChoice.fontSize = Mathf.RoundToInt(0.03f * Screen.height);
		Screen.showCursor = true;
		this.rectBackground = new Rect(0f, 0f, Screen.width, Screen.height);
		this.rectBackground2 = new Rect(0f, 0f, Screen.width, Screen.height);
		// The text starts at 80% of the screen height, so at first only its top shows below it.
		this.rectBackgroundAbout = new Rect(Screen.width * 0.15f, Screen.height * 0.8f, Screen.width * 0.7f, Screen.height * 0.7f);
		this.rectBackgroundAboutJB = new Rect(0f, 0f, Screen.width, Screen.height);
		this.rectBackgroundAboutQW = new Rect(0f, 0f, Screen.width, Screen.height);
		this.rectBtnBack = new Rect(Screen.width * 0.9f, Screen.height * 0.9f, Screen.width * 0.1f, Screen.height * 0.1f);
		this.stringBack = ArabicBidi.convertLine("عودة");
		this.activatedScreene = 1;
		this.intActivatedScreen = SCREEN_ABOUT;
		TextAsset textAsset = (TextAsset)Resources.Load("Data/About", typeof(TextAsset));
		this.stringAbout = ArabicBidi.convert(textAsset.text, 64);
		// The asset is released once its text has been converted into stringAbout.
		Resources.UnloadAsset(textAsset);
		textAsset = (TextAsset)Resources.Load("Data/About_title", typeof(TextAsset));
		this.stringAboutTitle = ArabicBidi.convert(textAsset.text, 64);
		Resources.UnloadAsset(textAsset);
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
		case SCREEN_ABOUT:
			// This is checked before the move, so the switch comes on the call after y passes
			// upAbout. On a 600-pixel screen y goes from 480 to -3000, which is 3480 pixels at 50
			// per second, about 70 seconds.
			if (this.rectBackgroundAbout.y <= this.upAbout)
			{
				this.intActivatedScreen = SCREEN_ABOUTQW;
			}
			this.rectBackgroundAbout.y -= Time.deltaTime * 50f;
			GUI.Label(this.rectBackground, string.Empty, this.guiStyleBackground);
			GUI.Label(this.rectBackgroundAbout, this.stringAbout, this.guiStyleBackgroundAbout);
			// Drawn after the text, so this layer lies on top of the scrolling label.
			GUI.Label(this.rectBackground2, string.Empty, this.guiStyleBackground2);
			if (GUI.Button(this.rectBtnBack, this.stringBack, this.guiStyleBtnChoice))
			{
				this.asyncOperation = Application.LoadLevelAsync("MainMenu");
			}
			break;
		case SCREEN_ABOUTJB:
			// 200 units at 40 per second takes 5 seconds. Setting the state to 0 afterwards
			// matches no case, so nothing more is drawn while MainMenu loads.
			if (this.timeCounter >= 200f)
			{
				this.asyncOperation = Application.LoadLevelAsync("MainMenu");
				this.intActivatedScreen = 0;
			}
			// Only Repaint events advance the timer, so it grows once per frame even though OnGUI
			// runs for several events.
			if (Event.current.type == EventType.Repaint)
			{
				this.timeCounter += Time.deltaTime * 40f;
			}
			GUI.Label(this.rectBackgroundAboutJB, string.Empty, this.guiStyleBackgroundJB);
			if (GUI.Button(this.rectBtnBack, this.stringBack, this.guiStyleBtnChoice))
			{
				this.asyncOperation = Application.LoadLevelAsync("MainMenu");
			}
			break;
		case SCREEN_ABOUTQW:
			// After 5 seconds the JB stage starts with the timer back at 0, so it gets its own
			// full 5 seconds.
			if (this.timeCounter >= 200f)
			{
				this.intActivatedScreen = SCREEN_ABOUTJB;
				this.timeCounter = 0f;
			}
			if (Event.current.type == EventType.Repaint)
			{
				this.timeCounter += Time.deltaTime * 40f;
			}
			GUI.Label(this.rectBackgroundAboutQW, string.Empty, this.guiStyleBackgroundQW);
			if (GUI.Button(this.rectBtnBack, this.stringBack, this.guiStyleBtnChoice))
			{
				this.asyncOperation = Application.LoadLevelAsync("MainMenu");
			}
			break;
		}
	}

	private void OnApplicationQuit()
	{
		// Removes the SPLASH key from PlayerPrefs when the application quits, so it is absent at
		// the next start.
		PlayerPrefs.DeleteKey("SPLASH");
	}
}

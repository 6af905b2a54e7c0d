/*
 * Runs the start menu through Unity's immediate-mode GUI. Start sizes every rectangle and font as
 * a fraction of the screen, prepares the labels and loading textures, and selects the splash
 * screen. OnGUI then draws whichever screen activatedScreene names and switches screens on button
 * clicks, while Update times the splash. activatedScreene is the state these methods share. The
 * "SPLASH" preference marks that the splash has played during this run, and OnApplicationQuit
 * deletes it so the next launch shows the splash again. When activated is false, OnGUI draws an
 * activation form instead, and a matching code is saved to PlayerPrefs.
 */
using System;
using UnityEngine;

public class MainMenueGUIManager : MonoBehaviour
{
    /// <summary>
    /// Click sound, played with PlayOneShot on this object's AudioSource by most buttons.
    /// </summary>
    public AudioClip bc;

    /// <summary>
    /// Every rectangle is set in Start from Screen.width and Screen.height, so none follows a later
    /// window resize.
    /// </summary>
    private Rect rectBtnAP;
    private Rect rectBtnAPVideo;
    private Rect rectBtnVideo;

    private Rect rectPnlBackground;
    private Rect rectBtnAbout;
    private Rect rectBtnHelp;

    private Rect rectBtnNavigation;
    private Rect rectBtnQuiz;
    private Rect rectBtnGames;
    private Rect rectBtnLibrary;
    private Rect rectBtnExit;

    private Rect rectPnlAbout;

    private Rect rectPnlInnerHelp;
    private Rect rectPnlOuterHelp;

    private Rect rectBtnBack;

    private Rect rectLblLoading;

    private Rect rectLblActivateHelp;

    private Rect rectLblActivateRequest;
    private Rect rectTFActivateRequest;

    private Rect rectLblActivateResponse;
    private Rect rectTFActivateResponse;

    private Rect rectBtnActivate;

    private Rect rectPnlActivate;

    private Rect rectActivateError;

    private Rect rectPnlHelpContainer;

    private Rect rectBtnNext;
    private Rect rectBtnPre;

    /// <summary>
    /// Styles are assigned in the inspector; Start overwrites fontSize on seven of them.
    /// </summary>
    public GUIStyle guiStylePnlAP;
    public GUIStyle guiStylePnlAPVideo;
    public GUIStyle guiStylePnlSplash;
    public GUIStyle guiStylePnlBackground;
    public GUIStyle guiStyleBtnOption;
    public GUIStyle guiStyleBtnChoice;
    public GUIStyle guiStylePnlAbout;
    public GUIStyle guiStylePnlHelp;
    public GUIStyle guiStyleBtnBack;
    public GUIStyle guiStyleLblLoading;
    public GUIStyle guiStyleTFActivate;
    public GUIStyle guiStyleBlackText;
    public GUIStyle guiStyleBtnClose;

    public GUIStyle guiStylePnlPC;

    /// <summary>
    /// Twelve full-screen help page styles, picked in SCREEN_HELP by helpPage values 1 to 12.
    /// </summary>
    public GUIStyle guiStylePnlHelp01;
    public GUIStyle guiStylePnlHelp02;
    public GUIStyle guiStylePnlHelp03;
    public GUIStyle guiStylePnlHelp04;
    public GUIStyle guiStylePnlHelp05;
    public GUIStyle guiStylePnlHelp06;
    public GUIStyle guiStylePnlHelp07;
    public GUIStyle guiStylePnlHelp08;
    public GUIStyle guiStylePnlHelp09;
    public GUIStyle guiStylePnlHelp10;
    public GUIStyle guiStylePnlHelp11;
    public GUIStyle guiStylePnlHelp12;

    /// <summary>
    /// Values for activatedScreene. Only the values with a case in OnGUI draw a screen; any other
    /// value leaves just the cursor image.
    /// </summary>
    private const int SCREEN_MAIN = 0;
    private const int SCREEN_ABOUT = 1;
    private const int SCREEN_HELP = 2;
    private const int SCREEN_SETTING = 3;
    private const int SCREEN_LOADIND = 4;
    private const int SCREEN_IOS_VER = 7;
    private const int SCREEN_VIDEO = 8;
    private const int SCREEN_SPLASH = 9;
    private const int SCREEN_AP_VIDEO = 10;
    private const int SCREEN_AP = 11;

    /// <summary>
    /// Set to SCREEN_SPLASH in Start, then changed by OnGUI buttons and by Update when the splash
    /// time runs out.
    /// </summary>
    private int activatedScreene;

    private Vector2 vector2ScrollPositioPnlHelp;

    /// <summary>
    /// Twenty progress frames: index 0 is drawn at the start of a load and 19 near its end.
    /// </summary>
    private GUIStyle[] arrayGUIStylepnlLoadingMask;
    private GUIStyle guiStylePnlLoadingBG;

    /// <summary>
    /// Scene load started by a menu button. SCREEN_LOADIND reads its progress, so it must be
    /// assigned before switching to that screen.
    /// </summary>
    private AsyncOperation asyncOperation;

    private string stringAP;
    private string stringAPVideo;
    private string stringVideo;
    private string stringNext;
    private string stringPre;
    private string stringAbout;
    private string stringHelp;
    private string stringNavigation;
    private string stringQuiz;
    private string stringGames;
    private string stringLibrary;
    private string stringHelpContent;
    private string stringExit;
    private string stringBack;
    private string stringLoading;
    private string stringLevel;

    private string stringActivateHelp;

    private string stringLblActivateRequest;
    private string stringTFActivateRequest;

    private string stringLblActivateResponse;
    private string stringTFActivateResponse;

    private string stringActivate;

    private string stringAcivateError;

    private string stringIosVer;

    /// <summary>
    /// Chooses between the activation form (false) and the menu screens (true) in OnGUI.
    /// </summary>
    private bool activated;

    private float curtime;
    /// <summary>
    /// Seconds that Update adds up while the splash flag is unset; reaching 2 ends the splash.
    /// </summary>
    private float splashTime;

    /// <summary>
    /// Current help page, kept within 1 to 12 by the next and previous buttons and reset to 1 by
    /// Back.
    /// </summary>
    private int helpPage = 1;

    /// <summary>
    /// Builds the code the activation form expects in its second field. It depends only on the
    /// graphics device ID and vendor ID, so a code matches only on a machine that reports the same
    /// pair. The result is the digits of a quadratic in the two IDs with three lowercase letters
    /// inserted.
    /// </summary>
    private string CalcActivationCode()
    {
        long result = 7 * SystemInfo.graphicsDeviceID * SystemInfo.graphicsDeviceID + 2 * SystemInfo.graphicsDeviceVendorID * SystemInfo.graphicsDeviceVendorID + 3 * (7 * SystemInfo.graphicsDeviceID - 2 * SystemInfo.graphicsDeviceVendorID);

        // Results below 100000000 get 100000000 added, e.g. 5000 becomes 100005000. This gives the
        // string enough characters for the inserts at offsets 1, 3 and 6.
        if (result / 100000000 < 1)
        {
            result += 100000000;
        }

        string resultString = result.ToString();

        // Each letter is an absolute ID combination modulo 25, added to 97, so only 'a' through
        // 'y' appear. Each offset counts the letters already inserted; e.g. digits 123456789 with
        // letters a, b, c give 1a2b34c56789.
        resultString = resultString.Insert(1, char.ConvertFromUtf32(Mathf.Abs(SystemInfo.graphicsDeviceID - SystemInfo.graphicsDeviceVendorID) % 25 + 97));
        resultString = resultString.Insert(3, char.ConvertFromUtf32(Mathf.Abs(SystemInfo.graphicsDeviceID + SystemInfo.graphicsDeviceVendorID) % 25 + 97));
        resultString = resultString.Insert(6, char.ConvertFromUtf32(Mathf.Abs(2 * SystemInfo.graphicsDeviceID + 3 * SystemInfo.graphicsDeviceVendorID) % 25 + 97));

        return (resultString);
    }

    public void Start()
    {
        // Restores normal game speed in case an earlier scene paused or scaled time.
        Time.timeScale = 1.0f;

        // The font size is 3% of the screen height; e.g. 1080 pixels gives 32.4, which rounds to
        // 32.
        int fontSize = Mathf.RoundToInt(0.03f * Screen.height);

        this.guiStylePnlAP.fontSize = fontSize;
        this.guiStylePnlAPVideo.fontSize = fontSize;
        this.guiStyleBtnChoice.fontSize = fontSize;
        this.guiStyleBlackText.fontSize = fontSize;
        this.guiStylePnlAbout.fontSize = fontSize;
        this.guiStylePnlHelp.fontSize = fontSize;
        this.guiStyleBtnOption.fontSize = fontSize;

        // The system cursor is hidden because OnGUI draws its own image at the mouse position at
        // the end of every pass.
        Screen.showCursor = false;

        this.rectPnlBackground = new Rect(0.0f, 0.0f, Screen.width, Screen.height);

        this.rectBtnAbout = new Rect(Screen.width * 0.8f, Screen.height * 0.72f, Screen.width * 0.1f, Screen.height * 0.08f);
        this.rectBtnHelp = new Rect(Screen.width * 0.66f, Screen.height * 0.83f, Screen.width * 0.1f, Screen.height * 0.08f);
        this.rectBtnExit = new Rect(Screen.width * 0.16f, Screen.height * 0.78f, Screen.width * 0.1f, Screen.height * 0.08f);

        this.rectPnlAbout = new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f);

        this.rectPnlInnerHelp = new Rect(Screen.width * 0.15f, Screen.height * 0.20f, Screen.width * 0.7f, Screen.height * 0.6f);
        this.rectPnlOuterHelp = new Rect(Screen.width * 0.15f, Screen.height * 0.20f, Screen.width * 0.68f, Screen.height * 2.2f);

        this.rectBtnBack = new Rect(Screen.width * 0.90f, Screen.height * 0.90f, Screen.width * 0.1f, Screen.height * 0.1f);

        this.rectLblLoading = new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.4f);

        this.rectPnlActivate = new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f);
        this.rectLblActivateHelp = new Rect(Screen.width * 0.225f, Screen.height * 0.225f, Screen.width * 0.55f, Screen.height * 0.2f);
        this.rectLblActivateRequest = new Rect(Screen.width * 0.65f, Screen.height * 0.425f, Screen.width * 0.1f, Screen.height * 0.1f);
        this.rectTFActivateRequest = new Rect(Screen.width * 0.4f, Screen.height * 0.425f, Screen.width * 0.2f, Screen.height * 0.1f);
        this.rectLblActivateResponse = new Rect(Screen.width * 0.65f, Screen.height * 0.55f, Screen.width * 0.1f, Screen.height * 0.1f);
        this.rectTFActivateResponse = new Rect(Screen.width * 0.4f, Screen.height * 0.55f, Screen.width * 0.2f, Screen.height * 0.1f);
        this.rectActivateError = new Rect(Screen.width * 0.225f, Screen.height * 0.55f, Screen.width * 0.125f, Screen.height * 0.1f);
        this.rectBtnActivate = new Rect(Screen.width * 0.40f, Screen.height * 0.675f, Screen.width * 0.2f, Screen.height * 0.1f);

        this.rectPnlHelpContainer = new Rect(Screen.width * 0.135f, Screen.height * 0.10f, Screen.width * 0.73f, Screen.height * 0.8f);
        this.rectBtnNext = new Rect(Screen.width * 0.10f, Screen.height * 0.85f, Screen.width * 0.15f, Screen.height * 0.1f);
        this.rectBtnPre = new Rect(Screen.width * 0.25f, Screen.height * 0.85f, Screen.width * 0.15f, Screen.height * 0.1f);

        // The menu choices share one x position and size and are stacked 0.09 screen heights
        // apart, from 0.43 to 0.88; the video button sits above them at 0.35.
        this.rectBtnNavigation = new Rect(Screen.width * (0.38f), Screen.height * (0.43f), Screen.width * 0.22f, Screen.height * 0.1f);
        this.rectBtnAP = new Rect(Screen.width * (0.38f), Screen.height * (0.52f), Screen.width * 0.22f, Screen.height * 0.1f);
        this.rectBtnQuiz = new Rect(Screen.width * (0.38f), Screen.height * (0.61f), Screen.width * 0.22f, Screen.height * 0.1f);
        this.rectBtnGames = new Rect(Screen.width * (0.38f), Screen.height * (0.70f), Screen.width * 0.22f, Screen.height * 0.1f);
        this.rectBtnLibrary = new Rect(Screen.width * (0.38f), Screen.height * (0.79f), Screen.width * 0.22f, Screen.height * 0.1f);
        this.rectBtnVideo = new Rect(Screen.width * (0.38f), Screen.height * (0.88f), Screen.width * 0.22f, Screen.height * 0.1f);
        this.rectBtnAPVideo = new Rect(Screen.width * (0.38f), Screen.height * (0.35f), Screen.width * 0.22f, Screen.height * 0.1f);

        // Labels are passed through ArabicBidi.convertLine once here instead of on every GUI pass.
        this.stringAP = ArabicBidi.convertLine("التجوال التلقائي");
        this.stringAPVideo = ArabicBidi.convertLine("فيديو");

        this.stringAbout = ArabicBidi.convertLine("حول");
        this.stringHelp = ArabicBidi.convertLine("مساعدة");

        this.stringNavigation = ArabicBidi.convertLine("جولة في الأقصى");
        this.stringQuiz = ArabicBidi.convertLine("اختبر معلوماتك");
        this.stringGames = ArabicBidi.convertLine("ألعاب تعليمية");
        this.stringLibrary = ArabicBidi.convertLine("المكتبة");
        this.stringExit = ArabicBidi.convertLine("خروج");
        this.stringBack = ArabicBidi.convertLine("عودة");
        this.stringIosVer = "Only PC...";
        this.stringLoading = "Loading...";

        this.stringActivateHelp = ArabicBidi.convertLine("لتفعيل البرنامج الرجاء زيارة الرابط التالي وادخال الرمز الأول");
        this.stringActivateHelp += "\nwww.product-portal.example/activate";

        this.stringLblActivateRequest = ArabicBidi.convertLine("الرمز الأول");
        // The first code shown to the user is the raw device ID and vendor ID joined by " - ".
        // These are the same two values CalcActivationCode uses.
        this.stringTFActivateRequest = SystemInfo.graphicsDeviceID + " - " + SystemInfo.graphicsDeviceVendorID;

        this.stringLblActivateResponse = ArabicBidi.convertLine("الرمز الثاني");
        this.stringTFActivateResponse = string.Empty;

        this.stringActivate = ArabicBidi.convertLine("تفعيل");

        this.stringAcivateError = string.Empty;

        this.stringNext = ArabicBidi.convertLine("الصفحة التالية");
        this.stringPre = ArabicBidi.convertLine("الصفحة السابقة");
        this.stringVideo = ArabicBidi.convertLine("فيديو تعريفي");

        // The help text is converted with a width argument of 64, then the asset is unloaded
        // because only the converted string is kept. If the asset is missing, Load returns null
        // and reading its text throws.
        TextAsset textAsset = (TextAsset)Resources.Load("Data/help", typeof(TextAsset));
        this.stringHelpContent = ArabicBidi.convert(textAsset.text, 64);
        Resources.UnloadAsset(textAsset);

        // The splash screen is first; OnGUI moves straight to the main screen if the splash flag
        // is already set.
        activatedScreene = SCREEN_SPLASH;

        guiStylePnlLoadingBG = new GUIStyle();
        guiStylePnlLoadingBG.normal.background = (Texture2D)Resources.Load("Textures/GUIs/pnlLoadingBG", typeof(Texture2D));

        // Loads pnlLoadingMask1 to pnlLoadingMask20 into indexes 0 to 19.
        arrayGUIStylepnlLoadingMask = new GUIStyle[20];
        for (int index = 0; index < 20; index++)
        {
            arrayGUIStylepnlLoadingMask[index] = new GUIStyle();
            arrayGUIStylepnlLoadingMask[index].normal.background = (Texture2D)Resources.Load("Textures/GUIs/pnlLoadingMask" + (index + 1), typeof(Texture2D));
        }

        this.activated = true;
    }

    /// <summary>
    /// Unity calls OnGUI several times per frame, once for layout, repaint and each input event. A
    /// GUI.Button returns true only in the event that reports its click, so screen switches happen
    /// in that pass.
    /// </summary>
    void OnGUI()
    {
        if (activated)
        {
            switch (activatedScreene)
            {
                case SCREEN_SPLASH:
                    // The value 10 is the marker Update writes after two seconds; until then the
                    // splash image covers the screen.
                    if(PlayerPrefs.GetFloat("SPLASH") != 10.0f)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlSplash);
                    }
                    else
                    {
                        activatedScreene = SCREEN_MAIN;
                    }
                    break;
                case SCREEN_MAIN:

                    GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlBackground);

                    if (GUI.Button(this.rectBtnAbout, this.stringAbout, this.guiStyleBtnOption))
                    {
                        // SCREEN_ABOUT has no case in this switch, so only the cursor is drawn
                        // while the About scene loads.
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("About");
                        activatedScreene = SCREEN_ABOUT;
                    }

                    if (GUI.Button(this.rectBtnHelp, this.stringHelp, this.guiStyleBtnOption))
                    {
                        // Entering help stops the menu audio; leaving it through Back starts the
                        // audio again with audio.Play.
                        audio.Stop();
                        activatedScreene = SCREEN_HELP;
                    }

                    if (GUI.Button(this.rectBtnNavigation, this.stringNavigation, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("PreNavigationAll");
                        // SCREEN_LOADIND draws the progress bar from asyncOperation.
                        activatedScreene = SCREEN_LOADIND;
                    }
                    if (GUI.Button(this.rectBtnQuiz, this.stringQuiz, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("Quize");
                        activatedScreene = SCREEN_LOADIND;
                    }
                    if (GUI.Button(this.rectBtnGames, this.stringGames, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("Games");
                        activatedScreene = SCREEN_LOADIND;
                    }
                    if (GUI.Button(this.rectBtnLibrary, this.stringLibrary, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("Library");
                        activatedScreene = SCREEN_LOADIND;
                    }
                    if (GUI.Button(this.rectBtnVideo, this.stringVideo, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("Video");
                        // SCREEN_VIDEO's case draws nothing, so the screen shows only the cursor
                        // while the Video scene loads.
                        activatedScreene = SCREEN_VIDEO;
                    }

                    if (GUI.Button(this.rectBtnAP, this.stringAP, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        asyncOperation = Application.LoadLevelAsync("PreNavigationAllAP");
                        // Staying on SCREEN_MAIN keeps the menu drawn while this scene loads in
                        // the background.
                        activatedScreene = SCREEN_MAIN;
                    }

                    if (GUI.Button(this.rectBtnExit, this.stringExit, this.guiStyleBtnOption))
                    {
                        audio.PlayOneShot(bc);
                        Application.Quit();
                    }

                    break;

                case SCREEN_IOS_VER:

                    GUI.Label(this.rectPnlBackground, this.stringIosVer, this.guiStylePnlBackground);

                    // A button with empty content just shows the panel style's image; clicking it
                    // does nothing.
                    if (GUI.Button(this.rectPnlAbout, string.Empty, this.guiStylePnlPC))
                    {
                        // Nothing
                    }

                    if (GUI.Button(this.rectBtnBack, this.stringBack, this.guiStyleBtnChoice))
                    {
                        audio.PlayOneShot(bc);
                        activatedScreene = SCREEN_MAIN;
                    }

                    break;

                case SCREEN_VIDEO:

                    break;

                case SCREEN_HELP:

                    // helpPage matches exactly one of these twelve checks, so exactly one page
                    // image is drawn.
                    if(helpPage == 1)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp01);
                    }

                    if(helpPage == 2)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp02);
                    }

                    if (helpPage == 3)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp03);
                    }

                    if (helpPage == 4)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp04);
                    }

                    if (helpPage == 5)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp05);
                    }

                    if (helpPage == 6)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp06);
                    }

                    if (helpPage == 7)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp07);
                    }

                    if (helpPage == 8)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp08);
                    }

                    if (helpPage == 9)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp09);
                    }

                    if (helpPage == 10)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp10);
                    }

                    if (helpPage == 11)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp11);
                    }

                    if (helpPage == 12)
                    {
                        GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlHelp12);
                    }

                    // Next is drawn only below page 12 and previous only above page 1, which keeps
                    // helpPage within 1 to 12.
                    if (helpPage < 12 && GUI.Button(this.rectBtnNext, this.stringNext, this.guiStyleBtnChoice))
                    {
                        helpPage++;
                    }

                    if (helpPage > 1 && GUI.Button(this.rectBtnPre, this.stringPre, this.guiStyleBtnChoice))
                    {
                        helpPage--;
                    }

                    if (GUI.Button(this.rectBtnBack, this.stringBack, this.guiStyleBtnChoice))
                    {
                        audio.Play();

                        helpPage = 1;

                        activatedScreene = SCREEN_MAIN;
                    }

                    break;

                case SCREEN_LOADIND:

                    GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlLoadingBG);
                    // Progress runs from 0 to 1, and times 20 it gives the frame index; the clamp
                    // turns a full 1.0 (20) into 19. E.g. progress 0.45 gives index 9, the tenth
                    // mask.
                    GUI.Label(this.rectPnlBackground, string.Empty, this.arrayGUIStylepnlLoadingMask[Mathf.Clamp((int)(asyncOperation.progress * 20), 0, 19)]);

                    break;
            }
        }
        else
        {
            // Activation form, drawn instead of the menu while activated is false.
            GUI.Label(this.rectPnlBackground, string.Empty, this.guiStylePnlBackground);

            GUI.Label(this.rectPnlActivate, string.Empty, this.guiStyleLblLoading);

            if (GUI.Button(this.rectLblActivateHelp, this.stringActivateHelp, this.guiStyleBlackText))
            {
                Application.OpenURL("www.product-portal.example/activate");
            }

            GUI.Label(this.rectLblActivateRequest, this.stringLblActivateRequest, this.guiStyleBlackText);
            // The field's return value is dropped, so typed edits vanish and it always shows the
            // device pair.
            GUI.TextField(this.rectTFActivateRequest, this.stringTFActivateRequest, this.guiStyleTFActivate);

            // The error text also goes through a TextField whose edits are dropped, so only code
            // can change it.
            GUI.TextField(this.rectActivateError, this.stringAcivateError, this.guiStyleBlackText);

            GUI.Label(this.rectLblActivateResponse, this.stringLblActivateResponse, this.guiStyleBlackText);
            // Assigning the return value back is what keeps the user's typing from one pass to the
            // next.
            this.stringTFActivateResponse = GUI.TextField(this.rectTFActivateResponse, this.stringTFActivateResponse, this.guiStyleTFActivate);

            if (GUI.Button(this.rectBtnActivate, this.stringActivate, this.guiStyleBtnChoice))
            {
                // An exact, case-sensitive comparison, so the code's letters must be typed in
                // lowercase.
                if(stringTFActivateResponse.Equals(CalcActivationCode()))
                {
                    activated = true;

                    // Saves the flag, both IDs and the accepted code. PlayerPrefs.Save writes them
                    // to disk now instead of waiting for quit.
                    PlayerPrefs.SetFloat("ACTIVATED", 1.0f);
                    PlayerPrefs.SetString("GRAPGICS_DEVICE_ID", SystemInfo.graphicsDeviceID.ToString());
                    PlayerPrefs.SetString("GRAPGICS_DEVICE_VENDOR_ID", SystemInfo.graphicsDeviceVendorID.ToString());
                    PlayerPrefs.SetString("ACTIVATION_CODE", stringTFActivateResponse);

                    PlayerPrefs.Save();
                }
                else
                {
                    // A wrong code puts the message in the error field and leaves the typed code
                    // in place to edit.
                    stringAcivateError = ArabicBidi.convertLine("رمز التفعيل خاطئ");
                }
            }
        }

        // Input.mousePosition starts at the bottom left while GUI coordinates start at the top
        // left, so y is flipped. E.g. a screen height of 1080 and a mouse y of 100 give a GUI y of
        // 980. Drawn last, so it sits on top of every screen.
        GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 50.0f, 50.0f), (Texture2D)Resources.Load("Textures/GUIs/mcFingerLarge"));
    }

    /// <summary>
    /// Once the flag equals 10 this does nothing. Otherwise it adds frame time, and at 2 seconds it
    /// sets the flag and moves to the main screen.
    /// </summary>
    public void Update()
    {
        if(PlayerPrefs.GetFloat("SPLASH") == 10.0f)
        {

        }
        else
        {
            splashTime += Time.deltaTime;

            if (splashTime >= 2.0f)
            {
                // The flag stays in PlayerPrefs, so reloading this scene later in the same run
                // skips the splash.
                PlayerPrefs.SetFloat("SPLASH", 10.0f);

                activatedScreene = SCREEN_MAIN;
            }
        }
    }

    void OnApplicationQuit()
    {
        // Deleting the key on quit makes the splash play again on the next launch.
        PlayerPrefs.DeleteKey("SPLASH");
    }
}

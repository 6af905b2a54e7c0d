/*
 * Turns a scene object into an information point that shows either a swinging lantern model or a
 * paged text panel. Initialize clones the model under this object, ShowInfo and HideInfo switch
 * between the model and the panel, and OnGUI draws the panel from an Information object. Layout,
 * styles and labels are static and built once for every lantern. Initialize must run before
 * ShowInfo or HideInfo.
 */
using UnityEngine;

public class InfoLantern : MonoBehaviour
{
    #region Attributes
    /// <summary>
    /// Shared by every lantern; ShowInfo reads these two flags to decide whether to open the panel
    /// and whether to play the sound.
    /// </summary>
    public static bool boolTextIsEnable = false;
    public static bool boolSoundIsEnable = false;
    public static string stringNextPage;
    public static string stringPrevPage;
    public static string stringVisitPrilanex;

    public static Rect rectLblInfoScreen;
    public static Rect rectLblTitle;
    public static Rect rectLblPage;
    public static Rect rectBtnNextPage;
    public static Rect rectBtnPrevPage;
    public static Rect rectBtnClose;

    public static GUIStyle guiStyleLblInfoScreen;
    public static GUIStyle guiStyleLblTitle;
    public static GUIStyle guiStyleBtnNextPrevPage;
    public static GUIStyle guiStyleBtnClose;

    /// <summary>
    /// The lantern whose ShowInfo ran most recently; the next ShowInfo call hides it first, so only
    /// one panel is open at a time.
    /// </summary>
    public static InfoLantern infoLanternLastShowed;

    public Information information;
    public GameObject gameObjectLantern;

    public bool boolShowInfo = false;

    public int intCurrentPageIndex;

    #endregion Attributes

    #region Static Methods
    /// <summary>
    /// Runs once, so every Rect uses the screen size at that moment. On a 1000 x 800 screen the
    /// panel is (200, 120, 700, 560). Inside it, relative to its corner, the title is (0, 0, 700,
    /// 84) and the page is (0, 84, 700, 336). The next and previous buttons sit at x 105 and x 350,
    /// at y 476, each 210 x 84.
    /// </summary>
    static InfoLantern()
    {
        rectLblInfoScreen = LayoutManager.getRectScreenRelated(0.2f, 0.15f, 0.7f, 0.7f);
        rectLblTitle = LayoutManager.getRectGroupRelated(0.00f, 0.00f, 1.00f, 0.15f, rectLblInfoScreen.width, rectLblInfoScreen.height);
        rectLblPage = LayoutManager.getRectGroupRelated(0.00f, 0.15f, 1.00f, 0.60f, rectLblInfoScreen.width, rectLblInfoScreen.height);
        rectBtnNextPage = LayoutManager.getRectGroupRelated(0.15f, 0.85f, 0.30f, 0.15f, rectLblInfoScreen.width, rectLblInfoScreen.height);
        rectBtnPrevPage = LayoutManager.getRectGroupRelated(0.50f, 0.85f, 0.30f, 0.15f, rectLblInfoScreen.width, rectLblInfoScreen.height);
        rectBtnClose = LayoutManager.getRectScreenRelated(0.17f, 0.12f, 0.10f, 0.10f);

        guiStyleLblInfoScreen = StyleManager.getGUIStylePnl("pnlInfo");
        guiStyleLblTitle = StyleManager.getGUIStyleLbl(string.Empty, new Color(0.90f, 0.85f, 0.70f, 1.00f), "AdobeArabic-Regular");
        guiStyleBtnNextPrevPage = StyleManager.getGUIStyleBtn(string.Empty, new Color(0.90f, 0.85f, 0.70f, 1.00f), string.Empty, new Color(0.20f, 0.313f, 0.12f, 1.00f), "AdobeArabic-Regular");
        guiStyleBtnClose = StyleManager.getGUIStyleBtn("btnClose", Color.black, "btnCloseHover", Color.black, string.Empty);

        stringNextPage = ArabicBidi.convertLine("الصفحة التالية");
        stringPrevPage = ArabicBidi.convertLine("الصفحة السابقة");
    }
    #endregion Static Methods

    #region Instance Methods
    /// <summary>
    /// The clone sits at this object's position, is tipped 270 degrees about x and is parented
    /// here; the trigger BoxCollider goes on this object, not on the clone.
    /// </summary>
    public void Initialize(GameObject gameObjectLantern, Information information)
    {
        boolShowInfo = false;
        this.gameObjectLantern = (GameObject)Object.Instantiate(gameObjectLantern, this.transform.position, Quaternion.identity);
        this.gameObjectLantern.transform.eulerAngles = new Vector3(270.00f, 0.00f, 0.00f);
        this.gameObjectLantern.transform.parent = this.transform;
        this.gameObjectLantern.AddComponent(typeof(PositionSwing));
        this.gameObjectLantern.AddComponent(typeof(OrientationSwing));
        this.gameObjectLantern.AddComponent(typeof(Light));
        this.gameObjectLantern.AddComponent(typeof(FadeInOut));

        BoxCollider boxCollider = (BoxCollider)this.gameObject.AddComponent(typeof(BoxCollider));
        boxCollider.size = new Vector3(0.05f, 0.05f, 0.05f);
        boxCollider.isTrigger = true;

        this.information = information;

        this.intCurrentPageIndex = 0;
    }
    #endregion Instance Methods

    #region MonoBehaviour
    public void OnGUI()
    {
        if (boolShowInfo && this.information != null)
        {
            GUI.BeginGroup(rectLblInfoScreen, string.Empty, guiStyleLblInfoScreen);
            GUI.Label(rectLblTitle, this.information.title, guiStyleLblTitle);
            // Assumes pages holds at least one entry, because index 0 is read here before any
            // count check.
            GUI.Label(rectLblPage, this.information.pages[this.intCurrentPageIndex], guiStyleLblTitle);
            // Each button appears only when a page exists on that side, so the index stays within
            // 0 to pages.Count - 1.
            if (this.intCurrentPageIndex > 0)
            {
                if (GUI.Button(rectBtnPrevPage, stringPrevPage, guiStyleBtnNextPrevPage) || (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.PageUp))
                {
                    this.intCurrentPageIndex--;
                }
            }
            if (this.intCurrentPageIndex < this.information.pages.Count - 1)
            {
                if (GUI.Button(rectBtnNextPage, stringNextPage, guiStyleBtnNextPrevPage) || (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.PageDown))
                {
                    this.intCurrentPageIndex++;
                }
            }

            GUI.EndGroup();
        }
    }
    #endregion MonoBehaviour

    #region Instance Methods
    /// <summary>
    /// The panel opens only if text is enabled, but the model is hidden either way; calling this on
    /// the lantern already shown first runs HideInfo on itself.
    /// </summary>
    public void ShowInfo()
    {
        if (infoLanternLastShowed != null) infoLanternLastShowed.HideInfo();
        if (boolTextIsEnable) boolShowInfo = true;
        if (boolSoundIsEnable) this.audio.PlayOneShot((AudioClip)Resources.Load("Sounds/BG3"));
        this.gameObjectLantern.SetActiveRecursively(false);
        infoLanternLastShowed = this;
    }

    public void HideInfo()
    {
        this.gameObjectLantern.SetActiveRecursively(true);
        this.audio.Stop();
        boolShowInfo = false;
    }
    #endregion Instance Methods
}

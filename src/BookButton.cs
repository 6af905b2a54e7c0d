/**********BOOK BUTTONS**********/
using UnityEngine;

/// <summary>
/// Pairs a Book with a screen rectangle and a GUI style whose textures come from the book title;
/// the static rectangles below are fixed positions, each named after a book.
/// </summary>
public class BookButton
{
	/// <summary>
	/// Its title selects every texture path and the tooltip text; the constructor dereferences it,
	/// so it cannot be null.
	/// </summary>
	public Book book;
	/// <summary>
	/// Stored as passed in; the constructor neither scales it nor checks it.
	/// </summary>
	public Rect rect;
	/// <summary>
	/// Carries no visible text, only the book title as its tooltip, so the button shows only the
	/// style backgrounds.
	/// </summary>
	public GUIContent content;
	/// <summary>
	/// A separate style for each button, with only the normal and hover backgrounds set; every
	/// other setting keeps the GUIStyle defaults.
	/// </summary>
	public GUIStyle style;
	
	//for the tool-tips
	public Texture2D tooltip;
	
	
	/// <summary>
	/// For a title T, the paths loaded are Textures/GUIs/btnT, Textures/GUIs/btnTHover and
	/// Textures/GUIs/ttT; the title is used exactly as given, so it must match the asset names
	/// character for character.
	/// </summary>
	public BookButton (Book book, Rect rect)
	{
		this.book = book;
		this.rect = rect;
		content = new GUIContent (string.Empty, book.title);
		style = new GUIStyle ();
		// Resources.Load returns null when no asset has that path, which leaves that state without
		// a background instead of throwing.
		style.normal.background = (Texture2D)Resources.Load ("Textures/GUIs/btn" + book.title, typeof(Texture2D));
		style.hover.background = (Texture2D)Resources.Load ("Textures/GUIs/btn" + book.title + "Hover", typeof(Texture2D));
		tooltip = (Texture2D)Resources.Load ("Textures/GUIs/tt" + book.title, typeof(Texture2D));
	}
	
	/// <summary>
	/// Each rectangle is x, y, width and height as fractions of the screen. On a 1920 x 1080 screen
	/// this one sits at 153.6, 97.2 with a size of 192 x 108. These are static fields, computed
	/// once when the class is first used, so a later change of resolution does not move them.
	/// </summary>
	public static Rect salahAddinBookRect = new Rect (Screen.width * 0.08f, Screen.height * 0.09f, Screen.width * 0.1f, Screen.height * 0.1f);
	public static Rect warningScreamBookRect = new Rect (Screen.width * 0.2f, Screen.height * 0.08f, Screen.width * 0.11f, Screen.height * 0.04f);
	public static Rect remaindersBookRect = new Rect (Screen.width * 0.2f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.height * 0.08f);
	public static Rect aqsaLandmarksBookRect = new Rect (Screen.width * 0.105f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.12f);
	public static Rect aqsaLikesKabaBookRect = new Rect (Screen.width * 0.192f, Screen.height * 0.245f, Screen.width * 0.115f, Screen.height * 0.06f);
	public static Rect infosAndNumbersBookRect = new Rect (Screen.width * 0.185f, Screen.height * 0.305f, Screen.width * 0.11f, Screen.height * 0.05f);
	public static Rect beforeDestroyingBookRect = new Rect (Screen.width * 0.185f, Screen.height * 0.41f, Screen.width * 0.09f, Screen.height * 0.12f);
	public static Rect firstQublaBookRect = new Rect (Screen.width * 0.057f, Screen.height * 0.539f, Screen.width * 0.17f, Screen.height * 0.075f);
	public static Rect aqsaIslamicCategoryBookRect = new Rect (Screen.width * 0.015f, Screen.height * 0.64f, Screen.width * 0.23f, Screen.height * 0.085f);
	public static Rect inWallHandBookRect = new Rect (Screen.width * 0.027f, Screen.height * 0.7f, Screen.width * 0.22f, Screen.height * 0.085f);
	public static Rect qudsBenefitsBookRect = new Rect (Screen.width * 0.012f, Screen.height * 0.75f, Screen.width * 0.24f, Screen.height * 0.085f);
	public static Rect ahadithIsraaAndMerajBookRect = new Rect (Screen.width * 0.012f, Screen.height * 0.8f, Screen.width * 0.24f, Screen.height * 0.085f);
	public static Rect behindMariamStepsBookRect = new Rect (Screen.width * 0.45f, Screen.height * 0.1f, Screen.width * 0.12f, Screen.height * 0.07f);
	public static Rect aqsaTearsBookRect = new Rect (Screen.width * 0.45f, Screen.height * 0.138f, Screen.width * 0.12f, Screen.height * 0.05f);
	public static Rect alphabeticsBookRect = new Rect (Screen.width * 0.448f, Screen.height * 0.165f, Screen.width * 0.12f, Screen.height * 0.05f);
	public static Rect violationsAndDangerousesBookRect = new Rect (Screen.width * 0.448f, Screen.height * 0.195f, Screen.width * 0.12f, Screen.height * 0.05f);
	public static Rect amiabilityGettingBookRect = new Rect (Screen.width * 0.57f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.height * 0.1f);
	/// <summary>
	/// A narrow, tall rectangle: on a 1920 x 1080 screen it is 67.2 wide and 172.8 high.
	/// </summary>
	public static Rect realPromiseBookRect = new Rect (Screen.width * 0.44f, Screen.height * 0.25f, Screen.width * 0.035f, Screen.height * 0.16f);
	public static Rect greatAmiabilityBookRect = new Rect (Screen.width * 0.49f, Screen.height * 0.27f, Screen.width * 0.12f, Screen.height * 0.14f);
	public static Rect ourQudsBookRect = new Rect (Screen.width * 0.58f, Screen.height * 0.27f, Screen.width * 0.1f, Screen.height * 0.14f);
	public static Rect qudsHomeBookRect = new Rect (Screen.width * 0.56f, Screen.height * 0.42f, Screen.width * 0.08f, Screen.height * 0.125f);
	public static Rect aqsaTruthesBookRect = new Rect (Screen.width * 0.44f, Screen.height * 0.573f, Screen.width * 0.1f, Screen.height * 0.045f);
	public static Rect qudsFutureBookRect = new Rect (Screen.width * 0.44f, Screen.height * 0.616f, Screen.width * 0.11f, Screen.height * 0.045f);
	public static Rect aqsaHistoryBookRect = new Rect (Screen.width * 0.69f, Screen.height * 0.305f, Screen.width * 0.1f, Screen.height * 0.05f);
	public static Rect fortyAhadithBookRect = new Rect (Screen.width * 0.69f, Screen.height * 0.37f, Screen.width * 0.1f, Screen.height * 0.04f);
	public static Rect greatGloryBookRect = new Rect (Screen.width * 0.69f, Screen.height * 0.44f, Screen.width * 0.1f, Screen.height * 0.04f);
	public static Rect buildingWayBookRect = new Rect (Screen.width * 0.69f, Screen.height * 0.48f, Screen.width * 0.1f, Screen.height * 0.04f);
	public static Rect freedomTrendBookRect = new Rect (Screen.width * 0.82f, Screen.height * 0.163f, Screen.width * 0.11f, Screen.height * 0.15f);
	public static Rect qudsBookRect = new Rect (Screen.width * 0.816f, Screen.height * 0.43f, Screen.width * 0.1f, Screen.height * 0.045f);
	public static Rect buraqWallBookRect = new Rect (Screen.width * 0.816f, Screen.height * 0.47f, Screen.width * 0.1f, Screen.height * 0.045f);
	public static Rect judgementAndScienceCentersBookRect = new Rect (Screen.width * 0.7155f, Screen.height * 0.555f, Screen.width * 0.16f, Screen.height * 0.05f);
	public static Rect aqsaVisitingBenefitsBookRect = new Rect (Screen.width * 0.73f, Screen.height * 0.6f, Screen.width * 0.16f, Screen.height * 0.05f);
	public static Rect toAqsaBookRect = new Rect (Screen.width * 0.74f, Screen.height * 0.645f, Screen.width * 0.15f, Screen.height * 0.05f);
	public static Rect everyMoslimIssueBookRect = new Rect (Screen.width * 0.732f, Screen.height * 0.678f, Screen.width * 0.17f, Screen.height * 0.057f);
	public static Rect oldTownLandmarksBookRect = new Rect (Screen.width * 0.72f, Screen.height * 0.726f, Screen.width * 0.16f, Screen.height * 0.05f);
	public static Rect qudsHomeHistoryBookRect = new Rect (Screen.width * 0.7f, Screen.height * 0.81f, Screen.width * 0.21f, Screen.height * 0.1f);
	public static Rect pathToJerusalemBookRect = new Rect (Screen.width * 0.465f, Screen.height * 0.7f, Screen.width * 0.16f, Screen.height * 0.06f);
	public static Rect arba3onMakdasiaBookRect = new Rect (Screen.width * 0.06f, Screen.height * 0.425f, Screen.width * 0.12f, Screen.height * 0.1f);
	public static Rect almadkhalIlaDirasatAlmasjidAlaqsaBookRect = new Rect (Screen.width * 0.015f, Screen.height * 0.59f, Screen.width * 0.23f, Screen.height * 0.075f);
	
}//class BookButton

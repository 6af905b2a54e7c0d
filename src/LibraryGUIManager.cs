/*
 * Drives a Unity immediate-mode library screen with four views: a shelf of book buttons, a reader
 * that shows one decrypted page image at a time, a notice for books whose folder is missing, and a
 * loading view while the main menu scene loads. Start builds the buttons, screen-relative
 * rectangles, strings, sounds and loading textures once, and it must run before OnGUI uses them.
 * OnGUI then draws whichever view activatedScreen names and switches views in response to clicks.
 * Each page is read from the book's pages path plus its number and ".aqsa", DES-decrypted, and
 * decoded into the texture of currentPageGUIStyle.
 */
using UnityEngine;


using System.Security.Cryptography;

using System.IO;

using System.Text;

public class LibraryGUIManager : MonoBehaviour
{
	/// <summary>
	/// Values held in activatedScreen; OnGUI switches on them to pick what to draw each pass.
	/// </summary>
	private const int SCREEN_MAIN 					= 0;
	private const int SCREEN_BOOK 					= 1;
	private const int SCREEN_BOOK_NOT_AVAILABLE 	= 2;
	private const int SCREEN_LOADING 				= 3;
	
	
	public GUIStyle backgroundGUIStyle;
	public GUIStyle choiceBtnGUIStyle;
	public GUIStyle currentBookGUIStyle;
	public GUIStyle bookBackgroundGUIStyle;
	public GUIStyle rightArrowGUIStyle;
	public GUIStyle leftArrowGUIStyle;
	public GUIStyle upArrowGUIStyle;
	public GUIStyle downArrowGUIStyle;
	public GUIStyle closeBookGUIStyle;
	public GUIStyle currentPageGUIStyle;
	public GUIStyle currentPageNumberGUIStyle;
	public GUIStyle guiStylePnlBookNotAvailable;
	public GUIStyle guiLblbrowse;
	public GUIStyle guiStyleMCFingerSmall;
	public GUIStyle guiStyleMCFingerLarg;
	public GUIStyle guiStyleMCText;
	public GUIStyle guiStyleYellowText;
	public GUIStyle guiStyleLink;
	
	
	/// <summary>
	/// Index into bookButtons. It is set when a book is clicked and also whenever the mouse hovers
	/// a book, so the reader always uses the last book touched.
	/// </summary>
	private int			currentBookIndex;
	/// <summary>
	/// One-based page number, kept between 1 and the book's pagesCount by the arrow checks in the
	/// reader.
	/// </summary>
	private int			currentPageNumber;
	private int			activatedScreen;
	/// <summary>
	/// When true, OnGUI draws a small finger cursor at the mouse. Only the shelf view updates it,
	/// so the other views keep the last value set there.
	/// </summary>
	private bool		boolViewCursor;
	
	private string		browseBook;
	private string		back;
	private string		lastTooltip;
	
	private string		stringBookNotAvailable;
	private string		stringBookNotAvailableLink;
	
	private Rect		backgroundRect;
	private Rect		currentBookRect;
	private Rect		browsLblRect;
	private Rect		backRect;
	private Rect		rightArrowRect;
	private Rect		leftArrowRect;
	private Rect		upArrowRect;
	private Rect		downArrowRect;
	private Rect		closeBookRect;
	private Rect		closeNonAvailableRect;
	private Rect		currentPageNumberRect;
	private Rect		totalPagesCountRect;
	private Rect		currentPageOutRect;
	private Rect		currentPageInRect;
	private Rect		rectPnlBookNotAvailable;
	private Rect		rectMCImage;
	private Rect		rectMCText;
	private Rect		rectLblBookNotAvailable;
	private Rect		rectBookNotAvailableLink;
	
	private AudioClip 	openBook;
	private AudioClip 	openPage;
	private AudioClip	bc;
	
	/// <summary>
	/// The same array serves as both DES key and IV for every page decrypt.
	/// </summary>
	private byte[] bytes											= Encoding.ASCII.GetBytes("CHANGEME");
	private DESCryptoServiceProvider cryptoProviderOther			= new DESCryptoServiceProvider();
	
	/// <summary>
	/// Twenty loading frames. Slot i holds texture pnlLoadingMask(i+1).
	/// </summary>
	private GUIStyle[] arrayGUIStylepnlLoadingMask;
	private GUIStyle	guiStylePnlLoadingBG;
	private AsyncOperation		asyncOperation;
	/// <summary>
	/// Scroll offset of the page view. It persists across books and pages because nothing resets
	/// it.
	/// </summary>
	Vector2 scrollPos;
	
	/// <summary>
	/// Indexed by the Book index constants, not by button order. A slot with no assignment stays
	/// null, and OnGUI skips null slots.
	/// </summary>
	private BookButton[] bookButtons;
		
	void Start()
	{
		// Font size tracks screen height. For example, a 1080-pixel screen gives 0.03 × 1080 =
		// 32.4, which rounds to 32.
		guiStyleYellowText.fontSize = Mathf.RoundToInt(0.03f * Screen.height);
		
		// The system cursor is hidden because OnGUI draws its own finger image at the mouse
		// position.
		Screen.showCursor = false;

		// Loading Books
		Book[] books = Book.getAllBooks();
		
		// Each slot below pairs a book with its fixed shelf rectangle. Adding a book needs both a
		// Book index and a matching rectangle here.
		bookButtons = new BookButton[books.Length];

		bookButtons[Book.qudsHomeHistory] = new BookButton(books[Book.qudsHomeHistory]	, BookButton.qudsHomeHistoryBookRect);
		bookButtons[Book.salahAddin] = new BookButton(books[Book.salahAddin]	, BookButton.salahAddinBookRect);
		bookButtons[Book.warningScream] = new BookButton(books[Book.warningScream]	, BookButton.warningScreamBookRect);
		bookButtons[Book.remainders] = new BookButton(books[Book.remainders]	, BookButton.remaindersBookRect);
		bookButtons[Book.aqsaLandmarks] = new BookButton(books[Book.aqsaLandmarks]	, BookButton.aqsaLandmarksBookRect);
		bookButtons[Book.infosAndNumbers] = new BookButton(books[Book.infosAndNumbers]	, BookButton.infosAndNumbersBookRect);
		bookButtons[Book.beforeDestroying] = new BookButton(books[Book.beforeDestroying]	, BookButton.beforeDestroyingBookRect);
		bookButtons[Book.firstQublaGuide] = new BookButton(books[Book.firstQublaGuide]	, BookButton.firstQublaBookRect);
		bookButtons[Book.aqsaIslamiccategory] = new BookButton(books[Book.aqsaIslamiccategory]	, BookButton.aqsaIslamicCategoryBookRect);
		bookButtons[Book.inWallHand] = new BookButton(books[Book.inWallHand]	, BookButton.inWallHandBookRect);
		bookButtons[Book.qudsBenefits] = new BookButton(books[Book.qudsBenefits]	, BookButton.qudsBenefitsBookRect);
		bookButtons[Book.ahadithIsraaAndMeraj] = new BookButton(books[Book.ahadithIsraaAndMeraj]	, BookButton.ahadithIsraaAndMerajBookRect);
		bookButtons[Book.behindMariamSteps] = new BookButton(books[Book.behindMariamSteps]	, BookButton.behindMariamStepsBookRect);
		bookButtons[Book.aqsaTears] = new BookButton(books[Book.aqsaTears]	, BookButton.aqsaTearsBookRect);
		bookButtons[Book.alphabetics] = new BookButton(books[Book.alphabetics]	, BookButton.alphabeticsBookRect);
		bookButtons[Book.violationsAndDangerouses] = new BookButton(books[Book.violationsAndDangerouses]	, BookButton.violationsAndDangerousesBookRect);
		bookButtons[Book.amiabilityGetting] = new BookButton(books[Book.amiabilityGetting]	, BookButton.amiabilityGettingBookRect);
		bookButtons[Book.realPromise] = new BookButton(books[Book.realPromise]	, BookButton.realPromiseBookRect);
		bookButtons[Book.greatAmiability] = new BookButton(books[Book.greatAmiability]	, BookButton.greatAmiabilityBookRect);
		bookButtons[Book.ourQuds] = new BookButton(books[Book.ourQuds]	, BookButton.ourQudsBookRect);
		bookButtons[Book.qudsHome] = new BookButton(books[Book.qudsHome]	, BookButton.qudsHomeBookRect);
		bookButtons[Book.aqsaTruthes] = new BookButton(books[Book.aqsaTruthes]	, BookButton.aqsaTruthesBookRect);
		bookButtons[Book.qudsFuture] = new BookButton(books[Book.qudsFuture]	, BookButton.qudsFutureBookRect);
		bookButtons[Book.pathToJerusalem] = new BookButton(books[Book.pathToJerusalem]	, BookButton.pathToJerusalemBookRect);
		bookButtons[Book.aqsaHistory] = new BookButton(books[Book.aqsaHistory]	, BookButton.aqsaHistoryBookRect);
		bookButtons[Book.fortyAhadith] = new BookButton(books[Book.fortyAhadith]	, BookButton.fortyAhadithBookRect);
		bookButtons[Book.greatGlory] = new BookButton(books[Book.greatGlory]	, BookButton.greatGloryBookRect);
		bookButtons[Book.buildingWay] = new BookButton(books[Book.buildingWay]	, BookButton.buildingWayBookRect);
		bookButtons[Book.freedomTrend] = new BookButton(books[Book.freedomTrend]	, BookButton.freedomTrendBookRect);
		bookButtons[Book.quds] = new BookButton(books[Book.quds]	, BookButton.qudsBookRect);
		bookButtons[Book.buraqWall] = new BookButton(books[Book.buraqWall]	, BookButton.buraqWallBookRect);
		bookButtons[Book.judgementAndScienceCenters] = new BookButton(books[Book.judgementAndScienceCenters]	, BookButton.judgementAndScienceCentersBookRect);
		bookButtons[Book.aqsaVisitingBenefits] = new BookButton(books[Book.aqsaVisitingBenefits]	, BookButton.aqsaVisitingBenefitsBookRect);
		bookButtons[Book.toAqsa] = new BookButton(books[Book.toAqsa]	, BookButton.toAqsaBookRect);
		bookButtons[Book.everyMoslimIssue] = new BookButton(books[Book.everyMoslimIssue]	, BookButton.everyMoslimIssueBookRect);
		bookButtons[Book.oldTownLandmarks] = new BookButton(books[Book.oldTownLandmarks]	, BookButton.oldTownLandmarksBookRect);
		bookButtons[Book.arba3onMakdasia] = new BookButton(books[Book.arba3onMakdasia]	, BookButton.arba3onMakdasiaBookRect);
		bookButtons[Book.almadkhalIlaDirasatAlmasjidAlaqsa] = new BookButton(books[Book.almadkhalIlaDirasatAlmasjidAlaqsa]	, BookButton.almadkhalIlaDirasatAlmasjidAlaqsaBookRect);

		// Start with a default preview and selection so the preview style has a texture before any
		// hover.
		currentBookGUIStyle.normal.background	= bookButtons[Book.salahAddin].tooltip;
		currentBookIndex						= Book.salahAddin;
		
		
		// All rectangles are fractions of the screen size taken at startup, so a later resolution
		// change is not followed. On 1920×1080, backRect is at (1728, 972) with a size of 192×108.
		backgroundRect					= new Rect(0, 0, Screen.width, Screen.height);
		rectMCText						= new Rect(0, 0, Screen.width*0.12f, Screen.height*0.025f);
		rectMCImage						= new Rect(0, 0, Screen.width*0.05f, Screen.width*0.05f);
		currentBookRect					= new Rect(0, 0, Screen.width*0.2f, Screen.height*0.4f);
		backRect						= new Rect(Screen.width*0.9f, Screen.height*0.9f, Screen.width*0.1f, Screen.height*0.1f);
		closeBookRect					= new Rect(Screen.width*0.05f, Screen.height*0.05f, Screen.width*0.06f, Screen.height*0.08f);
		closeNonAvailableRect			= new Rect(Screen.width*0.18f, Screen.height*0.18f, Screen.width*0.06f, Screen.height*0.08f);
		currentPageOutRect				= new Rect(Screen.width*0.08f, Screen.height*0.11f, Screen.width*0.84f, Screen.height*0.658f);
		// The inner rect is twice the screen height, so the page image is stretched to that height
		// and the outer 65.8%-high view scrolls over it.
		currentPageInRect				= new Rect(Screen.width*0.08f, Screen.height*0.11f, Screen.width*0.82f, Screen.height*2);
 		// The reader controls sit in one row at 80% height, from left to right: up, left, page
 		// counter, right and down.
 		upArrowRect						= new Rect(Screen.width*0.35f, Screen.height*0.8f, Screen.width*0.04f, Screen.height*0.065f);
		leftArrowRect					= new Rect(Screen.width*0.39f, Screen.height*0.8f, Screen.width*0.04f, Screen.height*0.068f);
		currentPageNumberRect			= new Rect(Screen.width*0.43f, Screen.height*0.8f, Screen.width*0.12f, Screen.height*0.068f);
		rightArrowRect					= new Rect(Screen.width*0.55f, Screen.height*0.8f, Screen.width*0.04f, Screen.height*0.068f);
		downArrowRect					= new Rect(Screen.width*0.59f, Screen.height*0.8f, Screen.width*0.04f, Screen.height*0.068f);
		rectPnlBookNotAvailable			= new Rect(Screen.width*0.2f, Screen.height*0.2f, Screen.width*0.6f, Screen.height*0.6f);
		rectLblBookNotAvailable			= new Rect(Screen.width*0.3f, Screen.height*0.3f, Screen.width*0.4f, Screen.height*0.15f);
		rectBookNotAvailableLink		= new Rect(Screen.width*0.3f, Screen.height*0.45f, Screen.width*0.4f, Screen.height*0.15f);

		// Arabic text is passed through ArabicBidi before it is drawn, because the label itself
		// does no right-to-left shaping.
		browseBook						= ArabicBidi.convertLine("للقراءة انقر على الكتاب...");
		stringBookNotAvailable			= ArabicBidi.convert("الكتاب غير متوفر حاليا, بإمكانك تحميل الكتاب من الرابط" ,64);
		stringBookNotAvailableLink		= "http://www.library3d.example";
		back							= ArabicBidi.convertLine("عودة");
		
		// Sounds load from the Resources folder. A missing clip gives null, which PlayOneShot
		// would then receive.
		openBook = (AudioClip) Resources.Load("Sounds/OpenBook",typeof(AudioClip));
		openPage = (AudioClip) Resources.Load("Sounds/OpenPage",typeof(AudioClip));
		bc = (AudioClip) Resources.Load("Sounds/BC1",typeof(AudioClip));
		
		
		
		// Loading Mask
		guiStylePnlLoadingBG								= new GUIStyle();
		guiStylePnlLoadingBG.normal.background				= (Texture2D) Resources.Load("Textures/GUIs/pnlLoadingBG", typeof(Texture2D));
		arrayGUIStylepnlLoadingMask							= new GUIStyle[20];

		// Frames are named 1 to 20 on disk but stored in slots 0 to 19.
		for (int i = 0; i < 20; i++)
		{
			arrayGUIStylepnlLoadingMask[i]					= new GUIStyle();
			arrayGUIStylepnlLoadingMask[i].normal.background= (Texture2D) Resources.Load("Textures/GUIs/pnlLoadingMask" + (i+1) +"", typeof(Texture2D));
		}
		
		activatedScreen = SCREEN_MAIN;
	}
	
	/// <summary>
	/// Unity calls OnGUI several times per frame, once for each layout, repaint and input event.
	/// Buttons return true only on the event that completes a click, so every state change below
	/// happens at most once per click.
	/// </summary>
	void OnGUI()
	{
		switch(activatedScreen)
		{
			case SCREEN_MAIN:
				
				
				// Background
				GUI.Label(backgroundRect, string.Empty, backgroundGUIStyle);
				
				// Book Buttons
				for(int i = 0; i < bookButtons.Length; i++)
				{
					// The null check covers unfilled slots. The && also means a click on a null
					// slot is never read.
					if(bookButtons[i] != null && GUI.Button(bookButtons[i].rect, bookButtons[i].content, bookButtons[i].style))
					{
						currentBookIndex = i;
						Debug.Log(bookButtons[currentBookIndex].book.getDirectoryPath());
						// Whether the book's folder exists decides between opening the reader and
						// showing the not-available notice.
						if(System.IO.Directory.Exists(bookButtons[currentBookIndex].book.getDirectoryPath()))
						{
							audio.PlayOneShot(openBook);
							// Opening a book always starts at page 1.
							currentPageNumber = 1;
							WWW stream = new WWW(bookButtons[currentBookIndex].book.getPagesPath() + (currentPageNumber).ToString() + ".aqsa");
							Debug.Log(bookButtons[currentBookIndex].book.getPagesPath() + (currentPageNumber).ToString() + ".aqsa");
							// The loop waits until the WWW request reports full progress, so
							// stream.bytes is complete before decryption.
							while(stream.progress<1){}
							MemoryStream ms = new MemoryStream();
							// Decryption writes through the CryptoStream into ms, so the plaintext
							// builds up in the memory stream.
							CryptoStream cs	= new CryptoStream(ms, cryptoProviderOther.CreateDecryptor(bytes, bytes), CryptoStreamMode.Write);
							cs.Write(stream.bytes, 0, stream.bytes.Length);
							// FlushFinalBlock processes the last block and removes its padding.
							// Without it, ms would lack the final bytes and the image would not
							// decode.
							cs.FlushFinalBlock();
							// The 100×100 size is only a placeholder, because LoadImage resizes
							// the texture to the decoded image's own dimensions.
							currentPageGUIStyle.normal.background = new Texture2D(100, 100);
							currentPageGUIStyle.normal.background.LoadImage(ms.ToArray());
							activatedScreen = SCREEN_BOOK;
						}
						else
						{
							audio.PlayOneShot(bc);
							activatedScreen = SCREEN_BOOK_NOT_AVAILABLE;
						}	
					}
				}
				
				// Reset on every pass. The hover branch below clears it so the large finger and
				// hint replace the plain cursor.
				boolViewCursor = true;
				// GUI.tooltip is filled in by the buttons drawn above, so the preview is handled
				// only in the Repaint pass, after they have run.
				if(Event.current.type == EventType.Repaint)									
				{
					for (int i = 0; i < bookButtons.Length; i++)
					{
						// A hovered book is found by comparing the current tooltip with each
						// book's title.
						if(bookButtons[i] != null && GUI.tooltip.Equals(bookButtons[i].book.title))
						{
							currentBookGUIStyle.normal.background = bookButtons[i].tooltip;
							
							// The preview goes to the right of the button if it fits, otherwise to
							// its left. With a 1000-pixel width the preview is 200 wide, so a
							// button at x=700, width 100, gives 700+100+200=1000, which is not
							// under 1000, and the preview is placed at 700−200=500.
							if(bookButtons[i].rect.x + bookButtons[i].rect.width + currentBookRect.width < Screen.width) 	
									currentBookRect.x = bookButtons[i].rect.x + bookButtons[i].rect.width; 
							else 	currentBookRect.x = bookButtons[i].rect.x - currentBookRect.width;
							
							// The preview is top-aligned with the button unless it would run past
							// the bottom edge, in which case it is pinned to the bottom of the
							// screen.
							if(bookButtons[i].rect.y + currentBookRect.height 	< Screen.height) 	currentBookRect.y = bookButtons[i].rect.y; 
							else 	currentBookRect.y = Screen.height - currentBookRect.height;
							
							currentBookIndex = i;
							
							// Input.mousePosition counts y from the bottom, while GUI counts it
							// from the top, hence the flip.
							rectMCImage.x = Input.mousePosition.x;
							rectMCImage.y = Screen.height - Input.mousePosition.y;
							
							// The hint text is centered horizontally on the finger and placed just
							// below the finger image.
							rectMCText.x = rectMCImage.x - rectMCText.width/2;
							rectMCText.y = Screen.height - Input.mousePosition.y + rectMCImage.height;
							
							boolViewCursor = false;
							GUI.Label(currentBookRect, string.Empty, currentBookGUIStyle);
							GUI.Label(rectMCImage, string.Empty, guiStyleMCFingerLarg);
							GUI.Label(rectMCText, browseBook, guiStyleMCText);
						}
					}
				}
				
				// Back Action
				if(GUI.Button(backRect, back, choiceBtnGUIStyle)) {
					audio.PlayOneShot(bc);
					// The scene loads in the background. The loading view reads
					// asyncOperation.progress, so it must be assigned before the view switches.
					asyncOperation = Application.LoadLevelAsync("MainMenu");
					activatedScreen = SCREEN_LOADING;
				}
				
				break;
			// The reader draws the shelf background, the page frame, the scrollable page and the
			// controls.
			case SCREEN_BOOK:
				
				//Background
				GUI.Label(backgroundRect, string.Empty, backgroundGUIStyle);
	
				// Book Page Background
				GUI.Label(backgroundRect, string.Empty, bookBackgroundGUIStyle);
				
				// Book Page
				scrollPos = GUI.BeginScrollView(currentPageOutRect, scrollPos, currentPageInRect);
				// Drawn inside the scroll view, so it moves with scrollPos.
				GUI.Label(currentPageInRect, string.Empty, currentPageGUIStyle);
				GUI.EndScrollView();
				
				// Close
				if(GUI.Button(closeBookRect, string.Empty, closeBookGUIStyle))
				{
					audio.PlayOneShot(bc);
					activatedScreen	= SCREEN_MAIN;
				}
	
				// Right Arrow Action
				if(GUI.Button(rightArrowRect, string.Empty, rightArrowGUIStyle) && currentPageNumber < bookButtons[currentBookIndex].book.pagesCount)
				{
					audio.PlayOneShot(openPage);
					currentPageNumber++;
					// Same fetch, decrypt and decode steps as opening a book, applied to the new
					// page number.
					WWW stream = new WWW(bookButtons[currentBookIndex].book.getPagesPath() + (currentPageNumber).ToString() + ".aqsa");
					while(stream.progress<1){}
					MemoryStream ms = new MemoryStream();
					CryptoStream cs	= new CryptoStream(ms, cryptoProviderOther.CreateDecryptor(bytes, bytes), CryptoStreamMode.Write);
					cs.Write(stream.bytes, 0, stream.bytes.Length);
					cs.FlushFinalBlock();
					currentPageGUIStyle.normal.background = new Texture2D(100, 100);
					currentPageGUIStyle.normal.background.LoadImage(ms.ToArray());
				}
				
				// Left Arrow Action
				if(GUI.Button(leftArrowRect, string.Empty, leftArrowGUIStyle) && currentPageNumber > 1)
				{
					audio.PlayOneShot(openPage);
					currentPageNumber--;
					WWW stream = new WWW(bookButtons[currentBookIndex].book.getPagesPath() + (currentPageNumber).ToString() + ".aqsa");
					while(stream.progress<1){}
					MemoryStream ms = new MemoryStream();
					CryptoStream cs	= new CryptoStream(ms, cryptoProviderOther.CreateDecryptor(bytes, bytes), CryptoStreamMode.Write);
					cs.Write(stream.bytes, 0, stream.bytes.Length);
					cs.FlushFinalBlock();
					currentPageGUIStyle.normal.background = new Texture2D(100, 100);
					currentPageGUIStyle.normal.background.LoadImage(ms.ToArray());
				}
				
				// RepeatButton returns true on each GUI event while it is held, so the view
				// scrolls by one pixel per event, not per frame. The scroll view clamps the offset
				// to its range when it is drawn.
				if(GUI.RepeatButton(upArrowRect, string.Empty, upArrowGUIStyle))
				{
					scrollPos.y--;
				}
				
				if(GUI.RepeatButton(downArrowRect, string.Empty, downArrowGUIStyle))
				{
					scrollPos.y++;
				}
			
				// Current page index
				GUI.TextField(currentPageNumberRect, currentPageNumber.ToString() + " / " + bookButtons[currentBookIndex].book.pagesCount.ToString(), currentPageNumberGUIStyle);
			
				break;
			// Shown when the book's folder is missing. It offers a link button and a close button.
			case SCREEN_BOOK_NOT_AVAILABLE:
				GUI.Label(backgroundRect, string.Empty, backgroundGUIStyle);
				GUI.Label(rectPnlBookNotAvailable, string.Empty, guiStylePnlBookNotAvailable);
				GUI.Label(rectLblBookNotAvailable, stringBookNotAvailable, guiStyleYellowText);
				// The button's caption is the link itself, and clicking it opens that address in
				// the system browser.
				if(GUI.Button(rectBookNotAvailableLink, stringBookNotAvailableLink, guiStyleLink))
					Application.OpenURL(stringBookNotAvailableLink);
				// Closing returns to the shelf without changing the current book.
				if(GUI.Button(closeNonAvailableRect,string.Empty, closeBookGUIStyle))
						activatedScreen = SCREEN_MAIN;
				break;
			case SCREEN_LOADING:
				GUI.Label(backgroundRect, string.Empty, guiStylePnlLoadingBG);
				// Progress is mapped to one of the 20 frames. For example, 0.5 gives 10
				// (pnlLoadingMask11), and 1.0 gives 20, which is clamped to 19.
				GUI.Label(backgroundRect, string.Empty, arrayGUIStylepnlLoadingMask[Mathf.Clamp((int) (asyncOperation.progress*20), 0 , 19)]);
				break;
		}
		
		// Drawn last so the cursor sits above every other control.
		if(boolViewCursor)
			GUI.Label(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, Screen.width*0.04f, Screen.width*0.04f), string.Empty, guiStyleMCFingerLarg);
	}
	
	/// <summary>
	/// Deleting this key on quit means its stored value does not carry over to the next launch.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.DeleteKey("SPLASH");
	}
}

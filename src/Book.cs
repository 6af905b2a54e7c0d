/*
 * Holds a fixed catalog of 39 books, each with an id, a title and a page count, built once in the
 * static constructor. Each entry's id equals its index in the array. The public static ints hold
 * those same indices by name, so books[Book.quds] is the entry titled Quds. The instance methods
 * build a Resources path and file-system paths from the title, so every path depends on the title
 * spelled exactly as listed here.
 */
using System.IO;

public class Book
{
	public int id;
	public string title;
	public int pagesCount;
	/// <summary>
	/// getAllBooks returns this array itself, not a copy, so any write to it changes the catalog
	/// for every caller.
	/// </summary>
	private static Book[] books;
	/// <summary>
	/// Not assigned in the static constructor, so it keeps the default 0, which is the index of
	/// QudsHomeHistory.
	/// </summary>
	public static int qudsHomeHistory;
	public static int salahAddin;
	public static int warningScream;
	public static int remainders;
	public static int aqsaLandmarks;
	public static int aqsaLikesKaba;
	public static int infosAndNumbers;
	public static int arba3onMakdasia;
	public static int beforeDestroying;
	public static int firstQublaGuide;
	public static int almadkhalIlaDirasatAlmasjidAlaqsa;
	public static int aqsaIslamiccategory;
	public static int inWallHand;
	public static int qudsBenefits;
	public static int ahadithIsraaAndMeraj;
	public static int behindMariamSteps;
	public static int aqsaTears;
	public static int violationsAndDangerouses;
	public static int alphabetics;
	public static int amiabilityGetting;
	public static int realPromise;
	public static int greatAmiability;
	public static int ourQuds;
	public static int qudsHome;
	public static int aqsaTruthes;
	public static int qudsFuture;
	public static int pathToJerusalem;
	public static int aqsaHistory;
	public static int fortyAhadith;
	public static int greatGlory;
	public static int buildingWay;
	public static int freedomTrend;
	public static int quds;
	public static int buraqWall;
	public static int judgementAndScienceCenters;
	public static int aqsaVisitingBenefits;
	public static int toAqsa;
	public static int everyMoslimIssue;
	public static int oldTownLandmarks;

	public Book(int id, string title, int pagesCount)
	{
		this.id = id;
		this.title = title;
		this.pagesCount = pagesCount;
	}

	static Book()
	{
		// Each value here must equal the id and array position of the book it names in the list
		// below.
		salahAddin = 1;
		warningScream = 2;
		remainders = 3;
		aqsaLandmarks = 4;
		aqsaLikesKaba = 5;
		infosAndNumbers = 6;
		arba3onMakdasia = 7;
		beforeDestroying = 8;
		firstQublaGuide = 9;
		almadkhalIlaDirasatAlmasjidAlaqsa = 10;
		aqsaIslamiccategory = 11;
		inWallHand = 12;
		qudsBenefits = 13;
		ahadithIsraaAndMeraj = 14;
		behindMariamSteps = 15;
		aqsaTears = 16;
		violationsAndDangerouses = 17;
		alphabetics = 18;
		amiabilityGetting = 19;
		realPromise = 20;
		greatAmiability = 21;
		ourQuds = 22;
		qudsHome = 23;
		aqsaTruthes = 24;
		qudsFuture = 25;
		pathToJerusalem = 26;
		aqsaHistory = 27;
		fortyAhadith = 28;
		greatGlory = 29;
		buildingWay = 30;
		freedomTrend = 31;
		quds = 32;
		buraqWall = 33;
		judgementAndScienceCenters = 34;
		aqsaVisitingBenefits = 35;
		toAqsa = 36;
		everyMoslimIssue = 37;
		oldTownLandmarks = 38;
		// Entries are listed in id order. A new book must be appended with the next id, and any
		// matching index field set to that id.
		books = new []{
			new Book(0, "QudsHomeHistory", 13),
			new Book(1, "SalahAddin", 405),
			new Book(2, "WarningScream", 0),
			new Book(3, "Remainders", 69),
			new Book(4, "AqsaLandmarks", 34),
			new Book(5, "AqsaLikesKaba", 0),
			new Book(6, "InfosAndNumbers", 36),
			new Book(7, "Arba3onMakdasia", 12),
			new Book(8, "BeforeDestroying", 125),
			new Book(9, "FirstQublaGuide", 129),
			new Book(10, "AlmadkhalIlaDirasatAlmasjidAlaqsa", 146),
			new Book(11, "AqsaIslamiccategory", 28),
			new Book(12, "InWallHand", 58),
			new Book(13, "QudsBenefits", 132),
			new Book(14, "AhadithIsraaAndMeraj", 61),
			new Book(15, "BehindMariamSteps", 25),
			new Book(16, "AqsaTears", 167),
			new Book(17, "ViolationsAndDangerouses", 43),
			new Book(18, "Alphabetics", 124),
			new Book(19, "AmiabilityGetting", 187),
			new Book(20, "RealPromise", 56),
			new Book(21, "GreatAmiability", 367),
			new Book(22, "OurQuds", 84),
			new Book(23, "QudsHome", 108),
			new Book(24, "AqsaTruthes", 47),
			new Book(25, "QudsFuture", 105),
			new Book(26, "PathToJerusalem", 247),
			new Book(27, "AqsaHistory", 134),
			new Book(28, "FortyAhadith", 35),
			new Book(29, "GreatGlory", 196),
			new Book(30, "BuildingWay", 120),
			new Book(31, "FreedomTrend", 59),
			new Book(32, "Quds", 162),
			new Book(33, "BuraqWall", 42),
			new Book(34, "JudgementAndScienceCenters", 452),
			new Book(35, "AqsaVisitingBenefits", 44),
			new Book(36, "ToAqsa", 91),
			new Book(37, "EveryMoslimIssue", 55),
			new Book(38, "OldTownLandmarks", 32)
		};
	}

	public static Book[] getAllBooks()
	{
		return books;
	}

	public string getTooltipPath()
	{
		// A Resources path, so it has no file extension. For Quds it is Textures/GUIs/ttQuds.
		return "Textures/GUIs/tt" + title;
	}

	public string getPagesPath()
	{
		return "file://" + Path.GetFullPath(".") + "\\Books\\" + title + "\\";
	}

	public string getDirectoryPath()
	{
		return Path.GetFullPath(".") + "\\Books\\" + title;
	}
}

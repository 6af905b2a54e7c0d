/*
 * Covers four things: the developer screen that turns two typed numbers into an activation code,
 * the export that writes a book's pages as .aqsa files, the library that opens and pages through
 * them, and the book table. Text fields are read from the printed screen with their quotes.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class LibraryTests
{
	private static string Field(string screen, int control)
	{
		foreach (string line in screen.Split('\n'))
		{
			// The space after the number keeps control 1 from matching #12.
			if (line.StartsWith("#" + control + " TextField "))
			{
				return line.Substring(line.IndexOf('"'));
			}
		}
		// Null when the screen has no such field.
		return null;
	}

	private static List<string> Activate(string first, string second)
	{
		// Fields 1 and 3 take the numbers and control 4 makes the code, so block 5 holds the
		// result in field 5.
		return Player.Run("TestMainCamera", "click 1", "type " + first, "click 3", "type " + second, "click 4");
	}

	[Fact]
	public void DeveloperScreenMakesTheActivationCode()
	{
		Assert.Equal("\"1h0r00o01280\"", Field(Activate("12", "5")[5], 5));
	}

	[Fact]
	public void ActivationCodeFollowsTheFormulaAndAnEmptyFieldFailsAsParseDoes()
	{
		// 7 x 5000² + 2 x 1² + 3 x (7 x 5000 - 2 x 1) is over nine digits already, so it is not lifted.
		Assert.Equal("\"1y7b51d04996\"", Field(Activate("5000", "1")[5], 5));
		// With the second field empty, pressing 4 prints a FormatException in its block, and the
		// later show finds field 5 still empty.
		List<string> screens = Player.Run("TestMainCamera", "click 1", "type 3", "click 4", "show");
		Assert.Contains("exception: System.FormatException", screens[3]);
		Assert.Equal("\"\"", Field(screens[4], 5));
	}

	[Fact]
	public void EncryptedPagesOpenAndTurnInTheLibrary()
	{
		string directory = Player.NewDirectory();
		string pages = Path.Combine(directory, "G:/Telnotia/Aqsa/Assets/Resources/Textures/Books/ViolationsAndDangerouses");
		string reader = Path.Combine(directory, "G:/Telnotia/AqsaPC");
		Directory.CreateDirectory(pages);
		Directory.CreateDirectory(Path.Combine(reader, "Books/ViolationsAndDangerouses"));
		string blank = Path.Combine(Path.GetDirectoryName(typeof(ArabicBidi).Assembly.Location), "Resources/Textures/GUIs/pnlSplash.png");
		// The export reads pages 1 to 43 as PNGs from this folder, and each page is a copy of the
		// splash image.
		for (int page = 1; page <= 43; page++)
		{
			File.Copy(blank, Path.Combine(pages, page + ".png"));
		}
		Player.RunIn(directory, "TestMainCamera", "click 6");
		Assert.True(File.Exists(Path.Combine(reader, "Books/ViolationsAndDangerouses/43.aqsa")));
		// A differing second byte shows the page was transformed, not copied.
		Assert.NotEqual(File.ReadAllBytes(blank)[1], File.ReadAllBytes(Path.Combine(reader, "Books/ViolationsAndDangerouses/1.aqsa"))[1]);
		// The page and its padding, to whole 8-byte DES blocks, and nothing after them.
		Assert.Equal((new FileInfo(blank).Length / 8 + 1) * 8, new FileInfo(Path.Combine(reader, "Books/ViolationsAndDangerouses/1.aqsa")).Length);

		// The second run works in the reader folder: point 17 shows the book's tip, click 17 opens
		// it, 4 turns forward, and 5 twice turns back but stays at page 1, so blocks 7 and 8 both
		// read 1 / 43.
		List<string> screens = Player.RunIn(reader, "", "wait 2.5", "click 6", "wait 0.5", "point 17", "click 17", "click 4", "click 5", "click 5", "click 7", "click 3");
		Assert.Contains("tex=ttViolationsAndDangerouses", screens[4]);
		Assert.Contains("\"" + ArabicBidi.convertLine("للقراءة انقر على الكتاب...") + "\"", screens[4]);
		// The decrypted page is a 4x4 PNG, shown with the page counter.
		Assert.Contains("#2 Label 102,79,1050,1440 \"\" tex=4x4", screens[5]);
		Assert.Equal("\"1 / 43\"", Field(screens[5], 8));
		Assert.Equal("\"2 / 43\"", Field(screens[6], 8));
		Assert.Equal("\"1 / 43\"", Field(screens[8], 8));
		Assert.Contains("#2 Label 102,78,", screens[9]);
		Assert.Contains("tip=ViolationsAndDangerouses", screens[10]);
	}

	[Fact]
	public void BookWithNoFolderShowsTheNotAvailablePanel()
	{
		// In a fresh folder no book has its files: click 3 shows the not-available panel, a second
		// 3 opens a link, 4 shows the Remainders tip, and 39 returns to the main menu.
		List<string> screens = Player.Run("", "wait 2.5", "click 6", "wait 0.5", "click 3", "click 3", "click 4", "click 39", "wait 0.5");
		Assert.Contains("tex=pnlBookNotAvailable", screens[4]);
		Assert.Contains("url: http://www.library3d.example", screens[5]);
		Assert.Contains("tip=Remainders", screens[6]);
		Assert.Contains("load: MainMenu", screens[8]);
	}

	[Fact]
	public void BookIdsEqualTheirPositions()
	{
		Book[] books = Book.getAllBooks();
		Assert.Equal(39, books.Length);
		// Each id equals its index, so constants such as violationsAndDangerouses index the array
		// directly.
		for (int i = 0; i < books.Length; i++)
		{
			Assert.Equal(i, books[i].id);
		}
		Assert.Equal("ViolationsAndDangerouses", books[Book.violationsAndDangerouses].title);
	}
}

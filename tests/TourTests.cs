/*
 * Drives the manual tour: menus that load places and rounds, the gate map, walking with held keys
 * past an information point into a building and out, the stored settings, and what Escape does.
 * The last test reads the information table directly. Markers print the map pixel position, so a
 * move in z shows in the marker's second number.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class TourTests
{
	[Fact]
	public void MenusLoadTheirPlacesAndRounds()
	{
		string[] places = { "PreNavigation", "MarwanyNavigationFPS", "QubaNavigationFPS", "QublyNavigationFPS", "OldNavigationFPS" };
		for (int i = 0; i < places.Length; i++)
		{
			// Buttons 1 to 5 load the places in this array's order; block 2 follows the 0.1 s
			// wait.
			Assert.Contains("load: " + places[i], Player.Run("PreNavigationAll", "click " + (i + 1), "wait 0.1")[2]);
		}
		Assert.Contains("load: MainMenu", Player.Run("PreNavigationAll", "click 6", "wait 0.5")[2]);
		string directory = Player.NewDirectory();
		Assert.Contains("load: OutDoorNavigation\n", Player.RunIn(directory, "PreNavigationAllAP", "click 2", "wait 0.1")[2]);
		// Preferences are stored as name, type and value separated by tabs, and choosing round 4
		// writes the round as a string.
		Assert.Contains("ROUND\tstring\t4", File.ReadAllText(Path.Combine(directory, "PlayerPrefs.txt")));
	}

	[Fact]
	public void GateChosenOnTheMapStartsTheOutdoorTourThere()
	{
		List<string> screens = Player.Run("", "wait 2.5", "click 3", "wait 0.5", "click 1", "wait 0.5", "point 5", "click 5", "wait 0.5");
		Assert.Contains("load: PreNavigation", screens[5]);
		// Pointing at gate button 5 shows its name label before the click loads the outdoors.
		Assert.Contains("Label 681,318,192,72 \"" + ArabicBidi.convertLine("باب الحديد") + "\"", screens[6]);
		Assert.Contains("load: OutDoorNavigationFPS", screens[8]);
		// The gate babAl4dyd stands at x 0, z -30 of the map's -60..60.
		Assert.Contains("Label 160,121,13,7", Player.Marker(screens[8]));
	}

	[Fact]
	public void WalkReadsAnInfoPointEntersTheDomeAndComesBackOutAtItsDoor()
	{
		// One PageDown turns one page, on the frame after it too.
		List<string> screens = Player.Run("PreNavigation", "click 5", "wait 0.5", "hold W 1.8", "press PageDown", "wait 0.02", "hold W 3", "press Return",
			"wait 0.5", "hold S 1.8", "press Escape", "wait 0.5");
		// Block 3, after the 1.8 s walk, shows the information title and first page; block 5,
		// after PageDown and one frame, shows the next page.
		Assert.Contains("\"" + ArabicBidi.convertLine("قبة السلسلة") + "\"", screens[3]);
		Assert.Contains(ArabicBidi.convertLine("تقع قبة السلسلة شرقي قبة الصخرة، وهي من أقدم قباب المسجد الأقصى."), screens[3]);
		Assert.Contains(ArabicBidi.convertLine("تقوم القبة على أعمدة من الرخام في حلقتين، ولا جدران لها."), screens[5]);
		// Walking on hides the information panel and offers Enter for the building.
		Assert.DoesNotContain("tex=pnlInfo", screens[6]);
		Assert.Contains("\" Enter " + ArabicBidi.convertLine("لدخول المبنى اضغط") + "\"", screens[6]);
		Assert.Contains("load: QubaNavigationFPS", screens[8]);
		Assert.Contains("\"  Esc  " + ArabicBidi.convertLine("للخروج من هذا الباب اضغط") + "\"", screens[9]);
		// From the gate at x 0, z -30 to the door at x 0, z -15, the marker goes from 121 to 100:
		// 15 units of z are 21 pixels, or 1.4 a unit, with x 0 at 160 both times.
		Assert.Contains("load: OutDoorNavigationFPS", screens[11]);
		// Out at the Dome's door, x 0, z -15.
		Assert.Contains("Label 160,100,13,7", Player.Marker(screens[11]));
	}

	[Fact]
	public void SettingsAreStoredAndReadAtTheNextStart()
	{
		string directory = Player.NewDirectory();
		// Afterwards the file holds -1 for map and text view and 0 for camera mode and volume.
		List<string> screens = Player.RunIn(directory, "MarwanyNavigationFPS", "click 2", "click 3", "click 5", "click 7", "click 11", "click 12");
		Assert.Contains("#3 Button 742,230,51,43 \"\" tex=lblUnchecked", screens[2]);
		Assert.Contains("sound: stop none", screens[5]);
		Assert.DoesNotContain("tex=pnlInfo", screens[6]);
		string preferences = File.ReadAllText(Path.Combine(directory, "PlayerPrefs.txt"));
		foreach (string setting in new[] { "CONF_MAP_VIEW\tint\t-1", "CONF_TEXT_VIEW\tint\t-1", "CONF_CAMERA_MODE\tint\t0", "CONF_SOUND_VOLUME\tint\t0" })
		{
			Assert.Contains(setting, preferences);
		}
		// The next start reads them: there is no marker on the first screen, and the settings
		// panel opened by click 0 shows the stored checks.
		screens = Player.RunIn(directory, "MarwanyNavigationFPS", "click 0");
		Assert.Null(Player.Marker(screens[0]));
		Assert.Contains("#3 Button 742,230,51,43 \"\" tex=lblUnchecked", screens[1]);
		Assert.Contains("#7 Button 742,360,51,43 \"\" tex=lblChecked", screens[1]);
		Assert.Contains("#11 Button 742,490,51,43 \"\" tex=lblUnchecked", screens[1]);
	}

	[Fact]
	public void EscapeReturnsInPlaceLeavesTheOutdoorsOrLeavesTheBuildingByItsEntrance()
	{
		// From the gate babAlmthrh, the Buraq prayer place is ahead; its visit moves the visitor to
		// the Buraq space, and Escape brings it back before it leaves the outdoors.
		List<string> screens = Player.Run("PreNavigation", "click 3", "wait 0.5", "hold W 5", "press Return", "wait 0.2", "press Escape", "press Escape", "wait 0.5");
		// Return at the prayer place logs the entry and moves the marker to 105,24; the first
		// Escape returns it to 105,100, and the second loads the menu.
		Assert.Contains("Label 105,24,13,7", Player.Marker(screens[5]));
		Assert.Contains("log: Enter : ", screens[5]);
		Assert.Contains("Label 105,100,13,7", Player.Marker(screens[6]));
		Assert.Contains("load: PreNavigation", screens[8]);

		// Escape again while the outdoors loads starts no second load: the loading mask goes on.
		screens = Player.Run("PreNavigation", "click 6", "wait 0.5", "hold W 5", "press Return", "wait 0.5", "hold W 1", "press Escape", "press Escape", "wait 0.5");
		Assert.Contains("load: MarwanyNavigationFPS", screens[5]);
		Assert.Contains("tex=pnlLoadingMask3", screens[8]);
		Assert.Contains("load: OutDoorNavigationFPS", screens[9]);
		// The visitor comes out by the entrance at y 100, which is z -15 as at the Dome's door,
		// here at x pixel 188.
		Assert.Contains("Label 188,100,13,7", Player.Marker(screens[9]));
	}

	[Fact]
	public void InformationIsFoundByNodeForEachPlace()
	{
		foreach (InformationType place in new[] { InformationType.OUTDOOR, InformationType.MARWANY, InformationType.OLD, InformationType.QBLY, InformationType.QUBA })
		{
			List<Information> information = Information.getInformation(place);
			Assert.Equal(2, information.Count);
			// Every place has two entries with two pages each, except qbh_alslslh with three; the
			// lookup returns the entry's position, and a node from another place gives -1.
			Assert.All(information, info => Assert.Equal(info.node == "qbh_alslslh" ? 3 : 2, info.pages.Count));
			Assert.Equal(1, Information.getInformationIndexByNode(information, information[1].node));
		}
		Assert.Equal(-1, Information.getInformationIndexByNode(Information.getInformation(InformationType.OUTDOOR), "almsla_almroany"));
	}
}

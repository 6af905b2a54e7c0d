using System.Collections.Generic;
using Xunit;

public class AboutTests
{
	[Fact]
	public void TextScrollsUpThenTwoPicturesThenTheMainMenu()
	{
		List<string> screens = Player.Run("", "wait 2.5", "click 1", "wait 0.5", "wait 40", "wait 44", "wait 5", "wait 5.2");
		Assert.Contains("load: About", screens[3]);
		Assert.Contains("#1 Label 192,561,896,504 \"" + ArabicBidi.convertLine("برنامج تعليمي عن المسجد الأقصى المبارك."), screens[3]);
		Assert.Contains("#1 Label 192,-1439,896,504", screens[4]);
		Assert.Contains("tex=pnlAboutQW", screens[5]);
		Assert.Contains("tex=pnlAboutJB", screens[6]);
		Assert.Contains("load: MainMenu", screens[7]);
	}

	[Fact]
	public void BackLoadsTheMainMenuInEveryPhase()
	{
		Assert.Contains("load: MainMenu", Player.Run("", "wait 2.5", "click 1", "wait 0.5", "click 3", "wait 0.5")[5]);
		Assert.Contains("load: MainMenu", Player.Run("", "wait 2.5", "click 1", "wait 0.5", "wait 85", "click 1", "wait 0.5")[6]);
		Assert.Contains("load: MainMenu", Player.Run("", "wait 2.5", "click 1", "wait 0.5", "wait 90", "click 1", "wait 0.5")[6]);
	}
}

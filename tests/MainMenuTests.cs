using System.Collections.Generic;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void SplashThenMainScreenHelpPagingAndSceneButton()
	{
		List<string> screens = Player.Run("", "wait 1", "wait 1.5", "click 2", "click 1", "click 2", "click 2", "click 6", "wait 0.5", "quit");
		Assert.Contains("tex=pnlSplash", screens[1]);
		Assert.Contains("tex=pnlBackground", screens[2]);
		Assert.Contains("\"" + ArabicBidi.convertLine("مساعدة") + "\"", screens[2]);
		Assert.Contains("\"" + ArabicBidi.convertLine("خروج") + "\"", screens[2]);
		// Help opens at page 1 with no Previous, Next goes to page 2, Previous back to page 1.
		Assert.Contains("sound: stop none", screens[3]);
		Assert.Contains("tex=pnlHelp01", screens[3]);
		Assert.DoesNotContain(ArabicBidi.convertLine("الصفحة السابقة"), screens[3]);
		Assert.Contains("tex=pnlHelp02", screens[4]);
		Assert.Contains("tex=pnlHelp01", screens[5]);
		// Back plays the menu audio again and shows the main screen.
		Assert.Contains("sound: play none", screens[6]);
		Assert.Contains("tex=pnlBackground", screens[6]);
		Assert.Contains("load: Library", screens[8]);
	}
}

using Xunit;

public class ArabicBidiTests
{
	[Fact]
	public void LettersTakeTheirFormByPositionInReversedOrder()
	{
		Assert.Equal("\u0628", ArabicBidi.convertLine("ب"));
		Assert.Equal("\uFE90\uFE91", ArabicBidi.convertLine("بب"));
		Assert.Equal("\uFE90\uFE92\uFE91", ArabicBidi.convertLine("ببب"));
		// Alef does not join forward, so the letter after it starts a new shape.
		Assert.Equal("\u0628\uFE8E\uFE91", ArabicBidi.convertLine("باب"));
	}

	[Fact]
	public void LamAlefBecomesOneLigature()
	{
		Assert.Equal("\uFEFB", ArabicBidi.convertLine("لا"));
		Assert.Equal("\uFEFC\uFE91", ArabicBidi.convertLine("بلا"));
		Assert.Equal("\uFEF7", ArabicBidi.convertLine("لأ"));
	}

	[Fact]
	public void LatinAndDigitRunsStayReadableAndBracketsAreSwapped()
	{
		Assert.Contains("abc", ArabicBidi.convertLine("ب abc ب"));
		Assert.Contains("2024", ArabicBidi.convertLine("عام 2024"));
		Assert.Equal("(\u0628)", ArabicBidi.convertLine("(ب)"));
	}

	[Fact]
	public void ConvertBreaksAtSpacesNearTheWidthAndKeepsLineBreaks()
	{
		Assert.Equal("\uFE90\uFE91 \uFE90\uFE91\n\uFE90\uFE91 \uFE90\uFE91", ArabicBidi.convert("بب بب بب بب", 6));
		Assert.Equal("\uFE90\uFE91\n\uFE90\uFE91", ArabicBidi.convert("بب\nبب", 64));
	}
}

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
		// A diacritic that begins a line has no letter before it to skip to.
		Assert.Equal("\u0628\u064E", ArabicBidi.convertLine("\u064Eب"));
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
		Assert.Equal("\u0645\uFE8E\uFECB 1967", ArabicBidi.convertLine("1967 عام"));
		Assert.Equal("\uFEDE\uFE98\uFEA3\uFE8D 1967 \u0645\uFE8E\uFECB \uFEF2\uFED3", ArabicBidi.convertLine("في عام 1967 احتل"));
		Assert.Equal("\u0628 abc def \u0628", ArabicBidi.convertLine("ب abc def ب"));
		Assert.Equal("1967 \u0645\uFE8E\uFECB", ArabicBidi.convertLine("عام 1967"));
		Assert.Equal("abc", ArabicBidi.convertLine("abc"));
		Assert.Equal("(\u0628)", ArabicBidi.convertLine("(ب)"));
	}

	[Fact]
	public void ConvertBreaksAtSpacesNearTheWidthAndKeepsLineBreaks()
	{
		Assert.Equal("\uFE90\uFE91 \uFE90\uFE91\n\uFE90\uFE91 \uFE90\uFE91", ArabicBidi.convert("بب بب بب بب", 6));
		Assert.Equal("\uFE90\uFE91\n\uFE90\uFE91", ArabicBidi.convert("بب\nبب", 64));
		// A cut inside a word keeps the character it falls on, a cut at the line's end leaves no
		// piece, and one character after the last cut is a piece of its own.
		Assert.Equal(new[] { "abcdefghij", "klmnopqrstu", "" }, ArabicBidi.SplitLine("abcdefghijklmnopqrstu", 10));
		Assert.Equal(new[] { "abcdefghij", "klmnopqrstu", "v" }, ArabicBidi.SplitLine("abcdefghijklmnopqrstuv", 10));
	}
}

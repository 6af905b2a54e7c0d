/*
 * Plays quiz categories from the main menu and checks question headings, answer looks and the
 * counters at 333,418 and 154,418. It then checks the question table and the shuffle helper
 * directly.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class QuizTests
{
	[Fact]
	public void CategoryRunsItsQuestionsAndReturnsToTheCategories()
	{
		// Back on a question returns to the categories; then the category is played through, in
		// either question order: one question has additional information, the other none.
		List<string> screens = Player.Run("", "wait 2.5", "click 4", "wait 0.5", "click 4", "click 2", "click 4", "wait 2", "click 13",
			"wait 4.1", "wait 12.1", "wait 2", "click 13", "wait 4.1", "wait 12.1", "click 2", "wait 0.5");
		// The categories screen is recognised by this category button's text.
		string categories = "\"" + ArabicBidi.convertLine("سور الأقصى") + "\"";
		Assert.Contains("load: Quize", screens[3]);
		Assert.Contains("\"" + ArabicBidi.convertLine("السؤال الأول") + "\"", screens[4]);
		Assert.Contains(categories, screens[5]);
		Assert.Contains("tex=btnAnswerRight", screens[8]);
		Assert.Contains("tex=btnAnswerWrong", screens[8]);
		// Both of this category's questions take their first answer: the right count rises.
		Assert.Contains("Label 333,418,64,72 \"1\"", screens[8]);
		Assert.Contains("Label 154,418,64,72 \"0\"", screens[8]);
		// The second question's heading is there by block 11, after waits of 4.1, 12.1 and 2 s;
		// after its answer, the categories return within 4.1 s.
		Assert.Contains("\"" + ArabicBidi.convertLine("السؤال الثاني") + "\"", screens[11]);
		Assert.Contains("Label 333,418,64,72 \"2\"", screens[12]);
		Assert.Contains(categories, screens[13]);
		Assert.Contains("load: MainMenu", screens[16]);
	}

	[Fact]
	public void AnAnswerCountsOnceAndBackDuringItsSlideLeavesNoTraceInTheNextCategory()
	{
		List<string> screens = Player.Run("", "wait 2.5", "click 4", "wait 0.5", "click 4", "wait 2", "click 13", "click 13", "click 2", "click 4", "wait 3");
		// The second click on the answer leaves the count at 1.
		Assert.Contains("Label 333,418,64,72 \"1\"", screens[7]);
		// After Back during the answer's slide and the choice of another category, no answer look
		// carries over.
		Assert.DoesNotContain("tex=btnAnswerRight", screens[9]);
		Assert.Contains("\"" + ArabicBidi.convertLine("السؤال الأول") + "\"", screens[10]);
	}

	[Fact]
	public void QuestionsComeInTheCategoryConstantsOrder()
	{
		List<List<Question>> questions = Question.getQuestions();
		Assert.Equal(6, questions.Count);
		// The lists are indexed by the category constants, and their first ids run 1, 11, 21, 31,
		// 41, 51.
		Assert.Equal(1, questions[Question.AQSA_UNDER_OCCUPATION][0].id);
		Assert.Equal(11, questions[Question.PRAYING_PLACES][0].id);
		Assert.Equal(21, questions[Question.AQSA_WALL][0].id);
		Assert.Equal(31, questions[Question.ABOUT_AQSA][0].id);
		Assert.Equal(41, questions[Question.ABOUT_PRAYING_AT_AQSA][0].id);
		Assert.Equal(51, questions[Question.AQSA_LANDMARKS][0].id);
		Assert.Equal(2, questions[Question.AQSA_LANDMARKS][0].answers.Count);
		Assert.Null(questions[Question.AQSA_UNDER_OCCUPATION][1].additionalInfo);
	}

	[Fact]
	public void ShuffleGivesDistinctValuesInRange()
	{
		List<int> values = RandomShuffle.getSuffledListInt(10, 12);
		// Ten values drawn from 0 to 11 with no repeats.
		Assert.Equal(10, values.Distinct().Count());
		Assert.All(values, value => Assert.InRange(value, 0, 11));
	}
}

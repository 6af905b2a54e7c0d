using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GamesTests
{
	private static readonly string[] ToGames = { "wait 2.5", "click 5", "wait 0.5" };

	/// <summary>
	/// The card buttons' looks, in dealing order (controls #5 on).
	/// </summary>
	private static List<string> Cards(string screen)
	{
		return Regex.Matches(screen, "Button [0-9,]+ \"\" tex=(\\S+)").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
	}

	private static List<string> Play(string directory, params string[] commands)
	{
		return Player.RunIn(directory, "", ToGames.Concat(commands).ToArray());
	}

	[Fact]
	public void PairsAreScoredAndClearingTheLevelDealsTheNext()
	{
		string directory = Player.NewDirectory();
		// The player's clock makes every run with the same commands deal the same cards: a first
		// run turns them over two by two to learn their faces.
		List<string> look = Play(directory, "click 5", "click 6", "click 7", "wait 1.6", "click 7", "click 8", "wait 1.6", "click 9", "click 10");
		Assert.Equal(Enumerable.Repeat("cover", 6), Cards(look[3]));
		// A third card clicked while two are shown stays covered; two shown cards turn back.
		Assert.Equal("cover", Cards(look[6])[2]);
		Assert.Equal(Enumerable.Repeat("cover", 6), Cards(look[10]));
		string[] faces = { Cards(look[5])[0], Cards(look[5])[1], Cards(look[9])[2], Cards(look[9])[3], Cards(look[12])[4], Cards(look[12])[5] };

		List<string> commands = new List<string>();
		for (int first = 0; first < 6; first++)
		{
			for (int second = first + 1; second < 6; second++)
			{
				if (faces[first] == faces[second])
				{
					commands.AddRange(new[] { "click " + (5 + first), "click " + (5 + second), commands.Count == 0 ? "wait 1.55" : "wait 2" });
				}
			}
		}
		commands.InsertRange(3, new[] { "wait 0.5" });
		commands.AddRange(new[] { "click 1", "wait 0.5" });
		List<string> play = Play(directory, commands.ToArray());
		// A pair stays shown, steps through the matched looks, then is hidden and scores.
		Assert.Equal(2, Cards(play[5]).Count(card => card != "cover"));
		Assert.Equal(2, Cards(play[6]).Count(card => card == "right1"));
		Assert.Equal(4, Cards(play[7]).Count);
		Assert.Matches("^#2 Label [0-9,]+ \".*\\\\n[1-9][0-9]*\"$", play[7].Split('\n').First(line => line.StartsWith("#2 ")));
		// Clearing the three pairs deals level 2, 4x3.
		Assert.Equal(Enumerable.Repeat("cover", 12), Cards(play[13]));
		Assert.Contains("load: MainMenu", play[15]);
		Assert.Contains("MaxScore\tint", File.ReadAllText(Path.Combine(directory, "PlayerPrefs.txt")));
	}

	[Fact]
	public void CardsDealEachFaceTwiceInAGridOverEightyPercentOfTheScreen()
	{
		List<GameCard> cards = GameCard.getGameCards(4, 3);
		Assert.Equal(12, cards.Count);
		Assert.All(cards.GroupBy(card => card.guiStyle.normal.background.name), face => Assert.Equal(2, face.Count()));
		Assert.All(cards, card => Assert.Equal(GameCardState.COVERED, card.gameCardState));
		Assert.Equal(new Rect(0f, 0f, 256f, 192f), cards[0].rect);
		Assert.Equal(new Rect(768f, 384f, 256f, 192f), cards[11].rect);
	}
}

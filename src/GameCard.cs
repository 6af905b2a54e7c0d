/*
 * Builds the cards of a pairs-matching game. getGameCards draws random face ids, adds each one
 * twice, uses a second shuffle to place them in a grid covering 80% of the screen, and loads each
 * face texture by id. Each card keeps its rectangle, its own face style and a state. getGUIStyle
 * turns that state into the style to draw, using styles that the static constructor loads once and
 * all cards share.
 */
using System.Collections.Generic;
using UnityEngine;

/***********************GAME CARD************************/

public class GameCard
{
    /// <summary>
    /// Face ids run from 0 to 59 and name the textures Textures/GameCards/0 to 59, so at most 60
    /// distinct pairs can be dealt.
    /// </summary>
    private const int INT_TOTAL_CARDS_COUNT = 60;

    public Rect rect;
    public GUIStyle guiStyle;
    public GameCardState gameCardState;

    //for more performance, it is good to load the texture one time
    //instead of reloading it each time when a card is appearing
    private static GUIStyle guiStyleCover;
    private static GUIStyle guiStyleHidden;
    private static GUIStyle guiStyleRightOne;
    private static GUIStyle guiStyleRightTwo;
    private static GUIStyle guiStyleRightThree;
    private static GUIStyle guiStyleRightFour;

    /// <summary>
    /// A new card starts COVERED, so it draws with the shared cover style until its state changes.
    /// </summary>
    public GameCard(Rect rect, GUIStyle guiStyle)
    {
        this.rect = rect;
        this.guiStyle = guiStyle;
        gameCardState = GameCardState.COVERED;
    }

    /// <summary>
    /// Runs once, before the class is first used; guiStyleHidden gets no background, so a hidden
    /// card draws nothing.
    /// </summary>
    static GameCard()
    {

        guiStyleCover = new GUIStyle();
        guiStyleCover.normal.background = (Texture2D)Resources.Load("Textures/GameCards/cover", typeof(Texture2D));
        guiStyleRightOne = new GUIStyle();
        guiStyleRightOne.normal.background = (Texture2D)Resources.Load("Textures/GameCards/right1", typeof(Texture2D));
        guiStyleRightTwo = new GUIStyle();
        guiStyleRightTwo.normal.background = (Texture2D)Resources.Load("Textures/GameCards/right2", typeof(Texture2D));
        guiStyleRightThree = new GUIStyle();
        guiStyleRightThree.normal.background = (Texture2D)Resources.Load("Textures/GameCards/right3", typeof(Texture2D));
        guiStyleRightFour = new GUIStyle();
        guiStyleRightFour.normal.background = (Texture2D)Resources.Load("Textures/GameCards/right4", typeof(Texture2D));
        guiStyleHidden = new GUIStyle();
    }

    /// <summary>
    /// APPEARED is the only state that shows the card's own face; an enum value not listed here
    /// returns null.
    /// </summary>
    public GUIStyle getGUIStyle()
    {
        switch (gameCardState)
        {
            case GameCardState.COVERED:
                return guiStyleCover;
            case GameCardState.APPEARED:
                return guiStyle;
            case GameCardState.HIDDEN:
                return guiStyleHidden;
            case GameCardState.RIGHT_ONE:
                return guiStyleRightOne;
            case GameCardState.RIGHT_TWO:
                return guiStyleRightTwo;
            case GameCardState.RIGHT_THREE:
                return guiStyleRightThree;
            case GameCardState.RIGHT_FOUR:
                return guiStyleRightFour;
            default:
                return null;
        }
    }

    ///cards suffled and then coming out one by one in ways
    //that graphically formatted like the number of rows and columns parameters.
    public static List<GameCard> getGameCards(int intHorizontalCardsCount, int intVerticalCardsCount)
    {
        // Example: 4 columns by 3 rows makes 12 cards from 6 distinct ids, each added twice; on a
        // 1000 x 800 screen each card is 200 x 213.33.
        int totalCardsCount = intHorizontalCardsCount * intVerticalCardsCount;
        List<int> intList = RandomShuffle.getSuffledListInt(totalCardsCount / 2, INT_TOTAL_CARDS_COUNT);

        List<int> intCardList = new List<int>(totalCardsCount);
        intCardList.AddRange(intList);
        intCardList.AddRange(intList);
        // A random permutation of 0 to total-1, used as indices into intCardList so the two cards
        // of a pair land in random cells.
        intList = RandomShuffle.getSuffledListInt(totalCardsCount, totalCardsCount);
        List<GameCard> gameCards = new List<GameCard>(totalCardsCount);
        GUIStyle guiStyle;

        float horizScalingDegree = Screen.width * 0.8f / intHorizontalCardsCount;
        float vertScalinDegree = Screen.height * 0.8f / intVerticalCardsCount;

        for (int i = 0; i < intHorizontalCardsCount; i++)
        {
            for (int j = 0; j < intVerticalCardsCount; j++)
            {

                guiStyle = new GUIStyle();
                // i * rows + j numbers the cells column by column, so each permuted index is read
                // exactly once.
                guiStyle.normal.background = (Texture2D)Resources.Load("Textures/GameCards/" + intCardList[intList[i * intVerticalCardsCount + j]], typeof(Texture2D));

                gameCards.Add(new GameCard(new Rect(
                                                    (i % intHorizontalCardsCount) * horizScalingDegree,
                                                    (j % intVerticalCardsCount) * vertScalinDegree,
                                                    horizScalingDegree, vertScalinDegree), guiStyle));
            }//for j	

        }//for i

        return gameCards;

    }//getGameCards

}//class GameCard

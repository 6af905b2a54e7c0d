/*
 * Converts fractional layout values into pixel rectangles and builds GUIStyle objects from
 * textures under Textures/GUIs/ and fonts under Fonts/ in Resources. Each style builder extends
 * the one before it.
 */
using UnityEngine;

public class LayoutManager
{
    #region StaticMethods
    /// <summary>
    /// Scales fractions of the screen: x 0.2 on a 1000-pixel-wide screen gives 200.
    /// </summary>
    public static Rect getRectScreenRelated(float x, float y, float width, float height)
    {
        return new Rect(x * Screen.width, y * Screen.height, width * Screen.width, height * Screen.height);
    }

    /// <summary>
    /// Applies the same scaling against a given box, for rects placed inside a GUI group whose
    /// origin is that box's corner.
    /// </summary>
    public static Rect getRectGroupRelated(float x, float y, float width, float height, float boxWidth, float boxHeight)
    {
        return new Rect(x * boxWidth, y * boxHeight, width * boxWidth, height * boxHeight);
    }
    #endregion StaticMethods
}

public class LibraryLayout
{

}

public class MainMenuLayout
{

}

public class NavigationLayout
{

}

public class QuizeLayout
{

}

public class StyleManager
{
    #region Methods
    public static GUIStyle getGUIStylePnl(string stringBackgroundNormal)
    {
        GUIStyle guiStyle = new GUIStyle();
        guiStyle.alignment = TextAnchor.MiddleCenter;
        // Font size follows screen height: a height of 800 pixels gives 24.
        guiStyle.fontSize = Mathf.RoundToInt(0.03f * Screen.height);

        // An empty name skips the texture; a null name would throw, since Equals is called on it.
        if (!stringBackgroundNormal.Equals(string.Empty))
        {
            guiStyle.normal.background = (Texture2D)Resources.Load("Textures/GUIs/" + stringBackgroundNormal);
        }

        return guiStyle;
    }

    public static GUIStyle getGUIStyleLbl(string stringBackgroundNormal, Color colorTxtNormal, string stringFont)
    {
        GUIStyle guiStyle = getGUIStylePnl(stringBackgroundNormal);

        guiStyle.normal.textColor = colorTxtNormal;
        guiStyle.font = (Font)Resources.Load("Fonts/" + stringFont);

        return guiStyle;
    }

    public static GUIStyle getGUIStyleBtn(string stringBackgroundNormal, Color colorTxtNormal, string stringBackgroundHover, Color colorTxtHover, string stringFont)
    {
        GUIStyle guiStyle = getGUIStyleLbl(stringBackgroundNormal, colorTxtNormal, stringFont);

        if (!stringBackgroundHover.Equals(string.Empty))
        {
            guiStyle.hover.background = (Texture2D)Resources.Load("Textures/GUIs/" + stringBackgroundHover);
        }

        // The hover text colour is set even when no hover texture is given.
        guiStyle.hover.textColor = colorTxtHover;

        return guiStyle;
    }
    #endregion Methods
}

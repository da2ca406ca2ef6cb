/*
 * Declares the option sets a menu chooses from: corners, expand effects, alignment, icon side,
 * layout direction, and the user action that shows a menu.
 */
namespace DrameTec.EasyMenu_Pro
{
    public enum Corner
    {
        TopLeft, TopRight, BottomRight, BottomLeft
    }

    public enum ExpandStyle
    {
        None,
        Slide, 
        Fade
    }

    public enum MenuAlign
    {
        Cursor, 
        Above, 
        Under,
        Left,
        Right,
        Advanced
    }

    public enum MenuIconsPosition
    {
        Left,
        Right
    }

    public enum MenuPosition
    {
        Horizontal, Vertical
    }

    public enum MenuShowEvent
    {
        MouseOver,
        MouseClick,
        ContextMenu,
        Always,
        DoubleClick
    }
}

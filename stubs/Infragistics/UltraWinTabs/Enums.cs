// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinTabs enums), written from this program's callers only.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle
    {
        SingleRowAutoSize = 0,
        SingleRowFixed = 1,
        SingleRowSizeToFit = 2,
        SingleRowTabsPerRow = 3,
        MultiRowAutoSize = 4,
        MultiRowFixed = 5,
        MultiRowSizeToFit = 6,
        MultiRowTabsPerRow = 7,
    }

    public enum TabOrientation
    {
        Default = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 3,
        BottomRight = 4,
        LeftTop = 5,
        LeftBottom = 6,
        RightTop = 7,
        RightBottom = 8,
    }
}

// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinToolbars enums), written from this program's callers only.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum RibbonToolSize
    {
        Default = 0,
        ImageOnly = 1,
        Normal = 2,
        Large = 3,
    }

    public enum DockedPosition
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3,
        Floating = 4,
    }

    public enum ToolbarStyle
    {
        Default = 0,
        Office2000 = 1,
        OfficeXP = 2,
        Office2003 = 3,
        VisualStudio2005 = 4,
        Office2007 = 5,
        Office2010 = 6,
        Office2013 = 7,
    }

    public enum ToolDisplayStyle
    {
        DefaultForToolType = 0,
        ImageOnlyOnToolbars = 1,
        TextOnlyAlways = 2,
        TextOnlyInMenus = 3,
        ImageAndText = 4,
    }

    public enum RuntimeCustomizationOptions
    {
        Default = 0,
        None = 1,
        All = 2,
    }

    public enum VerticalDisplayStyle
    {
        Default = 0,
        Hide = 1,
        Show = 2,
    }
}

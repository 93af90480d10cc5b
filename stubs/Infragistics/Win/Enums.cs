// Stand-in for the Infragistics WinForms suite (Infragistics.Win enums), written from this program's callers only.
namespace Infragistics.Win
{
    /// <summary>A boolean setting that can also defer to its parent's default.</summary>
    public enum DefaultableBoolean
    {
        Default = 0,
        True = 1,
        False = 2,
    }

    public enum UIElementBorderStyle
    {
        Default = 0,
        None = 1,
        Solid = 2,
        Inset = 3,
        Raised = 4,
        Dotted = 5,
        Dashed = 6,
        Etched = 7,
        InsetSoft = 8,
        RaisedSoft = 9,
        Rounded1 = 10,
        Rounded4 = 11,
        TwoColor = 12,
    }

    public enum UIElementButtonStyle
    {
        Default = 0,
        Button = 1,
        Button3D = 2,
        Flat = 3,
        Borderless = 4,
        PopupBorderless = 5,
        Popup3D = 6,
        PopupSoft = 7,
        WindowsXPCommandButton = 8,
        VisualStudio2005Button = 9,
        Office2007RibbonButton = 10,
        WindowsVistaButton = 11,
        WindowsVista = 12,
        Office2010Button = 13,
        Office2013Button = 14,
        ButtonSoft = 15,
    }

    public enum GradientAlignment
    {
        Default = 0,
        Element = 1,
        Client = 2,
        Container = 3,
        Form = 4,
    }

    public enum GradientStyle
    {
        Default = 0,
        None = 1,
        Vertical = 2,
        Horizontal = 3,
        BackwardDiagonal = 4,
        ForwardDiagonal = 5,
        Elliptical = 6,
        Rectangular = 7,
        Circular = 8,
        VerticalBump = 9,
        HorizontalBump = 10,
        GlassTop20 = 11,
        GlassTop37 = 12,
        GlassTop50 = 13,
        DiagonalUp = 14,
    }

    public enum HeaderStyle
    {
        Default = 0,
        Standard = 1,
        WindowsXPCommand = 2,
        XPThemed = 3,
        WindowsVista = 4,
    }

    public enum TextTrimming
    {
        Default = 0,
        None = 1,
        Character = 2,
        Word = 3,
        EllipsisCharacter = 4,
        EllipsisWord = 5,
        EllipsisPath = 6,
    }

    /// <summary>How an editor's drop down accepts input: typed text (DropDown) or list only (DropDownList).</summary>
    public enum DropDownStyle
    {
        Default = 0,
        DropDown = 1,
        DropDownList = 2,
    }

    public enum ButtonDisplayStyle
    {
        Always = 0,
        OnMouseEnter = 1,
        OnMouseHover = 2,
        Never = 3,
        OnFocus = 4,
        OnMouseEnterOrFocus = 5,
    }

    public enum HAlign
    {
        Default = 0,
        Left = 1,
        Center = 2,
        Right = 3,
    }

    public enum VAlign
    {
        Default = 0,
        Top = 1,
        Middle = 2,
        Bottom = 3,
    }

    public enum AutoCompleteMode
    {
        Default = 0,
        None = 1,
        Append = 2,
        Suggest = 3,
        SuggestAppend = 4,
    }

    public enum Alpha
    {
        Default = 0,
        Opaque = 1,
        Transparent = 2,
        UseAlphaLevel = 3,
    }

    [System.Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawElement = 0x1,
        BeforeDrawBackColor = 0x2,
        AfterDrawBackColor = 0x4,
        BeforeDrawImageBackground = 0x8,
        BeforeDrawBorders = 0x10,
        AfterDrawBorders = 0x20,
        BeforeDrawForeground = 0x40,
        BeforeDrawImage = 0x80,
        BeforeDrawChildElements = 0x100,
        AfterDrawElement = 0x200,
        BeforeDrawFocus = 0x400,
        AfterDrawFocus = 0x800,
    }

    public enum ValueListSortStyle
    {
        None = 0,
        Ascending = 1,
        Descending = 2,
        AscendingByValue = 3,
        DescendingByValue = 4,
    }

    public enum ButtonAlignment
    {
        Left = 0,
        Right = 1,
    }

    public enum EmbeddableElementDisplayStyle
    {
        Default = 0,
        Standard = 1,
        Office2000 = 2,
        OfficeXP = 3,
        Office2003 = 4,
        WindowsXP = 5,
        VisualStudio2005 = 6,
        Office2007 = 7,
        ScenicRibbon = 8,
    }

    public enum ShowInkButton
    {
        Default = 0,
        Never = 1,
        Always = 2,
        WhenInkAvailable = 3,
    }
}

// Stand-in for the Infragistics WinForms suite (draw and creation filters), written from this program's callers only.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>Lets code take over drawing phases of a control's elements. Kept as a setting here.</summary>
    public interface IUIElementDrawFilter
    {
    }

    /// <summary>Lets code change the child elements a control creates. Kept as a setting here.</summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);

        bool BeforeCreateChildElements(UIElement parent);
    }

    /// <summary>What a draw filter is told about the element being drawn.</summary>
    public struct UIElementDrawParams
    {
        public UIElement Element { get; set; }

        /// <summary>The resolved look of the element; filters change it in place.</summary>
        public AppearanceData AppearanceData;
    }

    /// <summary>The resolved look of an element while it is drawn.</summary>
    public struct AppearanceData
    {
        public Alpha ThemedElementAlpha { get; set; }
    }
}

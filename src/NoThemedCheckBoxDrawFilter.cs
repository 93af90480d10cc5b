using Infragistics.Win;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// class which prevents 3d look and theme handling of checkbox elements
    /// </summary>
    public class NoThemedCheckBoxDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Returning true marks the back colour phase as handled, after the themed part has been
        /// made transparent.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // always draw with Alpha.Transparent 
            drawParams.AppearanceData.ThemedElementAlpha = Alpha.Transparent;
            return true;
        }

        /// <summary>
        /// Only check box elements are filtered, and only at the back colour phase. All others draw
        /// normally.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is CheckBoxUIElement)
                return DrawPhase.BeforeDrawBackColor;
            return DrawPhase.None;
        }
    }
}

/*
 * Suppresses focus rectangles: the filter takes only the BeforeDrawFocus phase and returns true,
 * which skips the element's default focus drawing.
 */
using Infragistics.Win;

namespace MELDADEX.RMSPOP.Forms
{
    public class NoFocusRectDrawFilter : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawFocus;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return true;
        }
    }
}

using System;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;

namespace MELDADEX.APP.Forms.Common
{
    /// <summary>
    /// Toolbar helpers for a store run from the central office, where some entities may only be
    /// viewed.
    /// </summary>
    public static class ToolbarExtensions
    {
        /// <summary>
        /// Enables or disables the tools of a ribbon group. With tool keys given, only those tools
        /// change; without, every tool of the group does. Keys compare without case.
        /// </summary>
        public static void SetToolbarAccessibilityRMHCMode(this RibbonGroup group, bool enabled, params string[] toolKeys)
        {
            if (group == null) return;
            bool all = toolKeys == null || toolKeys.Length == 0;
            foreach (ToolBase tool in group.Tools)
            {
                if (all || toolKeys.Any(k => string.Equals(k, tool.Key, StringComparison.OrdinalIgnoreCase)))
                    tool.SharedProps.Enabled = enabled;
            }
        }
    }
}

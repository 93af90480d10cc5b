using Infragistics.Win;

namespace MELDADEX.APP.Forms.Common
{
    /// <summary>
    /// Creation filter for a form's toolbars manager that leaves out the ribbon's application
    /// ("File") menu button: every element made for an application menu is removed from its parent
    /// once the parent's children are created.
    /// </summary>
    public class HideFileMenuCreationFilter : IUIElementCreationFilter
    {
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent == null) return;
            for (int i = parent.ChildElements.Count - 1; i >= 0; i--)
            {
                UIElement child = parent.ChildElements[i];
                if (IsApplicationMenu(child))
                    parent.ChildElements.RemoveAt(i);
            }
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            // The default children are wanted; they are pruned afterwards.
            return false;
        }

        private static bool IsApplicationMenu(UIElement element)
        {
            if (element == null) return false;
            object context = element.Context;
            string name = context != null ? context.GetType().Name : element.GetType().Name;
            return name.IndexOf("ApplicationMenu", System.StringComparison.OrdinalIgnoreCase) >= 0
                || name.IndexOf("FileMenu", System.StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}

/*
 * Builds a shared "Grid" popup menu on an UltraToolbarsManager and routes its dropdown and click
 * events to a GridViewManager. CreateMenu registers the popup and its eight buttons. The host then
 * forwards the dropdown event to BeforePopup, which enables buttons from the manager's OK
 * properties, and the click event to ToolbarClicked, which calls the matching manager method. Both
 * handlers return whether the event belonged to this menu, so a host can chain them with its own
 * handlers.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Forms.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public static class GridMenuManager
    {

        //--- startup ----------------------------------------------------------------------------
        public const string TOOL_MENU = "GridMenu";
        private const string TOOL_OPTION = "GridOpt";
        private const string TOOL_LAYOUT = "GridView";
        private const string TOOL_SAVE = "GridSave";
        private const string TOOL_EXPORT1 = "GridExport1";
        private const string TOOL_EXPORT2 = "GridExport2";
        private const string TOOL_PRINT = "GridPrint";
        private const string TOOL_SORT = "GridSort";
        private const string TOOL_FILTER = "GridFilt";

        public static void CreateMenu(UltraToolbarsManager manager)
        {
            // Keys are unique within a toolbars manager, so a second call on the same manager
            // returns here instead of adding the tools again.
            if (manager.Tools.Exists(TOOL_MENU)) return;

            PopupMenuTool menu = new PopupMenuTool(TOOL_MENU);
            menu.SharedProps.AppearancesSmall.Appearance.Image = ResApp.GridMenu;
            menu.SharedProps.Caption = "Grid";
            menu.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            menu.SharedProps.Category = "General";

            ButtonTool btn0 = new ButtonTool(TOOL_OPTION) { SharedProps = { Caption = "Settings" } };
            ButtonTool btn1 = new ButtonTool(TOOL_LAYOUT) { SharedProps = { Caption = "Layout" } };
            ButtonTool btn2 = new ButtonTool(TOOL_SAVE) { SharedProps = { Caption = "Memorize" } };
            ButtonTool btn3 = new ButtonTool(TOOL_EXPORT1) { SharedProps = { Caption = "Export to Excel" } };
            ButtonTool btn4 = new ButtonTool(TOOL_EXPORT2) { SharedProps = { Caption = "Export to PDF" } };
            ButtonTool btn5 = new ButtonTool(TOOL_PRINT) { SharedProps = { Caption = "Print" } };
            ButtonTool btn6 = new ButtonTool(TOOL_SORT) { SharedProps = { Caption = "Reset View" } };
            ButtonTool btn7 = new ButtonTool(TOOL_FILTER) { SharedProps = { Caption = "Refresh Filters" } };

            // Tools go to the manager first and are then added to the menu; settings made later
            // through SharedProps apply wherever the tool appears.
            manager.Tools.AddRange(new ToolBase[] { menu, btn0, btn1, btn2, btn3, btn4, btn5, btn6, btn7 });
            menu.Tools.AddRange(new ToolBase[] { btn0, btn1, btn2, btn3, btn4, btn5, btn6, btn7 });
            // Two separators split the eight buttons into three groups: Settings, Layout and
            // Memorize; the two exports and Print; Reset View and Refresh Filters.
            menu.Tools[TOOL_EXPORT1].InstanceProps.IsFirstInGroup = true;
            menu.Tools[TOOL_SORT].InstanceProps.IsFirstInGroup = true;
        }

        public static bool BeforePopup(GridViewManager manager, BeforeToolDropdownEventArgs e)
        {
            // Returning false tells the caller that the dropdown belongs to some other tool.
            if (e.Tool.Key != TOOL_MENU) return false;

            PopupMenuTool menu = e.Tool as PopupMenuTool;
            // With no manager the dropdown is cancelled, yet true is still returned because the
            // event was for this menu.
            if (manager == null || menu == null)
            {
                e.Cancel = true;
            }
            else
            {
                // Only these four buttons follow manager state; Settings, the exports and Print
                // keep whatever enabled state they already have.
                menu.Tools[TOOL_LAYOUT].SharedProps.Enabled = manager.LayoutOK;
                menu.Tools[TOOL_SAVE].SharedProps.Enabled = manager.MemorizeOK;
                menu.Tools[TOOL_SORT].SharedProps.Enabled = manager.ResetViewOK;
                menu.Tools[TOOL_FILTER].SharedProps.Enabled = manager.RefreshFiltersOK;
            }
            return true;
        }

        public static bool ToolbarClicked(GridViewManager manager, ToolClickEventArgs e)
        {
            // Each known key counts as handled even when manager is null, in which case no method
            // is called.
            switch (e.Tool.Key)
            {
                case TOOL_OPTION: if (manager != null) manager.ShowSettings(); break;
                case TOOL_LAYOUT: if (manager != null) manager.ShowLayout(); break;
                case TOOL_SAVE: if (manager != null) manager.Memorize(); break;

                case TOOL_EXPORT1: if (manager != null) manager.ExportExcel(); break;
                case TOOL_EXPORT2: if (manager != null) manager.ExportPDF(); break;
                case TOOL_PRINT: if (manager != null) manager.Print(); break;

                case TOOL_SORT: if (manager != null) manager.ResetView(); break;
                case TOOL_FILTER: if (manager != null) manager.RefreshFilters(); break;

                // Unknown keys are left for the caller's own click handling.
                default: return false;
            }
            return true;
        }
    }
}

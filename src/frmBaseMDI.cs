using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The store manager's MDI main window: one menu heading per job area; lists open as MDI
    /// children, cards and dialogs modally.
    /// </summary>
    public class frmBaseMDI : Form
    {
        private readonly MenuStrip _menu = new MenuStrip();

        /// <summary>The menu headings, by their text.</summary>
        public Dictionary<string, ToolStripMenuItem> Headings { get; } = new Dictionary<string, ToolStripMenuItem>();

        public frmBaseMDI()
        {
            Text = "Store Operations Manager";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;
            _menu.Name = "mnuMain";
            foreach (string heading in new[] { "&Customers", "&Items", "Sales &Tax", "T&enders", "&Registers", "&Payment",
                "P&eople && Security", "S&hipping", "&Journal && Batches", "Purchase &Limits", "&Window" })
            {
                var item = new ToolStripMenuItem(heading);
                Headings[heading.Replace("&&", "and").Replace("&", "")] = item;
                _menu.Items.Add(item);
            }
            _menu.MdiWindowListItem = Headings["Window"];
            MainMenuStrip = _menu;
            Controls.Add(_menu);
        }
    }
}

/*
 * Dialog for choosing which grid columns to show, by moving column descriptions between an
 * available list and a show list. On load it takes the column table from
 * PreviewData.GridDisplayColumn and the saved choices from GridDisplay.txt in the application base
 * directory. Descriptions not saved go to the available list, and saved ones go to the show list
 * in file order. The four move buttons all go through TranferItem. OK hands the show list, in its
 * current order, to the file, while Cancel has no handler and writes nothing.
 */
namespace MELDADEX.RMSPOP.Forms
{
    using Infragistics.Win.Misc;
    using MELDADEX.APP.Resources;
    using MELDADEX.RMSPOP.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class frmAddColumns : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Replaced on load. Its rows must have a "Description" column, which is both what is
        /// displayed and what is saved.
        /// </summary>
        private DataTable dtCol = new DataTable();
        /// <summary>
        /// Saved descriptions as read from the file; blank entries are allowed and are skipped
        /// wherever the array is used.
        /// </summary>
        private string[] strDisplayFileds;
        private UltraButton btnAdd;
        private UltraButton btnCancel;
        private UltraButton btnOk;
        private UltraButton btnRemove;
        private UltraButton btnRemoveAll;
        private UltraButton btnAddAll;
        private Infragistics.Win.UltraWinListView.UltraListView lstAvailable;
        private Infragistics.Win.UltraWinListView.UltraListView lstShow;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;

        public frmAddColumns()
        {
            this.InitializeComponent();
            this.Text = AppResource.FRM_GRID_DISPLAY;
            this.ultraLabel1.Text = AppResource.LBL_CHOOSE_COL_TO_DISPLAY;
            this.ultraLabel2.Text = AppResource.LBL_AVAILABLE_FIELDS;
            this.ultraLabel3.Text = AppResource.LBL_SHOW_FIELDS;
            this.btnAdd.Text = AppResource.CMD_ADD + " >";
            this.btnRemove.Text = "< " + AppResource.TXT_ACTION_REMOVE;
            this.btnAddAll.Text = AppResource.CMD_ADD + " " + AppResource.CMD_ALL + " >>";
            this.btnRemoveAll.Text = "<<" + AppResource.CMD_REMOVE_ALL;
            this.btnOk.Text = AppResource.CMD_OK;
            this.btnCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// Calls CommonHelper.CreateFile for GridDisplay.txt, then appends each shown item to
        /// CommonHelper.FilePath followed by CRLF. For example, items "Code" and "Price" in that
        /// order add "Code\r\nPrice\r\n", and that order is the one InitForm restores next time.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string text = "";
            Infragistics.Shared.IKeyedSubObject[] all = (Infragistics.Shared.IKeyedSubObject[]) this.lstShow.Items.All;
            CommonHelper.CreateFile(AppDomain.CurrentDomain.BaseDirectory, "GridDisplay.txt");
            Infragistics.Shared.IKeyedSubObject[] array = all;
            for (int i = 0; i < array.Length; i++)
            {
                Infragistics.Win.UltraWinListView.UltraListViewItem item = (Infragistics.Win.UltraWinListView.UltraListViewItem) array[i];
                text = item.Value.ToString() + "\r\n";
                File.AppendAllText(CommonHelper.FilePath, text);
            }
            base.Close();
        }

        /// <summary>
        /// Matches a saved entry by equality, so the entry "Price" does not also take "Unit Price"
        /// or "Price Level". Blank entries are skipped, and an empty array returns false.
        /// </summary>
        private bool ContainsString(string compareTo, string[] compare)
        {
            // The comparison is string.Equals, so it is ordinal and case-sensitive: a saved
            // "price" does not match the column "Price".
            bool flag = false;
            if (compare.Count<string>() > 0)
            {
                foreach (string str in compare)
                {
                    if (str.Trim().Length > 0)
                    {
                        flag = compareTo.Equals(Convert.ToString(str));
                        if (flag)
                        {
                            return flag;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Both dtCol and strDisplayFileds must be set before InitForm, because its query reads
        /// both.
        /// </summary>
        private void frmAddColumns_Load(object sender, EventArgs e)
        {
            this.dtCol = PreviewData.GridDisplayColumn;
            string path = AppDomain.CurrentDomain.BaseDirectory + @"\GridDisplay.txt";
            this.strDisplayFileds = CommonHelper.ReadColumnFile(path);
            this.InitForm();
        }

        /// <summary>
        /// Fills the two lists once. A saved entry goes to the show list even if no column has that
        /// description, and a duplicate line in the file shows up twice.
        /// </summary>
        private void InitForm()
        {
            // Available gets every column description that is not a saved entry.
            var all = from dr in this.dtCol.AsEnumerable()
                where !this.ContainsString(Convert.ToString(dr["Description"]), this.strDisplayFileds)
                select dr;
            foreach (DataRow row in all)
            {
                Infragistics.Win.UltraWinListView.UltraListViewItem item = new Infragistics.Win.UltraWinListView.UltraListViewItem();
                item.Value = Convert.ToString(row["Description"]);
                this.lstAvailable.Items.Add(item);
            }
            // Saved entries are added in file order, so the show list keeps the order written by
            // btnOk_Click.
            foreach (string str in this.strDisplayFileds)
            {
                if (str.Trim().Length > 0)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item2 = new Infragistics.Win.UltraWinListView.UltraListViewItem();
                    item2.Value = Convert.ToString(str);
                    this.lstShow.Items.Add(item2);
                }
            }
        }

        /// <summary>
        /// Designer layout. OK and Cancel carry DialogResult values and are registered as
        /// AcceptButton and CancelButton, so Enter and Escape trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraLabel1 = new UltraLabel();
            this.lstAvailable = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel2 = new UltraLabel();
            this.lstShow = new Infragistics.Win.UltraWinListView.UltraListView();
            this.btnAdd = new UltraButton();
            this.btnRemove = new UltraButton();
            this.btnAddAll = new UltraButton();
            this.btnRemoveAll = new UltraButton();
            this.btnOk = new UltraButton();
            this.btnCancel = new UltraButton();
            this.ultraLabel3 = new UltraLabel();
            this.lstAvailable.BeginInit();
            this.lstShow.BeginInit();
            base.SuspendLayout();
            this.ultraLabel1.Location = new Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(240, 0x12);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Choose column to display";
            this.lstAvailable.Location = new Point(12, 0x42);
            this.lstAvailable.Name = "lstAvailable";
            this.lstAvailable.ScrollbarSmallChangeHorizontal = -1;
            this.lstAvailable.Size = new Size(0xa3, 0x105);
            this.lstAvailable.TabIndex = 1;
            this.lstAvailable.Text = "ultraListView1";
            this.lstAvailable.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstAvailable.ViewSettingsDetails.ColumnHeaderImageSize = new Size(0, 0);
            this.lstAvailable.ViewSettingsList.ImageSize = new Size(0, 0);
            this.ultraLabel2.Location = new Point(12, 0x2a);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(0x70, 0x12);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Available fields:";
            this.lstShow.Location = new Point(0x11d, 0x42);
            this.lstShow.Name = "lstShow";
            this.lstShow.Size = new Size(0xa3, 0x105);
            this.lstShow.TabIndex = 1;
            this.lstShow.Text = "ultraListView1";
            this.lstShow.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstShow.ViewSettingsList.ImageSize = new Size(0, 0);
            this.btnAdd.Location = new Point(0xb5, 0x74);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x62, 0x1c);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add >";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.AcceptsFocus = false;
            this.btnRemove.Location = new Point(0xb5, 150);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(0x62, 0x1c);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "< Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnAddAll.Location = new Point(0xb5, 0xb8);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new Size(0x62, 0x1c);
            this.btnAddAll.TabIndex = 2;
            this.btnAddAll.Text = "Add All >>";
            this.btnAddAll.Click += new EventHandler(this.btnAddAll_Click);
            this.btnRemoveAll.Location = new Point(0xb5, 0xda);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new Size(0x62, 0x1c);
            this.btnRemoveAll.TabIndex = 3;
            this.btnRemoveAll.Text = "<< Remove All";
            this.btnRemoveAll.Click += new EventHandler(this.btnRemoveAll_Click);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(0x11d, 0x158);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4c, 0x1c);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x16f, 0x158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x51, 0x1c);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.ultraLabel3.Location = new Point(0x11c, 0x2a);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(0x70, 0x12);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Show fields:";
            base.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x1c7, 0x17a);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnRemoveAll);
            base.Controls.Add(this.btnAddAll);
            base.Controls.Add(this.btnRemove);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.lstShow);
            base.Controls.Add(this.lstAvailable);
            base.Controls.Add(this.ultraLabel3);
            base.Controls.Add(this.ultraLabel2);
            base.Controls.Add(this.ultraLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAddColumns";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Grid Display";
            base.Load += new EventHandler(this.frmAddColumns_Load);
            this.lstAvailable.EndInit();
            this.lstShow.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Moves every item when blnAll is true and only the selected items otherwise. Moved items
        /// are added at the end of the destination, so columns added later come after existing ones
        /// in the saved order.
        /// </summary>
        private void TranferItem(bool blnAll, Infragistics.Win.UltraWinListView.UltraListView source, Infragistics.Win.UltraWinListView.UltraListView destination)
        {
            if (blnAll)
            {
                Infragistics.Shared.IKeyedSubObject[] all = (Infragistics.Shared.IKeyedSubObject[]) source.Items.All;
                foreach (Infragistics.Shared.IKeyedSubObject obj2 in all)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item = (Infragistics.Win.UltraWinListView.UltraListViewItem) obj2;
                    source.Items.Remove(item);
                    destination.Items.Add(item);
                }
            }
            else
            {
                using (Infragistics.Win.UltraWinListView.UltraListViewStateSpecificItemsCollectionBase.UltraListViewItemEnumerator enumerator = source.SelectedItems.GetEnumerator())
                {
                    // The selected items are collected into a list before any removal, so the
                    // enumerator is not walked while removals change the selection.
                    List<Infragistics.Win.UltraWinListView.UltraListViewItem> selected = new List<Infragistics.Win.UltraWinListView.UltraListViewItem>();
                    while (enumerator.MoveNext())
                    {
                        selected.Add(enumerator.Current);
                    }
                    foreach (Infragistics.Win.UltraWinListView.UltraListViewItem current in selected)
                    {
                        source.Items.Remove(current);
                        destination.Items.Add(current);
                    }
                }
            }
        }

        /// <summary>
        /// Add and Remove move the selection toward the show list or back; the "All" handlers move
        /// every item.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.TranferItem(false, this.lstAvailable, this.lstShow);
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            this.TranferItem(true, this.lstAvailable, this.lstShow);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            this.TranferItem(false, this.lstShow, this.lstAvailable);
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            this.TranferItem(true, this.lstShow, this.lstAvailable);
        }

        /// <summary>
        /// Disposes the designer container when it exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

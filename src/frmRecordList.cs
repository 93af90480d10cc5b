using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The records of one list table (GlobalRMS.TableSchema, its default query) whose own card
    /// has no list: Add opens the card blank, Edit on the active row, Copy on a copy of it; Delete
    /// goes through the business object. The main window opens registers, user roles and
    /// time-clock entries so; the dimension-set list is one too.
    /// </summary>
    public class frmRecordList : frmBaseList
    {
        private readonly string _rightKey;
        private readonly Func<frmBaseCard> _newCard;
        private readonly Func<int, bool> _delete;

        private frmBaseCard _formCard;

        protected override string GetManagerRightKey
        {
            get { return _rightKey; }
        }

        /// <param name="newCard">Makes the card (once per list).</param>
        /// <param name="delete">Deletes the record with that ID; false when it was refused.</param>
        public frmRecordList(string caption, string rightKey, Func<frmBaseCard> newCard, Func<int, bool> delete)
        {
            _rightKey = rightKey;
            _newCard = newCard;
            _delete = delete;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmRecordList";
            this.Text = caption;
            FormName = GetType().Assembly.GetName().Name + "." + Name + "." + caption;
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
            _toolBar.Tools["RecDel"].SharedProps.Visible = true;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        /// <summary>
        /// The key column is hidden; the others take the caption the table gives the column they
        /// show ("A.Number": Number).
        /// </summary>
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                if (column.Key == _listView.Table.Key)
                {
                    column.Hidden = true;
                    column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
                foreach (rrTableColumn field in _listView.Table.Columns.Values)
                    if (field.Name == column.Key || field.Name.EndsWith("." + column.Key))
                        column.Header.Caption = field.Caption;
            }
            GridAutoResize(e.Layout);
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        protected override bool AddRow()
        {
            return OpenCard(CardFormAction.Add, 0);
        }

        protected override bool EditRow(DataRow dr)
        {
            return OpenCard(CardFormAction.Edit, (int)dr[_listView.Table.Key]);
        }

        /// <summary>The card makes a copy when it is opened for Add with the ID of a saved record.</summary>
        protected override bool CopyRow(DataRow dr)
        {
            return OpenCard(CardFormAction.Add, (int)dr[_listView.Table.Key]);
        }

        protected override bool DelRow(DataRow dr)
        {
            return _delete((int)dr[_listView.Table.Key]);
        }

        private bool OpenCard(CardFormAction action, int id)
        {
            InitCardForm();
            if (_formCard.OpenRecord(action, id))
                return _formCard.ShowDialog(this) == DialogResult.OK;
            return false;
        }

        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = _newCard();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }
    }
}

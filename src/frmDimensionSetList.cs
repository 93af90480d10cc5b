/*
 * Lists rows of the Dimension table by name and description, and on selection loads the full set
 * and passes it to the DimensionSelected subscriber. The base list runs the query built in
 * InitForm, lays the grid out through LayOutGrid and maps rows through RowToObject. The
 * constructor hands the base a factory for the frmDimensionSet card and a delete callback. The
 * second constructor subscribes its handler before the form is shown, so the first pick already
 * reaches it.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The saved dimension sets of the matrix editor (Dimension table). Picking a set loads it
    /// with its attributes and hands it to the caller through DimensionSelected; outside lookup
    /// mode the sets are added, edited and deleted in their card (frmDimensionSet).
    /// </summary>
    public class frmDimensionSetList : frmRecordList
    {
        public delegate void DimensionSelectedHandler(borDimension borDimension);

        /// <summary>Raised with the chosen dimension set, loaded with its attributes.</summary>
        public event DimensionSelectedHandler DimensionSelected;

        /// <summary>
        /// Column list and FROM clause without SELECT; RowToObject and RecordSelected read the ID,
        /// DimensionName and Description column names from it.
        /// </summary>
        private const string SQL_QUERY = "A.ID, A.DimensionName, A.Description FROM Dimension A";

        public frmDimensionSetList()
            : base(AppResource.LBL_DIMENSION, "", () => new frmDimensionSet(), id => new Dimension().Delete(id))
        {
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Name = "frmDimensionSetList";
            this.Text = AppResource.LBL_DIMENSION;
        }

        public frmDimensionSetList(DimensionSelectedHandler dimensionSelected)
            : this()
        {
            DimensionSelected += dimensionSelected;
        }

        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);
            query.Related = "A";
            _listView.Query = query;
            _listView.SortColumn = "A.DimensionName";
            _listView.FilterColumn = "A.DimensionName";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            // The DATAOPT ribbon group is shown only outside lookup mode and is hidden while a set
            // is being picked for a caller.
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = !lookup;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "DimensionName":
                        column.Header.Caption = AppResource.LBL_NAME;
                        // Both visible columns are disabled, so the grid cannot be edited; every
                        // other column, ID included, is hidden and kept out of the column chooser.
                        column.CellActivation = Activation.Disabled;
                        break;
                    case "Description":
                        column.Header.Caption = AppResource.LBL_DIMENSION;
                        column.CellActivation = Activation.Disabled;
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["DimensionName"]);
            lookup.Name = Convert.ToString(drv["Description"]);
        }

        protected override void RecordSelected()
        {
            if (_listGrid.ActiveRow != null && DimensionSelected != null)
            {
                Dimension dimension = new Dimension();
                // The set is loaded by the active row's ID; when Load returns false the event is
                // skipped, but the base handling still runs.
                if (dimension.Load(Convert.ToInt32(_listGrid.ActiveRow.Cells["ID"].Value)))
                    DimensionSelected(dimension.Current);
            }
            base.RecordSelected();
        }
    }
}

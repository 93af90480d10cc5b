/*
 * Applies stored list settings and layouts to an UltraGrid and runs the grid menu's commands
 * against it, using an rrListDataExt to supply and store settings, layouts and printing options.
 * The constructor takes the data, the grid, an optional layout reader used when the data yields no
 * layout, and an optional loader that ResetView invokes. The dialog methods show a form and, on
 * OK, reapply settings or layout to the grid's DisplayLayout and raise OnSettingsChange or
 * OnLayoutChange. The OK properties at the end report which commands currently apply.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public delegate void GridViewHandler();

    public class GridViewManager
    {

        // properties
        #region properties

        public GridViewHandler OnSettingsChange = null;
        /// <summary>
        /// Raised after a layout is applied, whether at load, from the layout dialog or after
        /// restoring a memorized layout.
        /// </summary>
        public GridViewHandler OnLayoutChange = null;


        /// <summary>
        /// Optional; when set, its visibility follows the SearchBox setting.
        /// </summary>
        public Control SearchBox = null;
        /// <summary>
        /// Extra switch that keeps the group-by box hidden even when the GroupBy setting is on.
        /// </summary>
        public bool GroupByOK = true;

        #endregion
        // startup
        #region startup

        private rrListDataExt _data;
        private UltraGrid _grid;
        private GridLayoutReader _reader;
        private GridViewHandler _loader;

        public GridViewManager(rrListDataExt data, UltraGrid grid, GridLayoutReader reader, GridViewHandler loader)
        {
            // Only data and grid are required; a null reader disables the fallback layout lookup
            // and a null loader disables ResetView.
            if (data == null) throw new ArgumentNullException("data");
            if (grid == null) throw new ArgumentNullException("grid");

            _data = data;
            _grid = grid;
            _reader = reader;
            _loader = loader;
        }

        public rrListDataExt Data
        {
            get { return _data; }
        }

        #endregion
        // list
        #region list

        public void ApplyListSetting()
        {
            // Each option below is applied only if its feature is enabled in the data, so a
            // disabled feature leaves the grid's current value untouched.
            if (!_data.SettingsEnabled) return;
            UltraGridLayout layout = _grid.DisplayLayout; // shortcut
            rrListSettings settings = _data.Settings;
            if (settings == null) return;
            if (_data.IsSettingsFeatureOK(rrListSettingsFeature.AutoFit))
            {
                switch (settings.AutoFit)
                {
                    case rrGridAutoFit.All: layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns; break;
                    case rrGridAutoFit.Last: layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn; break;
                    default: layout.AutoFitStyle = AutoFitStyle.None; break;
                }
            }
            if (_data.IsSettingsFeatureOK(rrListSettingsFeature.Filtering))
                layout.Override.AllowRowFiltering = settings.Filtering ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            // The filter row style is set whenever settings exist, regardless of the Filtering
            // feature check.
            layout.Override.FilterUIType = FilterUIType.FilterRow;
            if (_data.IsSettingsFeatureOK(rrListSettingsFeature.FixHeaders))
                layout.Override.FixedHeaderIndicator = settings.FixHeaders ? FixedHeaderIndicator.Button : FixedHeaderIndicator.None;
            if (_data.IsSettingsFeatureOK(rrListSettingsFeature.FixRows))
                layout.Override.FixedRowIndicator = settings.FixRows ? FixedRowIndicator.Button : FixedRowIndicator.None;
            if (_data.IsSettingsFeatureOK(rrListSettingsFeature.Summaries))
            {
                layout.Override.AllowRowSummaries = settings.Summaries ? AllowRowSummaries.True : AllowRowSummaries.False;
                // Turning summaries on also pins them to the bottom; turning them off clears the
                // display area as well.
                layout.Override.SummaryDisplayArea = settings.Summaries ? SummaryDisplayAreas.BottomFixed : SummaryDisplayAreas.None;
            }
            if ((_data.IsSettingsFeatureOK(rrListSettingsFeature.SearchBox)) && (SearchBox != null)) SearchBox.Visible = settings.SearchBox;
            // Group-by visibility goes through its own public method, which repeats the enabled
            // checks.
            ApplyListSettingGroupBy();
        }

        public void ApplyListSettingGroupBy()
        {
            if (!_data.SettingsEnabled) return;
            if (!_data.IsSettingsFeatureOK(rrListSettingsFeature.GroupBy)) return;
            UltraGridLayout layout = _grid.DisplayLayout; // shortcut
            rrListSettings settings = _data.Settings;
            // Hidden unless settings exist, GroupBy is on and GroupByOK is true; for example,
            // GroupBy true with GroupByOK false still hides the box.
            layout.GroupByBox.Hidden = !(settings != null && settings.GroupBy) || !GroupByOK;
        }

        public void ApplyListLayout()
        {
            rrListLayout list = null;
            if (_data.LayoutsEnabled) list = _data.Layout;  // Scelta del layout nel primo caricamento: caso 1
            if ((list == null) && (_reader != null)) list = _reader(_data.LayoutIndex); // Scelta del layout nel primo caricamento: caso 2
            // If neither source yields a layout, the grid stays as it is and OnLayoutChange is not
            // raised.
            if (list == null) return;
            rrListLayoutExt layout = new rrListLayoutExt(list);
            layout.Apply(_grid.DisplayLayout, true);

            if (OnLayoutChange != null) OnLayoutChange();
        }

        public void ShowSettings()
        {
            using (frmListSettings form1 = new frmListSettings(_data))
            {
                // Cancelling the dialog leaves the grid untouched and raises no event.
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    this.ApplyListSetting();
                    if (OnSettingsChange != null) OnSettingsChange();
                }
            }
        }

        public void ShowLayout()
        {
            if (!_data.LayoutsEnabled) return;
            UltraGridLayout layout = _grid.DisplayLayout;
            // The dialog edits a copy captured from the current grid layout, which is written back
            // only on OK.
            rrListLayoutExt listLayout = new rrListLayoutExt(layout, false);
            using (frmListLayout form1 = new frmListLayout(listLayout))
            {
                if (form1.ShowDialog() == DialogResult.OK)
                {
                    listLayout.Apply(layout, false);
                    if (OnLayoutChange != null) OnLayoutChange();
                }
            }
        }

        public void Memorize()
        {
            // Disabled data skips the dialog entirely, matching what MemorizeOK reports to the
            // menu.
            if (!_data.Enabled) return;
            using (frmListMemorize form1 = new frmListMemorize(_data))
            {
                switch (form1.ShowDialog())
                {
                    // OK saves the chosen item: 0 the current grid layout, 1 the settings, 2 the
                    // record limit.
                    case DialogResult.OK:
                        switch (form1.What)
                        {
                            case 0: _data.SaveLayout(new rrListLayoutExt(_grid.DisplayLayout, true).GetData()); break;
                            case 1: _data.SaveSettings(); break;
                            case 2: _data.SaveRecLimit(); break;
                        }
                        break;
                    // Abort restores the stored layout or settings and reapplies them to the grid;
                    // only choices 0 and 1 are handled here.
                    case DialogResult.Abort:
                        switch (form1.What)
                        {
                            case 0: _data.RestoreLayout(); ApplyListLayout(); break;
                            case 1: _data.RestoreSettings(); ApplyListSetting(); break;
                        }
                        break;
                }
            }
        }

        #endregion
        // other
        #region other

        public void ResetView()
        {
            // With no loader nothing happens; ResetViewOK reports this so the menu disables the
            // button.
            if (_loader != null) _loader();
        }

        public void RefreshFilters()
        {
            _grid.DisplayLayout.RefreshFilters();
        }

        #endregion
        // export / print
        #region export / print

        public bool useHeaderCaptionForExporting = false;

        public void ExportExcel()
        {
            // The flag defaults to false and can be changed on the instance before the export
            // runs.
            _grid.ExportExcel(useHeaderCaptionForExporting);
        }

        public void ExportPDF()
        {
            // Page orientation comes from the data's printing options; Print also passes the page
            // setting.
            _grid.ExportPDF(_data.Printing.Portrait, _data);
        }

        public void Print()
        {
            _grid.Print(_data.Printing.Portrait, _data.Printing.Pages, _data, true);
        }

        #endregion

        public bool LayoutOK { get { return _data.LayoutsEnabled; } }
        public bool MemorizeOK { get { return _data.Enabled; } }
        public bool ResetViewOK { get { return (_loader != null); } }
        /// <summary>
        /// Reads the grid's current filtering switch, so it reflects the last Filtering value
        /// applied by ApplyListSetting or any other change made to the grid.
        /// </summary>
        public bool RefreshFiltersOK { get { return (_grid.DisplayLayout.Override.AllowRowFiltering == Infragistics.Win.DefaultableBoolean.True); } }
    }
}

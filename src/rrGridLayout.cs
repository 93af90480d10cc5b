/*
 * Models a grid's saved column layout, list settings, record limit and print options, and moves
 * layouts between these records and an Infragistics UltraGrid. rrListLayoutExt bridges the two
 * sides: it is built from a stored rrListLayout or read from a live grid, holds per-band column
 * lists sorted by position, and either applies them to a grid or turns them back into an
 * rrListLayout via GetData. rrGridColumnTag objects kept in grid column tags carry each column's
 * active/enabled state and a snapshot of its layout values. rrListDataExt caches one form's record
 * limit, settings and layouts from a FormLayoutSettings store and reloads them after every save or
 * restore.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace MELDADEX.RMSPOP.Forms
  {
  public class rrGridColumn
    {
    public string Name;

    public int P;
    public int W;
    public int V;
    public int A;
    public int F;

    public rrGridColumn() { }
    public rrGridColumn(string name)
      {
      Name = name;
      }
    /// <summary>
    /// Stores the three flags as 1 or 0 in V, A and F; rrGridColumnExt reads them back by comparing
    /// with 1.
    /// </summary>
    public rrGridColumn(string name, int position, int width, bool visible, bool autoFit, bool isfixed) : this(name)
      {
      P = position;
      W = width;
      V = visible ? 1 : 0;
      A = autoFit ? 1 : 0;
      F = isfixed ? 1 : 0;
      }
    }

  public class rrGridBand
    {
    public rrGridColumn AddColumn(rrGridColumn col)
      {
      _ls.Add(col);
      return col;
      }
    /// <summary>
    /// The new column's position is the band's column count before adding, so columns added one by
    /// one get positions 0, 1, 2 and so on.
    /// </summary>
    public rrGridColumn AddColumn(string name, int width, bool visible, bool autoFit, bool isfixed)
      {
      rrGridColumn col = new rrGridColumn(name, _ls.Count, width, visible, autoFit, isfixed);
      return AddColumn(col);
      }

    [XmlArray("Columns"), XmlArrayItem("Column", typeof(rrGridColumn))]
    public List<rrGridColumn> Columns
      {
      get { return _ls; }
      }
    private List<rrGridColumn> _ls = new List<rrGridColumn>();
    }

  [XmlRoot("Layout")]
  public class rrListLayout
    {
    public rrGridBand AddBand()
      {
      rrGridBand band = new rrGridBand();
      _ls.Add(band);
      return band;
      }

    [XmlArray("Bands"), XmlArrayItem("Band", typeof(rrGridBand))]
    public List<rrGridBand> Bands
      {
      get { return _ls; }
      }
    private List<rrGridBand> _ls = new List<rrGridBand>();
    }

  [XmlRoot("Settings")]
  public class rrListSettings
    {
    public rrGridAutoFit AutoFit;
    public bool SearchBox;
    public bool Filtering;
    public bool GroupBy;
    public bool Summaries;
    public bool FixHeaders;
    public bool FixRows;

    public rrGridBoolean ChildFiltering;
    public rrGridBoolean ChildGroupBy;
    public rrGridBoolean ChildSummaries;
    public rrGridBoolean ChildFixHeaders;
    public rrGridBoolean ChildFixRows;

    public rrListSettings() { }
    /// <summary>
    /// Copies every setting field by field from copy, which must not be null.
    /// </summary>
    public rrListSettings(rrListSettings copy)
      {
      this.AutoFit = copy.AutoFit;
      this.SearchBox = copy.SearchBox;
      this.Filtering = copy.Filtering;
      this.GroupBy = copy.GroupBy;
      this.Summaries = copy.Summaries;
      this.FixHeaders = copy.FixHeaders;
      this.FixRows = copy.FixRows;

      this.ChildFiltering = copy.ChildFiltering;
      this.ChildGroupBy = copy.ChildGroupBy;
      this.ChildSummaries = copy.ChildSummaries;
      this.ChildFixHeaders = copy.ChildFixHeaders;
      this.ChildFixRows = copy.ChildFixRows;
      }
    }

  public class rrListRecLimit
    {
    private int _records;
    private bool _filters;

    public rrListRecLimit(int records, bool filters)
      {
      _records = records;
      _filters = filters;
      }
    /// <summary>
    /// Parses the "records:filters" form written by ToString; for example "500:1" gives 500 records
    /// with filters on. Null or empty text, or text without a colon, leaves 0 and false; a
    /// non-numeric first part leaves records at 0 because TryParse writes 0 on failure; parts after
    /// the second are ignored.
    /// </summary>
    public rrListRecLimit(string text)
      {
      if (string.IsNullOrEmpty(text)) return;
      string[] parts = text.Split(new char[] { ':' });
      if (parts == null || parts.Length < 2) return;
      Int32.TryParse(parts[0], out _records);
      _filters = parts[1] == "1";
      }
    public override string ToString()
      {
      // Writes the flag as 1 or 0 so the string constructor can read it back with its "1" test.
      return string.Format("{0}:{1}", _records, _filters ? 1 : 0);
      }

    public int Records
      {
      get { return _records; }
      }
    public bool Filters
      {
      get { return _filters; }
      }
    }

  public class rrListPrinting
    {
    public int Pages;
    public bool Portrait;

    public rrListPrinting(int pages, bool portrait)
      {
      Pages = pages;
      Portrait = portrait;
      }
    /// <summary>
    /// Parses "pages:portrait" the same way as rrListRecLimit; for example "2:1" gives two pages in
    /// portrait, and bad or missing text leaves Pages at 0 and Portrait false.
    /// </summary>
    public rrListPrinting(string text)
      {
      if (string.IsNullOrEmpty(text)) return;
      string[] parts = text.Split(new char[] { ':' });
      if (parts == null || parts.Length < 2) return;
      Int32.TryParse(parts[0], out Pages);
      Portrait = parts[1] == "1";
      }
    public override string ToString()
      {
      return string.Format("{0}:{1}", Pages, Portrait ? 1 : 0);
      }
    }

  public class rrListData
    {
    public rrListRecLimit RecLimit;
    public rrListSettings Settings;
    public rrListLayout[] Layouts;
    }


  /// <summary>
  /// Wraps an rrGridColumn and adds a caption; each setter writes straight into the wrapped column,
  /// so changes show up in the object returned by Column and in rrListLayoutExt.GetData.
  /// </summary>
  public class rrGridColumnExt : IComparable
    {
    private rrGridColumn _col;
    private string _caption;

    public rrGridColumnExt(rrGridColumn column)
      {
      // Rejects a null column with ArgumentException rather than ArgumentNullException.
      if (column == null) throw new ArgumentException("column");
      _col = column;
      }
    public rrGridColumnExt(string name, string caption)
      {
      if (string.IsNullOrEmpty(name)) throw new ArgumentException("column");
      _col = new rrGridColumn(name);
      _caption = caption;
      }

    public rrGridColumn Column
      {
      get { return _col; }
      }
    public string Name
      {
      get { return _col.Name; }
      }
    public string Caption
      {
      get { return _caption; }
      }
    public bool Visible
      {
      get { return _col.V == 1; }
      set { _col.V = value ? 1 : 0; }
      }
    public bool AutoFit
      {
      get { return _col.A == 1; }
      set { _col.A = value ? 1 : 0; }
      }
    public bool Fixed
      {
      get { return _col.F == 1; }
      set { _col.F = value ? 1 : 0; }
      }
    public int Position
      {
      get { return _col.P; }
      set { _col.P = value; }
      }
    public int Width
      {
      get { return _col.W; }
      set { _col.W = value; }
      }

    /// <summary>
    /// Orders columns by Position so List.Sort puts them in display order; anything that is not an
    /// rrGridColumnExt compares as smaller than this column.
    /// </summary>
    public int CompareTo(object obj)
      {
      rrGridColumnExt col = obj as rrGridColumnExt;
      if (col == null) return 1;
      return this.Position.CompareTo(col.Position);
      }
    }

  /// <summary>
  /// Kept in an UltraGridColumn's Tag; Active and Enabled are fixed at construction (Active can
  /// change through Activate), while the visible, auto-fit, fixed and width values stay default
  /// until Copy runs.
  /// </summary>
  public class rrGridColumnTag
    {
    private object _tag;
    private bool _inited;
    private bool _enabled;
    private bool _active;
    private bool _visible;
    private bool _autoFit;
    private bool _fixed;
    private int _width;

    public rrGridColumnTag(bool active, bool enabled)
      {
      _active = active;
      _enabled = enabled;
      }

    public bool Initialized
      {
      get { return _inited; }
      }
    public bool Active
      {
      get { return _active; }
      }
    public bool Enabled
      {
      get { return _enabled; }
      }
    public object Tag
      {
      get { return _tag; }
      set { _tag = value; }
      }
    public bool Visible
      {
      get { return _visible; }
      }
    public bool AutoFit
      {
      get { return _autoFit; }
      }
    public bool Fixed
      {
      get { return _fixed; }
      }
    public int Width
      {
      get { return _width; }
      }

    /// <summary>
    /// Snapshots the layout values last applied to the column and marks the tag initialized, so a
    /// later grid read takes visibility from here instead of from the grid's Hidden flag.
    /// </summary>
    public void Copy(rrGridColumnExt col)
      {
      _inited = true;
      _visible = col.Visible;
      _autoFit = col.AutoFit;
      _fixed = col.Fixed;
      _width = col.Width;
      }
    /// <summary>
    /// Does nothing when the column key is missing or the column has no rrGridColumnTag.
    /// </summary>
    public static void Activate(UltraGridBand band, string col, bool value)
      {
      if (band == null) throw new ArgumentNullException("band");
      if (!band.Columns.Exists(col)) return;
      UltraGridColumn column = band.Columns[col];
      rrGridColumnTag tag = column.Tag as rrGridColumnTag;
      if (tag == null) return;
      tag._active = value;
      // A column shows only when it is both visible in the layout and active; before Copy has run
      // _visible is false, so the column ends hidden whatever value is passed.
      column.Hidden = !tag._visible || !tag._active;
      }
    }

  public class rrListLayoutExt
    {
    /// <summary>
    /// One list of columns per band, indexed the same as the grid's bands.
    /// </summary>
    private List<rrGridColumnExt>[] _bands;

    public rrListLayoutExt(rrListLayout l)
      {
      if (l == null) throw new ArgumentNullException("layout");
      _bands = new List<rrGridColumnExt>[l.Bands.Count];
      for (int b = 0; b < l.Bands.Count; b++)
        {
        _bands[b] = new List<rrGridColumnExt>();
        foreach (rrGridColumn col in l.Bands[b].Columns)
          _bands[b].Add(new rrGridColumnExt(col));
        // Sorting by saved position puts each band's columns in the order they were displayed.
        _bands[b].Sort();
        }
      }
    public rrListLayoutExt(UltraGridLayout g, bool save)
      {
      if (g == null) throw new ArgumentNullException("grid");
      _bands = new List<rrGridColumnExt>[g.Bands.Count];
      rrGridColumnTag tag;
      UltraGridBand bnd;
      UltraGridColumn gridCol;
      rrGridColumnExt col;
      for (int b = 0; b < g.Bands.Count; b++)
        {
        bnd = g.Bands[b];
        _bands[b] = new List<rrGridColumnExt>();
        // Hidden bands keep an empty list so that later band indexes still line up with the grid.
        if (bnd.Hidden) continue;
        for (int c = 0; c < bnd.Columns.Count; c++)
          {
          gridCol = bnd.Columns[c];
          if (gridCol.ExcludeFromColumnChooser == ExcludeFromColumnChooser.True) continue;
          col = new rrGridColumnExt(gridCol.Key, gridCol.Header.Caption);
          col.Position = gridCol.Header.VisiblePosition;
          col.Width = gridCol.Width;
          col.AutoFit = gridCol.ProportionalResize;
          col.Fixed = gridCol.Header.Fixed;
          tag = gridCol.Tag as rrGridColumnTag;
          // An initialized tag holds the layout's visibility, which differs from the grid's Hidden
          // flag when the column was hidden only for being inactive.
          if (tag != null && tag.Initialized) col.Visible = tag.Visible;
          else col.Visible = !gridCol.Hidden;
          // When save is true every column is kept; otherwise a column whose tag is disabled is
          // dropped unless the tag is active. For example save false with Enabled false and Active
          // true keeps the column, and with Active false drops it.
          if (!(!save && tag != null && !tag.Enabled) || tag.Active) _bands[b].Add(col);
          }
        _bands[b].Sort();
        }
      }

    /// <summary>
    /// Applies only to bands present both here and in the grid; grid columns not named in the
    /// layout are left as they are.
    /// </summary>
    public void Apply(UltraGridLayout g, bool init)
      {
      if (g == null) throw new ArgumentNullException("grid");
      rrGridColumnTag tag;
      UltraGridBand bnd;
      UltraGridColumn col;
      List<UltraGridColumn> fixedCols = new List<UltraGridColumn>();
      List<UltraGridColumn> visiCols = new List<UltraGridColumn>();
      for (int band = 0; band < _bands.Length && band < g.Bands.Count; band++)
        {
        fixedCols.Clear();
        bnd = g.Bands[band];
        int pos = 0;
        // All headers are unfixed first and the fixed ones are set again only after the band's
        // loop, so fixing follows the stored flags alone.
        bnd.UnfixAllHeaders();
        foreach (rrGridColumnExt column in _bands[band])
          if (bnd.Columns.Exists(column.Name))
            {
            col = bnd.Columns[column.Name];
            if (col.ExcludeFromColumnChooser == ExcludeFromColumnChooser.True) continue;
            tag = col.Tag as rrGridColumnTag;
            if (tag != null) tag.Copy(column);
            // Position and width are written only when init is true; otherwise only visibility,
            // proportional resize and fixing are applied.
            if (init)
              {
              col.Header.VisiblePosition = pos;
              col.Width = column.Width;
              }
            // pos counts only columns that exist in the grid and are not excluded, so positions
            // stay contiguous, for example 0, 1, 2 even if a stored column is missing.
            pos++;
            // An inactive tag forces the column hidden regardless of the layout's visibility, and
            // the column is not collected for unhiding.
            if (tag != null && !tag.Active)
              {
              col.Hidden = true;
              }
            else
              {
              col.Hidden = !column.Visible;
              if (column.Visible) visiCols.Add(col);
              }
            col.ProportionalResize = column.AutoFit;
            if (column.Fixed) fixedCols.Add(col);
            }
        foreach (UltraGridColumn col2 in fixedCols)
          col2.Header.Fixed = true;
        // Columns collected as visible are set not hidden again after the band has been processed.
        foreach (UltraGridColumn col3 in visiCols)
          col3.Hidden = false;
        }
      }
    /// <summary>
    /// Adds the same rrGridColumn objects held by the wrappers, in sorted order but with their P
    /// values unchanged.
    /// </summary>
    public rrListLayout GetData()
      {
      rrListLayout l = new rrListLayout();
      rrGridBand bnd;
      for (int b = 0; b < _bands.Length; b++)
        {
        bnd = l.AddBand();
        foreach (rrGridColumnExt col in _bands[b])
          bnd.AddColumn(col.Column);
        }
      return l;
      }

    public int Bands
      {
      get { return _bands.Length; }
      }
    public List<rrGridColumnExt> this[int band]
      {
      get
        {
        // Throws for an index outside 0 to Bands minus 1 instead of returning null.
        if (band < 0 || band >= _bands.Length) throw new ArgumentOutOfRangeException("band");
        return _bands[band];
        }
      }
    }

  public class rrListDataExt
    {
    private bool _layoutsOK = false;

    private rrListSettingsType _settingsType = rrListSettingsType.None;
    private rrListSettingsFeature _settingsFeature = rrListSettingsFeature.None;
    private rrListRecLimitType _recLimitType = rrListRecLimitType.None;

    private rrListSettings _settings = null;
    private rrListSettings _setting0 = null;//default settings

    private rrListLayout[] _layouts = null;

    private string _formName;
    private int _maxrecords = 0;
    private bool _mustfilter = false;

    private int _settingsLevel = 0;

    private byte _layoutidx = 0;

    private rrListPrinting _printing = null;

    private FormLayoutSettings _formData;

    /// <summary>
    /// Starts with layouts on, standard settings with all features, no record limit and single-page
    /// printing with Portrait false.
    /// </summary>
    public rrListDataExt(FormLayoutSettings formdata)
      {
      _formData = formdata;
      _layoutsOK = true;
      _settingsType = rrListSettingsType.Standard;
      _settingsFeature = rrListSettingsFeature.All;
      _printing = new rrListPrinting(1, false);
      }

    public bool Enabled
      {
      get { return LayoutsEnabled || SettingsEnabled || RecLimitEnabled; }
      }

    public bool LayoutsEnabled
      {
      get { return _layoutsOK; }
      set { _layoutsOK = value; }
      }
    public byte LayoutIndex
      {
      get { return _layoutidx; }
      set { _layoutidx = value; }
      }

    public bool SettingsEnabled
      {
      get { return _settingsType != rrListSettingsType.None; }
      }
    public rrListSettingsType SettingsType
      {
      get { return _settingsType; }
      set { _settingsType = value; }
      }

    public rrListSettingsFeature SettingsFeature
      {
      get { return _settingsFeature; }
      set { _settingsFeature = value; }
      }
    /// <summary>
    /// True when any flag in the given value is also set in the enabled features.
    /// </summary>
    public bool IsSettingsFeatureOK(rrListSettingsFeature future)
      {
      return (_settingsFeature & future) != 0;
      }

    public bool RecLimitEnabled
      {
      get { return _recLimitType != rrListRecLimitType.None; }
      }
    public rrListRecLimitType RecLimitType
      {
      get { return _recLimitType; }
      set
        {
        _recLimitType = value;
        // None clears both the limit and the filter requirement, and MaxRec clears only the filter
        // requirement; other types keep the current values.
        switch (value)
          {
          case rrListRecLimitType.None:
              _maxrecords = 0;
              _mustfilter = false;
              break;
          case rrListRecLimitType.MaxRec:
              _mustfilter = false;
              break;
          }
        }
      }
    internal Int32 iMaxRecords
      {
      get { return _maxrecords; }
      set { _maxrecords = value; }
      }
    public Int32 MaxRecords
      {
      // With a limit type set and no positive stored limit the form's MaxListRows is used instead;
      // for example MaxRec with 0 stored returns MaxListRows, while 250 stored returns 250.
      get { return _recLimitType == rrListRecLimitType.None || _maxrecords > 0 ? _maxrecords : _formData.MaxListRows; }
      }
    internal bool iForceFilters
      {
      get { return _mustfilter; }
      set { _mustfilter = value; }
      }
    public bool ForceFilters
      {
      get { return _mustfilter; }
      }

    public int SettingsLevel
      {
      get { return _settingsLevel; }
      }
    public rrListSettings Settings
      {
      get { return _settings; }
      }
    public rrListSettings DefaultSettings
      {
      get
        {
        // Built on first use as a copy of the form's settings, so later changes to it do not write
        // back to the form's settings object.
        if (_setting0 == null) _setting0 = new rrListSettings(_formData.Settings);
        return _setting0;
        }
      }
    public rrListLayout Layout
      {
      get
        {
        if (_layouts == null) return null;
        // Returns null when no layouts were loaded or the index is past the end of the loaded
        // array.
        if (_layoutidx < 0 || _layoutidx >= _layouts.Length) return null;
        return _layouts[_layoutidx];
        }
      }
    public rrListPrinting Printing
      {
      get { return _printing; }
      }

    public string FilterStr { get; set; }
    public string StoreName { get; set; }
    public string StoreAddress { get; set; }
    public string StoreLogo { get; set; }

    public void LoadDefaultSettings()
      {
      _settings = DefaultSettings;
      }
    /// <summary>
    /// The name is stored even when nothing is enabled, so later save and restore calls still know
    /// the form.
    /// </summary>
    public void Load(string objectid)
      {
      _formName = objectid;
      if (!this.Enabled) return;

      Reload();
      }
    public void LoadDefaultSetting(string objectid)
      {
      _settings = DefaultSettings;
      }
    public void SaveRecLimit()
      {
      // Skips saving when limits are off or no form name is known; after saving, Reload reads the
      // stored values back into this object.
      if (!RecLimitEnabled || _formName == "") return;

      _formData.SaveRecLimit(_formName, new rrListRecLimit(_maxrecords, _mustfilter));

      Reload();
      }
    public void SaveSettings()
      {
      if (!SettingsEnabled || _formName == "") return;

      _formData.SaveSettings(_formName, _settings);

      Reload();
      }
    public void RestoreSettings()
      {
      if (!SettingsEnabled || _formName == "") return;

      _formData.RestoreSettings(_formName);

      Reload();
      }

    public void SaveLayout(rrListLayout layout)
      {
      if (!LayoutsEnabled || _formName == "") return;

      _formData.SaveLayout(_formName, _layoutidx, layout);

      Reload();
      }

    /// <summary>
    /// Saves under an explicit form name at the current layout index, without checking
    /// LayoutsEnabled and without reloading.
    /// </summary>
    public bool SaveMemorizeLayout(string formName, rrListLayout layout)
      {
      if (formName == "") return false;

      _formData.SaveLayout(formName, _layoutidx, layout);

      return true;
      }

    public void RestoreLayout()
      {
      if (!LayoutsEnabled || _formName == "") return;

      _formData.RestoreLayout(_formName, _layoutidx);

      Reload();
      }
    /// <summary>
    /// Clears every cached value before reading, so anything the store lacks falls back to 0,
    /// false, null or the default settings.
    /// </summary>
    private void Reload()
      {
      _maxrecords = 0;
      _mustfilter = false;

      _settings = null;
      _settingsLevel = 0;

      _layouts = null;

      rrListSettings deflt = _setting0;
      // Uses DefaultSettings only if it was already created, and otherwise the form's settings
      // directly, without creating DefaultSettings.
      if (deflt == null) deflt = _formData.Settings;

      rrListData data = _formData.GetListData(_formName);
      if (data != null)
        {
        if (this.RecLimitEnabled && data.RecLimit != null)
          {
          // Full reads both the record count and the filter flag; MaxRec reads only the record
          // count.
          if (_recLimitType == rrListRecLimitType.Full) _mustfilter = data.RecLimit.Filters;
          if (_recLimitType == rrListRecLimitType.MaxRec ||
              _recLimitType == rrListRecLimitType.Full)
            _maxrecords = data.RecLimit.Records;
          }

        if (this.SettingsEnabled && data.Settings != null)
          {
          // Stored settings replace the defaults, and the level becomes 1 to show they came from
          // the store instead of from the defaults.
          deflt = data.Settings;
          _settingsLevel = 1;
          }

        if (this.LayoutsEnabled)
          {
          _layouts = data.Layouts;
          }
        }

      // Copies only enabled features into a new settings object; the rest keep their type
      // defaults, for example false for the boolean options.
      if (this.SettingsEnabled)
        {
        _settings = new rrListSettings();
        if (IsSettingsFeatureOK(rrListSettingsFeature.AutoFit)) _settings.AutoFit = deflt.AutoFit;
        if (IsSettingsFeatureOK(rrListSettingsFeature.SearchBox)) _settings.SearchBox = deflt.SearchBox;
        if (IsSettingsFeatureOK(rrListSettingsFeature.Filtering)) _settings.Filtering = deflt.Filtering;
        if (IsSettingsFeatureOK(rrListSettingsFeature.GroupBy)) _settings.GroupBy = deflt.GroupBy;
        if (IsSettingsFeatureOK(rrListSettingsFeature.Summaries)) _settings.Summaries = deflt.Summaries;
        if (IsSettingsFeatureOK(rrListSettingsFeature.FixHeaders)) _settings.FixHeaders = deflt.FixHeaders;
        if (IsSettingsFeatureOK(rrListSettingsFeature.FixRows)) _settings.FixRows = deflt.FixRows;
        }
      }
    }
  }

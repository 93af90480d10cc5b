/*
 * Provides a base Windows Forms card window that edits a single record from a ribbon toolbar, with
 * virtual hooks that descendant cards override. Callers open a record with OpenRecord. That call
 * runs InitForm to set captions and the read-only layout, then InitRecord, then extended-property
 * loading, central-mode restrictions and view-only access checks, in that order. Toolbar clicks go
 * through ultraTB_ToolClick into ToolbarClicked, which maps tool keys to the save variants,
 * refresh, close, filter, navigation and row hooks. Every save goes through SaveRecordBase, which
 * commits pending edits, calls the SaveRecord hook, saves extended properties and notifies the
 * owning form. On close, the Closing handler decides whether to prompt for a save, based on store
 * type, read-only state, access rights and HasChanges.
 */
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared;
using System;
using MELDADEX.APP.Forms.Helper;
using MELDADEX.APP.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using MELDADEX.APP.BO;
using MELDADEX.AR.DB;
using MELDADEX.AR.BO;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using MELDADEX.Entities.ExtendedProperties;
using System.Drawing;
using System.Data;
using MELDADEX.APP.Forms.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using PopServerService.POS;
namespace MELDADEX.RMSPOP.Forms.Base
{
    public class frmBaseCard : FrmBase, MELDADEX.APP.Forms.IChildForm
    {
        public IParentNavigator Navigator
        {
            get; set;
        }
        /// <summary>
        /// Navigation hook. ToolbarClicked passes 1 for FIRST, 2 for PREV, 3 for NEXT and 4 for
        /// LAST. The base version does nothing.
        /// </summary>
        virtual protected void Navigate(int action)
        {
        }

        /// <summary>
        /// The Closing handler consults this only when the store type is remote. The base version
        /// returns true only for a local store, so a remote-store card closes without a save prompt
        /// unless a descendant overrides it.
        /// </summary>
        virtual protected bool PromptForSaveOnExit()
        {
            return ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.sLOCAL;
        }

        /// <summary>
        /// Right key passed to CheckHasViewOnlyAccess by both the Closing handler and
        /// OnFormLoadFinished. The base version returns an empty string.
        /// </summary>
        virtual protected string GetManagerRightKey
        {
            get
            {
                return "";
            }
        }

        public string ToolbarClickedKey { get; set; }

        /// <summary>
        /// Parent form that gets SynchRecord(ParentRecordID, 0) after each successful
        /// SaveRecordBase. When it is null, no notification is sent. It is exposed through
        /// RecordOwner.
        /// </summary>
        private MELDADEX.APP.Forms.IParentForm _lowner;
        protected DateTime _lastStamp = DateTime.MinValue;
        /// <summary>
        /// Set only by the InitRecord overloads. ReadOnly is true exactly when this is View, and
        /// REFRESH uses it to choose between reloading as Add or as Edit.
        /// </summary>
        private CardFormAction _action;
        protected bool _objLoaded = false;
        /// <summary>
        /// When true, CLOSE sets DialogResult to Cancel only after base.Validate() succeeds.
        /// Otherwise CLOSE cancels without validating.
        /// </summary>
        protected bool _noCommit = false;
        protected bool _dataloaded = false;
        protected frmFilter _formFilter = null;
        protected rrTableView _listView = null;
        protected rrFilterConditions _userflt = null;
        protected DataSet _listData = null;
        protected DataSet _listCopy = null;
        protected bool _keepFilter = false;
        protected CurrencyManager _listMng = null;
        protected DateTime _lastFetch = DateTime.MinValue;
        /// <summary>
        /// Set before Save &amp; Close assigns DialogResult.OK. That assignment raises Closing, and
        /// this flag makes the handler return at once, so no second save prompt appears. It is
        /// reset to false if validation or the save fails.
        /// </summary>
        private bool _saveActionPerformed = false;
        /// <summary>
        /// True only while ToolbarClicked handles SAVE1, SAVE2 or SAVE3, and reset at the end of
        /// every click. Hooks called during a save can read it.
        /// </summary>
        protected bool SaveActionPerformed;
        /// <summary>
        /// When false, the Closing handler closes after validation without asking to save.
        /// </summary>
        protected bool _hasSaveAccess = true;

        /// <summary>
        /// Static, so every card instance shares the one resolved access manager.
        /// </summary>
        private static ContextAccessManager _accessMgr;
        private bool hasSaveRights = false;
        protected const int MAX_SERIAL_NUMBER_LENGTH = 50;
        protected const int MAX_PICTURE_FILE_PATH_LENGTH = 260;
        protected const int MAX_PICTURE_FILE_NAME_LENGTH = 50;

        /// <summary>
        /// When null, extended-property formatting and saving are skipped.
        /// </summary>
        protected EntityExtendedProperties extendedObject = null;
        /// <summary>
        /// Rebuilt with the record ID in OpenRecord(action, int), and with 0 after Save &amp; New.
        /// SaveExtendedProperties expects it to exist whenever extendedObject is set.
        /// </summary>
        private UIHelper extPropertiesHelper;

        protected bool _lookupMode = false;

        /// <summary>
        /// Resolves the manager from ServiceProvider on first read and caches it in the static
        /// field. If the lookup yields null, it is tried again on the next read, and callers here
        /// skip the view-only checks while it is null.
        /// </summary>
        protected ContextAccessManager AccessManager
        {
            get
            {
                if (_accessMgr == null)
                    _accessMgr = ServiceProvider.Instance.GetObject(typeof(ContextAccessManager)) as ContextAccessManager;

                return _accessMgr;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because _toolBar returns ultraTB, which it creates.
        /// Control validation tracking is wired only once the form is first shown, when descendant
        /// controls exist.
        /// </summary>
        public frmBaseCard()
        {
            this.InitializeComponent();
            _toolBar.CreationFilter = new MELDADEX.APP.Forms.Common.HideFileMenuCreationFilter();
            this.Shown += FrmBaseCard_Shown;
        }
        /// <summary>
        /// Walks every top-level control once so that each leaf control reports to
        /// Control_Validated.
        /// </summary>
        private void FrmBaseCard_Shown(object sender, EventArgs e)
        {
            foreach (Control c in Controls)
            {
                LoadControls(c);
            }
        }

        /// <summary>
        /// Recursive. Containers with children only recurse and return, and only leaf controls get
        /// the Validated handler. An UltraGrid with embedded editor children is therefore reached
        /// through those children, which is why Control_Validated also checks the sender's parent.
        /// </summary>
        private void LoadControls(Control ctlParent)
        {
            if (ctlParent.Controls != null && ctlParent.Controls.Count > 0)
            {
                foreach (Control c in ctlParent.Controls)
                    LoadControls(c);
                return;
            }
            else
            {
                ctlParent.Validated += this.Control_Validated;
            }
        }
        /// <summary>
        /// Records the last validated control. For a grid, or a child whose parent is a grid, it
        /// stores a Tuple of the grid, the active row index and the active column key, and either
        /// of the last two may be null. For anything else it stores the sender itself.
        /// </summary>
        private void Control_Validated(object s, System.EventArgs e)
        {
            var uGrid = s as Infragistics.Win.UltraWinGrid.UltraGrid;
            if (uGrid == null) uGrid = (s as Control)?.Parent as Infragistics.Win.UltraWinGrid.UltraGrid;
            if (uGrid != null) this.cachedActiveControl = Tuple.Create<object, int?, string>(uGrid, uGrid?.ActiveRow?.Index, uGrid?.ActiveCell?.Column?.Key);
            else this.cachedActiveControl = s;
        }
        /// <summary>
        /// Holds the last validated control or grid position for descendants. The Closing handler
        /// clears it after a save prompt completes.
        /// </summary>
        protected object cachedActiveControl;

        /// <summary>
        /// Applies only to a remote store. The lowercased form Name is matched against the list by
        /// substring. For example, "frmCustomerCard" contains "customer", so result is true and
        /// SetToolbarAccessibilityRMHCMode(false) is applied to the SAVE group. An unmatched name
        /// passes true.
        /// </summary>
        private void InitCentralMode()
        {
            var entityNames = new[] { "storeconfiguration", "passwordpolicy", "timeclock", "paymentprofile", "deviceprofile", "functionalityprofile", "receiptformat", "offlineinv", "salesrep", "register", "transferin", "transferout", "order", "invoice", "creditnote", "customposbutton", "customer", "frmshippingaddress", "ordercharge", "posprofile", "poledisplay", "displaychannel", "custombutton", "layout", "panel", "postaskpad", "userroles", "privilegeseditor" };

            if (ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.sREMOTE)
            {
                var result = entityNames.Any(entity => this.Name.ToLower().Contains(entity));
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].SetToolbarAccessibilityRMHCMode(!result);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CLOSE");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE3");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab23 = new Infragistics.Win.UltraWinToolbars.RibbonTab("HOME");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup80 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("SAVE");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("REFRESH");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup81 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("DATAOPT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NEW");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DELETE");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("COPY");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup82 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("NAV");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FIRST");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PREV");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NEXT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LAST");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup83 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ListOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup84 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("EXIT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CLOSE");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CLOSE");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE1");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE2");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SAVE3");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FIRST");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PREV");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NEXT");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LAST");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("REFRESH");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NEW");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDIT");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DELETE");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("COPY");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridView");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridSave");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCard));
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTB = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.errPRV = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Enabled = false;
            this.cmdCancel.Location = new System.Drawing.Point(12, 40);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Visible = false;
            // 
            // _frmBase_Toolbars_Dock_Area_Left
            // 
            this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 176);
            this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
            this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 87);
            this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraTB;
            // 
            // ultraTB
            // 
            this.ultraTB.DesignerFlags = 1;
            this.ultraTB.DockWithinContainer = this;
            this.ultraTB.DockWithinContainerBaseType = typeof(MELDADEX.RMSPOP.Forms.Base.FrmBase);
            this.ultraTB.Office2007UICompatibility = false;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool47});
            buttonTool48.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            this.ultraTB.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool48,
            buttonTool49,
            buttonTool50});
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance3.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance3;
            ribbonTab23.Caption = "Home";
            ribbonGroup80.Caption = "Save";
            buttonTool51.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool52.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool53.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool54.InstanceProps.IsFirstInGroup = true;
            buttonTool54.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup80.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54});
            ribbonGroup81.Caption = "Data Operations";
            buttonTool55.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool56.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool57.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool58.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup81.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58});
            ribbonGroup81.Visible = false;
            ribbonGroup82.Caption = "Navigate";
            buttonTool59.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool59.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool60.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool61.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool62.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup82.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool59,
            buttonTool60,
            buttonTool61,
            buttonTool62});
            ribbonGroup83.Caption = "List Options";
            ribbonGroup83.Visible = false;
            buttonTool63.InstanceProps.Caption = global::MELDADEX.APP.Resources.AppResource.FRM_LISTVIEW;
            buttonTool64.InstanceProps.Caption = global::MELDADEX.APP.Resources.AppResource.LBL_MEMORIZE;
            ribbonGroup83.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool63,
            buttonTool64});
            ribbonGroup84.Caption = "";
            buttonTool65.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup84.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool65});
            ribbonTab23.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup80,
            ribbonGroup81,
            ribbonGroup82,
            ribbonGroup83,
            ribbonGroup84});
            appearance11.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            ribbonTab23.GroupSettings.CaptionAppearance = appearance11;
            this.ultraTB.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab23});
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ShowFullMenusDelay = 500;
            this.ultraTB.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2013;
            appearance12.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.exit_10_48;
            buttonTool66.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.exit_10_24;
            buttonTool66.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool66.SharedPropsInternal.Caption = "Close";
            buttonTool66.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance14.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Save___Close_8_48;
            buttonTool67.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Save___Close_8_24;
            buttonTool67.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool67.SharedPropsInternal.Caption = "Save And Close";
            appearance16.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Save___New_2_48;
            buttonTool68.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Save___New_2_24;
            buttonTool68.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool68.SharedPropsInternal.Caption = "Save And New";
            appearance18.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Save___Edit_5_48;
            buttonTool69.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Save___Edit_5_24;
            buttonTool69.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool69.SharedPropsInternal.Caption = "Save And Edit";
            appearance20.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.FIRST_2_24;
            buttonTool70.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool70.SharedPropsInternal.Caption = "First";
            appearance21.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.PREVIOUS_5_24;
            buttonTool71.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool71.SharedPropsInternal.Caption = "Prev";
            appearance22.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.NEXT_2_24;
            buttonTool72.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool72.SharedPropsInternal.Caption = "Next";
            appearance23.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.LAST_3_24;
            buttonTool73.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool73.SharedPropsInternal.Caption = "Last";
            appearance24.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Refresh_4_48;
            buttonTool74.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Refresh_4_24;
            buttonTool74.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool74.SharedPropsInternal.Caption = "Refresh";
            appearance26.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Add_new_record_1_48;
            buttonTool75.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            appearance27.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Add_new_record_1_24;
            buttonTool75.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool75.SharedPropsInternal.Caption = "New";
            buttonTool75.SharedPropsInternal.Visible = false;
            appearance28.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Edit_record_6_48;
            buttonTool76.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            appearance29.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Edit_record_6_24;
            buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool76.SharedPropsInternal.Caption = "Edit";
            buttonTool76.SharedPropsInternal.Visible = false;
            appearance30.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.delete__record_6_48;
            buttonTool77.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            appearance31.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.delete__record_6_24;
            buttonTool77.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool77.SharedPropsInternal.Caption = "Delete";
            buttonTool77.SharedPropsInternal.Visible = false;
            appearance32.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.copy_record_4_24;
            buttonTool78.SharedPropsInternal.AppearancesLarge.Appearance = appearance32;
            appearance33.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.copy_record_2_24;
            buttonTool78.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
            buttonTool78.SharedPropsInternal.Caption = "Copy";
            buttonTool78.SharedPropsInternal.Visible = false;
            appearance34.Image = ((object)(resources.GetObject("appearance26.Image")));
            buttonTool79.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            appearance35.Image = ((object)(resources.GetObject("appearance27.Image")));
            buttonTool80.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            this.ultraTB.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool66,
            buttonTool67,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79,
            buttonTool80});
            this.ultraTB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraTB_ToolClick);
            // 
            // _frmBase_Toolbars_Dock_Area_Right
            // 
            this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(488, 176);
            this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
            this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 87);
            this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraTB;
            // 
            // _frmBase_Toolbars_Dock_Area_Bottom
            // 
            this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 263);
            this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
            this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(496, 8);
            this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraTB;
            // 
            // _frmBase_Toolbars_Dock_Area_Top
            // 
            this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
            this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(496, 176);
            this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraTB;
            // 
            // errPRV
            // 
            this.errPRV.ContainerControl = this;
            // 
            // frmBaseCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(496, 271);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBaseCard";
            this.Text = "Card";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBaseCard_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errPRV)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Protected so descendants can configure the ribbon directly; _toolBar returns this same
        /// manager.
        /// </summary>
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraTB;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private System.Windows.Forms.ErrorProvider errPRV;

        #endregion

        /// <summary>
        /// In this event we need to verify if the user has changed something on the form and ask
        /// him if he wants to save the changes
        /// </summary>
        private void frmBaseCard_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Exceptions are caught here so a failure during the close prompt is reported rather
            // than thrown out of the event. A CancellException is swallowed silently, leaving
            // e.Cancel as it was already set.
            try
            {
                // Clears the shared new-record flag on every close attempt, including ones that
                // end up cancelled.
                GlobalRMS.blnFormStatusNew = false;
                //We need to check for cancellation on close -- All Formbase overriden classes should check this flag.

                if (_saveActionPerformed) return;

                // Only in remote mode does PromptForSaveOnExit get a chance to skip the prompt. In
                // local mode, this check is bypassed entirely.
                if (ApplicationSession.Configuration.StoreType == MELDADEX.APP.Core.Shared.Contracts.StoreDatabaseType.sREMOTE)
                {
                    if (!PromptForSaveOnExit()) return;
                }

                // A card opened with View is never prompted.
                if (ReadOnly)
                    return; // Close without asking for data save

                // A validation failure cancels the close, so the user stays on the form with the
                // invalid input.
                if (!base.Validate())
                {
                    e.Cancel = true;
                    return;
                }
                if (!_hasSaveAccess)
                {
                    return;
                }

                //Don't ask to save if Form has no add/update/remove rights
                if (AccessManager != null && (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)))
                {
                    // Users with view-only access, either globally or for GetManagerRightKey,
                    // close without a prompt.
                    return; // Close without asking for data save
                }

                // The base HasChanges is always false, so a descendant must override it for any
                // prompt to appear.
                if (!HasChanges) // Close without asking for data save
                    return;

                // Yes saves through SaveRecordBase(0) and keeps the form open if the save fails.
                // Cancel keeps the form open. No closes and discards the changes.
                switch (ConfirmToSave())
                {
                    //Confirm the intention to save the record
                    case DialogResult.Yes:
                        if (!SaveRecordBase(0))
                        {
                            // SaveRecord failed; cancel event.
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.Cancel:
                        // Cancel was selected; cancel the event.
                        e.Cancel = true;
                        break;
                    default:
                        // default case: the user answered no; 
                        // no changes to 'cancel' status required;
                        break;
                }
                // Reached only when the prompt actually ran, not after any early return.
                cachedActiveControl = null;
            }
            catch (CancellException) { }
            catch (ValidationException eV)
            {
                GlobalRMS.HandleValidation(eV.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }

        }
        #region Toolbar related

        /// <summary>
        /// Reference to the ultraTB toolbar manager.
        /// </summary>
        protected UltraToolbarsManager _toolBar { get { return ultraTB; } }
        /// <summary>
        /// Reference to the error provider control.
        /// </summary>
        protected ErrorProvider _errPRV { get { return errPRV; } }

        /// <summary>
        /// Every exception from a tool click is reported here, so descendant ToolbarClicked
        /// overrides can throw ValidationException to show a message, or CancellException to abort
        /// silently.
        /// </summary>
        private void ultraTB_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                ToolbarClicked(e);
            }
            catch (CancellException) { }
            catch (ValidationException eV)
            {
                GlobalRMS.HandleValidation(eV.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        #endregion

        #region Form initializations

        /// <summary>
        /// Object overload. InitForm gets readOnly = true only for View, and InitRecord runs only
        /// if InitForm succeeds. InitCentralMode runs either way. Unlike the int overload, it skips
        /// extended properties, EnableSaveAndCloseCentralMode and OnFormLoadFinished.
        /// </summary>
        public bool OpenRecord(CardFormAction action, object obj)
        {
            bool bRet = false;
            try
            {
                if ((InitForm(action == CardFormAction.View)))
                    bRet = InitRecord(action, obj);
                InitCentralMode();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return bRet;
        }

        /// <summary>
        /// ID is an int, so this resolves to the int overload of OpenRecord. After a successful
        /// open, the Nav group is hidden again, so drill-down cards cannot move to other records.
        /// </summary>
        public bool OpenDrillDownRecord(int ID)
        {
            if (OpenRecord(CardFormAction.Edit, ID))
            {
                _toolBar.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The steps after the InitForm/InitRecord pair run even when those return false, and bRet
        /// reflects only InitRecord. OnFormLoadFinished runs last so that view-only access can hide
        /// ribbon groups after everything else has set them.
        /// </summary>
        public bool OpenRecord(CardFormAction action, int ID)
        {
            bool bRet = false;
            try
            {
                if (action != CardFormAction.Add)
                {
                    // InitForm and InitRecord set the Nav group visibility again afterwards, so
                    // the final state is the one InitRecord chooses.
                    _toolBar.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = true;
                }
                else
                {
                    _toolBar.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = false;
                }
                if (InitForm(action == CardFormAction.View))
                {
                    bRet = InitRecord(action, ID);
                }
                // The helper is bound to the record ID, which is 0 when adding.
                extPropertiesHelper = new UIHelper(GlobalRMS.DbRms.Session.ConnectionString, extendedObject, this, ID);
                extPropertiesHelper.LoadExtendedPropertiesTab();
                PerformFormattingOnExtendedProperties();
                InitCentralMode();
                EnableSaveAndCloseCentralMode();
                OnFormLoadFinished();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return bRet;
        }

        /// <summary>
        /// Does nothing until both an extended-properties object and its helper exist.
        /// </summary>
        protected void PerformFormattingOnExtendedProperties()
        {
            if (extendedObject == null || extPropertiesHelper == null)
                return;
            extPropertiesHelper.PerformFormattingOnExtendedProperties();
        }

        /// <summary>
        /// Base routine for toolbar click handlers. OS is Save, New, Close.
        /// </summary>
        /// <remarks>
        /// Descendants may call this base implementation from within their respective overrides;
        /// if so, the action will be judiciously termined, based on a class's offerings. Base routine
        /// obliges itself with copping the New, Close, Save action
        /// </remarks>
        virtual protected void ToolbarClicked(ToolClickEventArgs e)
        {
            // Exposed only for the duration of this click and cleared at the end of the method.
            SaveActionPerformed = (e.Tool.Key == "SAVE1" || e.Tool.Key == "SAVE2" || e.Tool.Key == "SAVE3");
            GlobalRMS.blnFormStatusNew = false;
            switch (e.Tool.Key)
            {
                // Save & Close. The flag is raised before DialogResult.OK is set, because that
                // assignment closes the form and raises Closing, which must not prompt again.
                // Validate runs before SaveRecordBase, and if either fails the flag is cleared.
                case "SAVE1":
                    _saveActionPerformed = true;
                    //SAVE & CLOSE
                    //Override this method in child to control save operations.
                    //The Execution order is important; must flow from most specific to more generic
                    if (base.Validate() && SaveRecordBase(0))
                        this.DialogResult = DialogResult.OK;
                    else
                        _saveActionPerformed = false;
                    break;
                // Save & New. The new-record flag stays true until the next click or close. After
                // a successful save, the form is reset as Add with ID 0 and a fresh
                // extended-property helper is built for record 0. A failed reset closes the form
                // with Abort.
                case "SAVE2":
                    //SAVE & NEW
                    GlobalRMS.blnFormStatusNew = true;
                    if (base.Validate() && SaveRecordBase(0)) 
                        if (!InitRecord(CardFormAction.Add, 0))
                            this.DialogResult = DialogResult.Abort;
                        else
                        {
                            extPropertiesHelper = new UIHelper(GlobalRMS.DbRms.Session.ConnectionString, extendedObject, this, 0);
                            extPropertiesHelper.LoadExtendedPropertiesTab();
                            PerformFormattingOnExtendedProperties();
                        }
                    break;
                // Save & Edit. The form reloads in Edit mode with RecordID, which a descendant is
                // expected to update after the save, and a failed reload closes it with Abort.
                case "SAVE3":
                    //SAVE & EDIT
                    if (base.Validate() && SaveRecordBase(0))
                        if (!InitRecord(CardFormAction.Edit, RecordID))
                            this.DialogResult = DialogResult.Abort;
                    break;
                // Asks for confirmation with No as the default button. Any action other than Add
                // reloads via Edit with the current RecordID, which discards unsaved edits without
                // a save prompt.
                case "REFRESH":
                    //REFRESH
                    if (MessageBox.Show(GlobalRMS.DbRms.Session.TextRms["MSG_ASK_SURE"], AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        if (_action == CardFormAction.Add)
                        {
                            if (!InitRecord(CardFormAction.Add, 0))
                                this.DialogResult = DialogResult.Abort;
                        }
                        else
                        {
                            if (!InitRecord(CardFormAction.Edit, RecordID))
                                this.DialogResult = DialogResult.Abort;
                        }
                    break;
                // Setting Cancel raises Closing, which may still ask to save if HasChanges is
                // true.
                case "CLOSE":
                    //CLOSE
                    if (_noCommit)
                    {
                        if (base.Validate()) this.DialogResult = DialogResult.Cancel;
                    }
                    else this.DialogResult = DialogResult.Cancel;
                    break;
                // Filter and RemoveFilter go to virtual hooks that are empty in this class.
                case "Filter":
                    //Handled in descendants
                    this.SetFilter();
                    break;
                case "RemoveFilter":
                    //Handled in descendants
                    this.DelFilter();
                    break;
                // Navigation codes passed on to Navigate: FIRST is 1, PREV is 2, NEXT is 3 and
                // LAST is 4.
                case "FIRST":
                    Navigate(1);
                    break;
                case "NEXT":
                    Navigate(3);
                    break;
                case "LAST":
                    Navigate(4);
                    break;
                case "PREV":
                    Navigate(2);
                    break;
                // The bool results of AddRow and RemoveRow are not used by the click handler.
                case "Add":
                    AddRow();
                    break;
                case "Remove":
                    RemoveRow();
                    break;

            }
            // Cleared after every key, including ones with no case.
            SaveActionPerformed = false;
        }

        /// <summary>
        /// Returns whatever RemoveSelRow returns. The base hook returns false.
        /// </summary>
        protected bool RemoveRow()
        {
            bool bRet = false;
            if (!RemoveSelRow())
                return false;
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Returns whatever AddNewRow returns. The base hook returns false.
        /// </summary>
        protected bool AddRow()
        {
            bool bRet = false;
            if (!AddNewRow())
                return false;
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// Save ExtendedProperties entry if ExtendedProperties available.
        /// </summary>
        protected void SaveExtendedProperties()
        {
            // Saves under ParentRecordID, so a detail card stores properties against its parent
            // record. When extendedObject is set, extPropertiesHelper must already exist.
            if (extendedObject != null)
            {
                extPropertiesHelper.recId = ParentRecordID;
                extPropertiesHelper.SaveExtendedProperties();
            }
        }
        #endregion
        /// <summary>Trigger action when a record is saved</summary>
        virtual protected void OnSaveFinished()
        {
        }
        /// <summary>
        /// Base save routine with passed action as parameter
        /// </summary>
        /// <returns></returns>
        virtual protected bool SaveRecordBase(int action)
        {
            // Clearing ActiveControl commits the focused editor's value before SaveRecord reads
            // it. If SaveRecord returns false, the method returns at once, skipping
            // InitRecordControl and the owner sync. Concurrency and SQL errors are reported, then
            // lead to InitRecordControl and a false result. Any other exception propagates to the
            // caller.
            bool bRet = false;
            try
            {
                base.ActiveControl = null;//Close edition (update) of the focus control to validate changes
                InitUltraGridBeforeSave();
                if (!SaveRecord(action)) return false;

                SaveExtendedProperties();
                OnSaveFinished();
                bRet = true;
            }
            catch (System.Data.DBConcurrencyException)
            {
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (System.Data.SqlClient.SqlException eX)
            {
                GlobalRMS.HandleError(eX.Message);
            }
            if (bRet)
            {
                // After a successful save, the owning form is told to refresh this record through
                // ParentRecordID.
                if (this._lowner != null)
                    this._lowner.SynchRecord(this.ParentRecordID, 0);
            }
            else this.InitRecordControl();
            return bRet;
        }

        /// <summary>
        /// Yes/No/Cancel prompt with Yes as the default. Descendants may override the wording or
        /// bypass the prompt.
        /// </summary>
        virtual protected DialogResult ConfirmToSave()
        {
            return MessageBox.Show(AppResource.MSG_ASK_SAVE, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Returns true when the caller may proceed: the form is read-only, has no changes, or
        /// saved successfully. Failed validation, answering No or Cancel, or a failed save all
        /// return false. Unlike the Closing handler, No also blocks here. With init set, the record
        /// reloads in Edit mode, and a failed reload sets Abort.
        /// </summary>
        protected bool CheckChanges(bool init)
        {
            if (ReadOnly) return true;
            if (!base.Validate()) return false; // reject
            if (!HasChanges) return true; // ok as is 
            if (ConfirmToSave() != DialogResult.Yes)
                return false;
            else if (!SaveRecordBase(0))
                return false;
            else
            {
                if (init)
                    if (!InitRecord(CardFormAction.Edit, RecordID))
                    {
                        this.DialogResult = DialogResult.Abort;
                        return false;
                    }
                return true;
            }
        }

        #region Properties

        public MELDADEX.APP.Forms.IParentForm RecordOwner
        {
            get { return _lowner; }
            set { _lowner = value; }
        }

        public DateTime LastStamp
        {
            get { return _lastStamp; }
            set { _lastStamp = value; }
        }

        /// <summary>
        /// Stores the current local time in LastStamp.
        /// </summary>
        public void InitStamp()
        {
            _lastStamp = DateTime.Now;
        }
        //virtual means override if you want to use
        virtual public int RecordID
        {
            // The base version returns 0. Save & Edit, Refresh and CheckChanges reload with this
            // value, so descendants must override it.
            get { return 0; }
        }
        virtual public int ParentRecordID
        {
            // Defaults to RecordID. It is used for the owner sync and for extended-property
            // saving.
            get { return RecordID; }
        }

        virtual protected bool HasChanges
        {
            // The base version returns false, so no save prompt appears until this is overridden.
            get { return false; }
        }

        public bool ReadOnly { get { return _action == CardFormAction.View; } }

        public CardFormAction Action { get { return _action; } }
        #endregion
        /// <summary>
        /// Sets the visibility of SAVE2 and SAVE3 to blnh and leaves SAVE1 unchanged.
        /// </summary>
        public void HideMenu(bool blnh)
        {
            _toolBar.Tools["SAVE2"].SharedProps.Visible = blnh;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = blnh;
        }

       /// <summary>
       /// Localizes captions, then shows and enables the save tools and the SAVE group only when
       /// the card is editable. REFRESH, NAV, DATAOPT and the copy, new, edit and delete tools are
       /// hidden. In read-only mode the hidden cmdCancel becomes the CancelButton. The base version
       /// always returns true.
       /// </summary>
       virtual protected bool InitForm(bool readOnly)
        {
            _toolBar.Tools["SAVE1"].SharedProps.Caption = AppResource.TOOL_BTN_SAVE1;
            _toolBar.Tools["SAVE2"].SharedProps.Caption = AppResource.TOOL_BTN_SAVE2;
            _toolBar.Tools["SAVE3"].SharedProps.Caption = AppResource.TOOL_BTN_SAVE3;
            _toolBar.Tools["REFRESH"].SharedProps.Caption = AppResource.LBL_REFRESH;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Caption = AppResource.TOOL_RIBBON_SAVE;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Caption = AppResource.TOOL_RIBBON_NAV;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Caption = AppResource.LBL_DATA_OPT;
            _toolBar.Tools["FIRST"].SharedProps.Caption = AppResource.TOOL_BTN_FIRST;
            _toolBar.Tools["PREV"].SharedProps.Caption = AppResource.TOOL_BTN_PREV;
            _toolBar.Tools["NEXT"].SharedProps.Caption = AppResource.TOOL_BTN_NEXT;
            _toolBar.Tools["LAST"].SharedProps.Caption = AppResource.TOOL_BTN_LAST;
            _toolBar.Tools["CLOSE"].SharedProps.Caption = AppResource.CMD_CLOSE;
            _toolBar.Tools["COPY"].SharedProps.Caption = AppResource.BTN_COPY;
            _toolBar.Tools["NEW"].SharedProps.Caption = AppResource.LBL_NEW;
            _toolBar.Tools["EDIT"].SharedProps.Caption = AppResource.ATN_Edit;
            _toolBar.Tools["DELETE"].SharedProps.Caption = AppResource.ATN_Delete;

            _toolBar.Tools["SAVE1"].SharedProps.Enabled = !readOnly;
            _toolBar.Tools["SAVE1"].SharedProps.Visible = !readOnly;
            _toolBar.Tools["SAVE2"].SharedProps.Enabled = !readOnly;
            _toolBar.Tools["SAVE2"].SharedProps.Visible = !readOnly;
            _toolBar.Tools["SAVE3"].SharedProps.Enabled = !readOnly;
            _toolBar.Tools["SAVE3"].SharedProps.Visible = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Enabled = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = !readOnly;
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
            _toolBar.Tools["COPY"].SharedProps.Visible = false;
            _toolBar.Tools["NEW"].SharedProps.Visible = false;
            _toolBar.Tools["EDIT"].SharedProps.Visible = false;
            _toolBar.Tools["DELETE"].SharedProps.Visible = false;
            _toolBar.Tools["COPY"].SharedProps.Enabled = false;
            _toolBar.Tools["NEW"].SharedProps.Enabled = false;
            _toolBar.Tools["EDIT"].SharedProps.Enabled = false;
            _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            _toolBar.Ribbon.Tabs["HOME"].Caption = AppResource.LBL_HOME; ;
            this.CancelButton = readOnly ? cmdCancel : null;
            _objLoaded = false;
            return true;
        }
        virtual protected void EnableSaveAndCloseCentralMode()
        {
        }
        /// <summary>
        /// For view-only users, either globally or for GetManagerRightKey, this hides the SAVE and
        /// DATAOPT groups and makes the form read-only after loading.
        /// </summary>
        virtual protected void OnFormLoadFinished()
        {
            if (AccessManager != null && (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)))
            {
                _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                this.SetAsReadOnly();
            }
        }

        /// <summary>
        /// Records the action and shows the Nav group only for Edit. Add and View hide it.
        /// Overrides that load data should call this so ReadOnly and REFRESH see the right action.
        /// </summary>
        virtual protected bool InitRecord(CardFormAction action, int ID)
        {
            _action = action;
            _objLoaded = false;
            if (action == CardFormAction.Add || action == CardFormAction.View)
                _toolBar.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = false;
            else
                _toolBar.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = true;
            return true;
        }

        /// <summary>
        /// Records the action but, unlike the int overload, leaves the Nav group as it is.
        /// </summary>
        virtual protected bool InitRecord(CardFormAction action, object obj)
        {
            _action = action;
            _objLoaded = false;
            return true;
        }

        virtual protected void SetFilter()
        {
        }

        virtual protected void DelFilter()
        {
        }

        /// <summary>
        /// Called by SaveRecordBase after a save fails for any reason other than SaveRecord
        /// returning false.
        /// </summary>
        virtual protected void InitRecordControl()
        {
        }

        /// <summary>
        /// The base version returns false, so every save fails until a descendant implements it.
        /// </summary>
        virtual protected bool SaveRecord(int action)
        {
            return false;
        }

        virtual protected bool AddNewRow()
        {
            return false;
        }

        virtual protected bool RemoveSelRow()
        {
            return false;
        }

        /// <summary>
        /// Escape always calls Close, which raises Closing and its save prompt, and returning true
        /// stops further key processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        } // ProcessCmdKey

        /// <summary>
        /// Same step as at the start of SaveRecordBase: clearing ActiveControl commits a grid cell
        /// that is still being edited.
        /// </summary>
        protected void InitUltraGridBeforeSave()
        {
            base.ActiveControl = null;
        }




    }
}

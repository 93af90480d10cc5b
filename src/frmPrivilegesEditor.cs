/*
 * Edits a user role: a code, a name and a privilege list kept as tokens joined with '-'. A loaded
 * record's privilege string is split into tokens and fed to the AccessRuleEditor. That editor's
 * rule tree is then rebuilt twice: as a tri-state checkbox tree and as a hierarchical grid of Role
 * objects with Full Access and View Only columns. Checking a tree node goes through the editor's
 * Toggle and repaints from its answer. Saving reads the tokens back from the editor, joins them
 * into a new record, validates it and saves it. The static Open shows the same form as a dialog
 * for a given rule set and returns the tokens only on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Common;
using MELDADEX.RMS.BO;
using MELDADEX.APP.Resources;
using MELDADEX.SR.Rules;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmPrivilegesEditor : frmBaseCard
    {
        #region Var 
        /// <summary>
        /// Owns the access rule state. LoadTokens fills it, the tree check handler toggles it, and
        /// GetTokens extracts from it.
        /// </summary>
        private AccessRuleEditor are;
        /// <summary>
        /// Loads and saves the record; its current record is what the controls show, so InitRecord
        /// must load it before anything reads CBOE.
        /// </summary>
        private UserRoles BO;

        /// <summary>
        /// Set only after a successful save; both RecordID and ParentRecordID return it.
        /// </summary>
        private int _RecordID;

        private IContainer components = null;
        private UltraTextEditor txtName;
        private UltraLabel lblName;
        private UltraTextEditor txtCode;
        private UltraLabel lblCode;
        protected UltraTabControl TabPrivileges;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        protected UltraTabPageControl ultraTabPageGeneral;
        private UltraGrid grdPrivileges;
        private UltraTabPageControl ultraTabPageExtendedProperties;
        private UltraLabel lblViewOnly;
        private UltraLabel lblFullAccess;
        private UltraTree utAccess;
        private UltraButton btnDelSupplier;
        private UltraButton btnPrimary;
        private UltraButton btnAddSupplier;

        #endregion

        #region Properties

        public override int ParentRecordID
        {
            get
            {
                int _ = _RecordID;
                return _RecordID;
            }
        }
        public override int RecordID
        {
            get
            {
                int _ = _RecordID;
                return _RecordID;
            }
        }
        public UserRoles CBO
        {
            get { return BO; }
        }
        /// <summary>
        /// Reads BO.current, so it is only meaningful after InitRecord has loaded or initialised a
        /// record.
        /// </summary>
        public borUserRoles CBOE
        {
            get { return BO.current; }
        }

        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.PeopleAndSecurity.Manager_User_Roles; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// BeforeCheck is wired here, not in the designer section. BO and the rule editor exist
        /// before any InitRecord or Init call uses them.
        /// </summary>
        public frmPrivilegesEditor()
        {
            InitializeComponent();
            utAccess.BeforeCheck += new BeforeCheckEventHandler(utAccess_BeforeCheck);

            BO = new UserRoles();
            are = new AccessRuleEditor();

            this.lblCode.Text = AppResource.LBL_CODE + ":";  
            this.lblName.Text = AppResource.REC_USER_NAME + ":";
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// Builds a fresh record from the controls rather than editing BO.current, copying only the
        /// ID so Save targets the loaded record. Tokens ["A","B"] become "A-B"; a null or empty
        /// token array stores null.
        /// </summary>
        private borUserRoles GetDetails()
        {           
            borUserRoles roles = new borUserRoles();
            roles.ID = this.BO.current.ID;
            roles.Code = this.txtCode.Text.Trim();
            roles.Name = this.txtName.Text.Trim();
            roles.PrivilegesType = 0;
            string[] tokens = this.GetTokens();
            if (tokens != null)
            {
                if (tokens.Length > 0)
                {
                    roles.Privileges = String.Join('-'.ToString(), tokens);
                }
                else
                {
                    roles.Privileges = null;
                }
            }
            else
            {
                roles.Privileges = null;
            }

            return roles;
        }

        #endregion

        #region frmBaseCard implementation

        /// <summary>
        /// Add with ID 0 starts a blank record, and Add with a nonzero ID loads that record as a
        /// template. Any other action loads ID. A failed init or load returns false before the
        /// controls or title are touched.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.Add)
                ActiveControl = this.txtCode;

            bool result;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    result = BO.InitRec();
                }
                else
                {
                    result = BO.Load(ID);
                }
            }
            else
                result = BO.Load(ID);           

            if (result == false) return false;

            // InitRecordControl branches on Action, so it runs only after base.InitRecord.
            base.InitRecord(action, ID);
            this.InitRecordControl();

            // With no code the title is just the label; String.Format ignores the extra arguments.
            if (String.IsNullOrEmpty(BO.current.Code))
                this.Text = string.Format("{0}", AppResource.LBL_MANAGER_USER_ROLES, BO.current.Code, BO.current.Name);
            else
                this.Text = string.Format("{0}: {1} - {2}", AppResource.LBL_MANAGER_USER_ROLES, BO.current.Code, BO.current.Name);
            
            return true;
        }
       
        protected override void Navigate(int action)
        {
            this.Navigator.Navigate(action, this);
        }

        /// <summary>
        /// On Add the ID is forced to 0, so the next save of a template-loaded record writes a new
        /// row. It does not overwrite the source.
        /// </summary>
        protected override void InitRecordControl()
        {
            if (Action == CardFormAction.Add)
            {
                if (CBOE.ID != 0) CBOE.ID = 0; 
            }

            // Splits on '-' to mirror the join in GetDetails. An empty or null string still calls
            // LoadTokens with no tokens, so the tree and grid are rebuilt rather than left from a
            // previous record.
            if (!String.IsNullOrEmpty(CBOE.Privileges))
            {
                string[] tokens = CBOE.Privileges.Split('-');
                LoadTokens(tokens);
            }                      
            else
                LoadTokens(new string[0]);

            if (Action == CardFormAction.Add)
            {
                if (BO.current.ID != 0)
                {
                    this.txtCode.Text = CBOE.Code;
                    this.txtName.Text = CBOE.Name;
                }
                else
                {
                    this.txtCode.Text = "";
                    this.txtName.Text = CBOE.Name;
                }
            }
            else
            {
                this.txtCode.Text = CBOE.Code;
                this.txtName.Text = CBOE.Name;
            }
        }
        /// <summary>
        /// The action argument is not used; every save goes through the same path.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            return SaveRecord();
        }

        protected override void ToolbarClicked(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            base.ToolbarClicked(e);
        }

        /// <summary>
        /// The validation handler is attached before Validate so a failure can move focus to the
        /// offending field. A CancellException ends quietly with false. A ValidationException
        /// focuses the code box and reports the message.
        /// </summary>
        private bool SaveRecord()
        {
            bool result = false;

            try
            {
                borUserRoles _record = GetDetails();

                _record.ValidationResult = new CommonEvents.ValidatonResultHandler(borUserRoles_ValidationResult);

                if (_record.Validate())
                {
                    BO.Save(_record);
                    _RecordID = _record.ID;
                    return true;
                }
            }
            catch (CancellException) { }
            catch (ValidationException _ex)
            {
                this.ActiveControl = this.txtCode;
                GlobalRMS.HandleError(_ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Shows the message, then focuses the code or name box when the status names one; other
        /// statuses only get the message.
        /// </summary>
        private void borUserRoles_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case borUserRoles.ValidationResultStatus.Code: this.txtCode.Focus(); break; 
                case borUserRoles.ValidationResultStatus.Name: this.txtName.Focus(); break;               

            }
        }
        #endregion

        #region AccessRuleChange 

        /// <summary>
        /// Used by Open. Rules are added to the editor before the tokens are loaded so the tokens
        /// have rules to apply to.
        /// </summary>
        public void Init(rrAccessRule[] rules, string[] tokens, string title)
        {
            if (!string.IsNullOrEmpty(title))
                this.Text = title;

            are.AddRules(rules);
            LoadTokens(tokens);
        }
        /// <summary>
        /// The editor loads the tokens first, then the tree and the role list are both rebuilt from
        /// its Root.
        /// </summary>
        private void LoadTokens(string[] tokens)
        {
            are.Load(tokens);

            this.utAccess.Nodes.Clear();
            this.ListOfRole.Clear();

            try
            {
                // Check events are off while nodes are created, because setting CheckedState would
                // otherwise reach utAccess_BeforeCheck. The finally block turns them back on even
                // if building throws.
                utAccess.EventManager.SetEnabled(TreeEventIds.AfterCheckStateCommitted, false);
                utAccess.EventManager.SetEnabled(TreeEventIds.BeforeCheck, false);
                BuildAccessTree(utAccess.Nodes, are.Root);
                this.ListOfRoleMaxLevel = BuildRoleTree(this.ListOfRole, are.Root, null);               
            }
            finally
            {
                utAccess.EventManager.SetEnabled(TreeEventIds.AfterCheckStateCommitted, true);
                utAccess.EventManager.SetEnabled(TreeEventIds.BeforeCheck, true);
            }

            // The grid is bound only after ListOfRole is refilled, and ConfigUltraGrid needs the
            // depth returned by BuildRoleTree to know how many bands to style.
            this.grdPrivileges.DataSource = this.ListOfRole;
            ConfigUltraGrid(this.ListOfRoleMaxLevel);
            this.grdPrivileges.Refresh();

            if (utAccess.TopNode != null)
                utAccess.TopNode.Toggle();
        }
        /// <summary>
        /// For each band from 0 to level, hides the Id, ParentRole and Rule columns and the
        /// headers. Columns 1 to 3 are sized by position, so the bound Role property order matters.
        /// </summary>
        private void ConfigUltraGrid(int level)
        {
            this.grdPrivileges.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            this.grdPrivileges.DisplayLayout.Override.RowSizing = RowSizing.AutoFixed;
            this.grdPrivileges.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            this.grdPrivileges.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            this.grdPrivileges.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            for (int ctr = 0; ctr <= level; ctr++)
            {
                if (this.grdPrivileges.DisplayLayout.Bands[ctr] != null)
                {
                    UltraGridColumn ColId = this.grdPrivileges.DisplayLayout.Bands[ctr].Columns["Id"];
                    if (ColId != null)
                    {
                        ColId.Hidden = true;
                    }
                    UltraGridColumn ColParentRole = this.grdPrivileges.DisplayLayout.Bands[ctr].Columns["ParentRole"];
                    if (ColParentRole != null)
                    {
                        ColParentRole.Hidden = true;
                    }
                    UltraGridColumn ColRule = this.grdPrivileges.DisplayLayout.Bands[ctr].Columns["Rule"];
                    if (ColRule != null)
                    {
                        ColRule.Hidden = true;
                    }

                    this.grdPrivileges.DisplayLayout.Bands[ctr].HeaderVisible = false;
                    this.grdPrivileges.DisplayLayout.Bands[ctr].ColHeadersVisible = false;
                                        
                    // Each deeper band is indented, so the name column shrinks 19 px per level to
                    // keep the two checkbox columns lined up. Band 0 gets 350, band 1 gets 331 and
                    // band 2 gets 312.
                    this.grdPrivileges.DisplayLayout.Bands[ctr].Columns[1].Width = 350 - (ctr * 19);
                    this.grdPrivileges.DisplayLayout.Bands[ctr].Columns[2].Width = 30;
                    this.grdPrivileges.DisplayLayout.Bands[ctr].Columns[3].Width = 30;
                }
            }
           
            // The header labels sit over the checkbox columns using band 0 widths. With the grid
            // at X=1 and column 1 at 350, Full Access lands at X=351.
            this.lblFullAccess.Location = new Point(this.grdPrivileges.Location.X + this.grdPrivileges.DisplayLayout.Bands[0].Columns[1].Width, lblFullAccess.Location.Y);
            this.lblViewOnly.Location = new Point(this.grdPrivileges.Location.X + this.grdPrivileges.DisplayLayout.Bands[0].Columns[0].Width + this.grdPrivileges.DisplayLayout.Bands[0].Columns[1].Width, lblViewOnly.Location.Y);
           
            this.grdPrivileges.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.grdPrivileges.Rows.ExpandAll(false);
            this.Refresh();
        }

        /// <summary>
        /// Always reads the editor's current state. Save and Open both depend on this.
        /// </summary>
        public string[] GetTokens()
        {
            return are.Extract();
        }

        /// <summary>
        /// The tree's own check change is cancelled. The editor's Toggle decides the new states and
        /// this handler paints them, so the tree never holds a state the editor did not produce.
        /// </summary>
        private void utAccess_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            e.Cancel = true;

            try
            {
                try
                {
                    utAccess.EventManager.SetEnabled(TreeEventIds.AfterCheckStateCommitted, false);
                    utAccess.EventManager.SetEnabled(TreeEventIds.BeforeCheck, false);
                    AccessRuleEditorChange change = are.Toggle(e.TreeNode.Key);
                    if (change != null)
                    {
                        // A complete change repaints every node from the editor. Otherwise only
                        // the nodes for the returned rules are looked up by ID and updated.
                        if (change.Complete)
                        {
                            UpdateAccessTree(utAccess.TopNode);
                        }
                        else
                        {
                            foreach (rrAccessRuleEdit rule in change.Rules)
                                SetNodeCheckedState(utAccess.GetNodeByKey(rule.ID), rule);
                        }

                        // The clicked node is activated and selected only when Toggle returned a
                        // change.
                        if (!e.TreeNode.IsActive)
                            utAccess.ActiveNode = e.TreeNode;
                        if (!e.TreeNode.Selected)
                            e.TreeNode.Selected = true;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            finally
            {
                utAccess.EventManager.SetEnabled(TreeEventIds.AfterCheckStateCommitted, true);
                utAccess.EventManager.SetEnabled(TreeEventIds.BeforeCheck, true);
            }
        }
        /// <summary>
        /// Adds one node per rule, keyed by rule ID, and recurses into children. UpdateAccessTree
        /// and the check handler later find rules and nodes through these keys.
        /// </summary>
        private void BuildAccessTree(TreeNodesCollection nodes, rrAccessRuleEdit rule)
        {
            if (rule == null) return;

            UltraTreeNode _node = nodes.Add(rule.ID, rule.Name);
            SetNodeCheckedState(_node, rule);
            if (rule.Children != null)
            {
                foreach (rrAccessRuleEdit _rule in rule.Children)
                    BuildAccessTree(_node.Nodes, _rule);
            }
        }
        
        /// <summary>
        /// Mirrors the rule tree as Role objects, each linked to its parent and its rule, and
        /// returns the largest rule Level in the subtree. For levels 0, then 1, then 2 along one
        /// branch it returns 2, and a null rule returns 0. Leaves keep ChildRoles null.
        /// </summary>
        private int BuildRoleTree(List<Role> roles, rrAccessRuleEdit rule, Role parentRole)
        {
            if (rule == null) return 0;
          
            int maxLevel = rule.Level;
            Role role = new Role();

            role.Id = rule.ID;
            role.Name = rule.Name;
            role.FullAccess = false;
            role.ViewOnly = false;
            role.ParentRole = parentRole;
            role.ChildRoles = null;
            role.Rule = rule;
            
            roles.Add(role);
            // The flags are set after ParentRole is assigned, so SetRoleToParent inside can reach
            // the parent, but before the children exist.
            SetRoleCheckedState(role, rule);
            if (rule.Children != null)
            {
                role.ChildRoles = new List<Role>();
                foreach (rrAccessRuleEdit _rule in rule.Children)
                {
                    int nextLevel = BuildRoleTree(role.ChildRoles, _rule, role);
                    if (maxLevel < nextLevel)
                    {
                        maxLevel = nextLevel;
                    }
                }
            }

            return maxLevel; 
        }
        /// <summary>
        /// Walks the tree from the given node and re-reads each node's rule from the editor by its
        /// key.
        /// </summary>
        private void UpdateAccessTree(UltraTreeNode node)
        {
            if (node == null) return;

            SetNodeCheckedState(node, are[node.Key]);
            if (node.HasNodes)
            {
                foreach (UltraTreeNode _node in node.Nodes)
                    UpdateAccessTree(_node);
            }
        }
        /// <summary>
        /// Value true shows Checked, false shows Unchecked, and null shows Indeterminate; a null
        /// node or rule is ignored.
        /// </summary>
        private void SetNodeCheckedState(UltraTreeNode node, rrAccessRuleEdit rule)
        {
            if (node == null || rule == null) return;
            if (rule.Value.HasValue)
            {
                if (rule.Value.Value)
                    node.CheckedState = CheckState.Checked;
                else
                    node.CheckedState = CheckState.Unchecked;
            }
            else
                node.CheckedState = CheckState.Indeterminate;
        }
        /// <summary>
        /// Maps a rule to the two grid flags. Value true with ViewOnly true sets View Only only,
        /// and any other true value sets Full Access only. False or null sets neither, then the
        /// parent is updated.
        /// </summary>
        private void SetRoleCheckedState(Role node, rrAccessRuleEdit rule)
        {
            if (node == null || rule == null) return;
            node.ViewOnly = false;            
            if (rule.Value != null)
            {
                if (rule.Value == true)
                {
                    if (rule.ViewOnly != null && rule.ViewOnly == true)
                    {
                        node.FullAccess = false;
                        node.ViewOnly = true;
                    }
                    else
                    {
                        node.FullAccess = true;
                        node.ViewOnly = false;
                    }
                }
                else
                {
                    node.FullAccess = false;
                }
            }
            else
            {
                node.FullAccess = false;
            }
            node.SetRoleToParent();
        }

        /// <summary>
        /// Returns null when rules is null or the dialog is not closed with OK. The using block
        /// disposes the form on both paths.
        /// </summary>
        public static string[] Open(rrAccessRule[] rules, string[] tokens, string title)
        {
            if (rules == null) return null;

            using (frmPrivilegesEditor frm = new frmPrivilegesEditor())
            {
                frm.Init(rules, tokens, title);
                if (frm.ShowDialog() == DialogResult.OK)
                    return frm.GetTokens();
            }

            return null;
        }
        #endregion

        #region Access Privileges 
        /// <summary>
        /// Top-level roles bound to the grid; deeper roles hang off ChildRoles. LoadTokens clears
        /// and refills this same list instance.
        /// </summary>
        private System.Collections.Generic.List<Role> ListOfRole = new System.Collections.Generic.List<Role>();
        /// <summary>
        /// Deepest rule level found by the last BuildRoleTree; it sets how many grid bands
        /// ConfigUltraGrid styles.
        /// </summary>
        private int ListOfRoleMaxLevel = 0;
       
        /// <summary>
        /// The checkbox text is parsed as a boolean, and text that is not "True" or "False" throws.
        /// Turning either flag on clears the other: Full Access on pushes (true, false) to the
        /// children and View Only on pushes (false, true). Turning either off pushes (false,
        /// false).
        /// </summary>
        private void grdPrivileges_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsDataRow)
            {
                bool newValue = bool.Parse(e.Cell.Text);

                Role role = e.Cell.Row.ListObject as Role;
                string column = e.Cell.Column.Key;
                if (role != null)
                {
                    switch (column)
                    {
                        case "FullAccess":
                            if (newValue == true)
                            {
                                role.SetRoleToChild(newValue, !newValue);                                
                            }
                            else
                            {
                                role.SetRoleToChild(newValue, false);
                            }
                            break;

                        case "ViewOnly":
                            if (newValue == false)
                            {
                                role.SetRoleToChild(false, newValue);
                            }
                            else
                            {
                                role.SetRoleToChild(!newValue, newValue);
                            }
                            break;
                    }

                    // After the children change, the parent chain is updated from this role and
                    // the grid is redrawn to show both.
                    role.SetRoleToParent();
                    grdPrivileges.Refresh();
                }
            }
        }

        /// <summary>
        /// Leaf roles get no expansion indicator. A rule limited to full or no access hides the
        /// View Only box, and a view-only rule hides the Full Access box.
        /// </summary>
        private void grdPrivileges_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Role role = e.Row.ListObject as Role;
            if (role != null)
            {
                if (role.ChildRoles == null || role.ChildRoles.Count == 0)
                {
                    e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
                }

                if (role.Rule.OnlyFullAccessOrNoAccess == true)
                {
                    e.Row.Cells["ViewOnly"].Hidden = true;
                }
                else if (role.Rule.OnlyViewOnly == true)
                {
                    e.Row.Cells["FullAccess"].Hidden = true; 
                }
            }
        }

        /// <summary>
        /// Only the Full Access and View Only cells may enter edit mode; all other columns are
        /// read-only.
        /// </summary>
        private void grdPrivileges_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            UltraGridCell CurrentCell = this.grdPrivileges.ActiveCell;
            if (CurrentCell != null)
            {
                if (CurrentCell.Column != null)
                {
                    string _columnKey = CurrentCell.Column.Key;

                    if (!_columnKey.Equals("FullAccess")
                        && !_columnKey.Equals("ViewOnly"))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The sample nodes put in utAccess here are removed by the first
        /// LoadTokens, which clears the tree before rebuilding it.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrivilegesEditor));
            this.ultraTabPageGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdPrivileges = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblViewOnly = new Infragistics.Win.Misc.UltraLabel();
            this.lblFullAccess = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageExtendedProperties = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnDelSupplier = new Infragistics.Win.Misc.UltraButton();
            this.btnPrimary = new Infragistics.Win.Misc.UltraButton();
            this.btnAddSupplier = new Infragistics.Win.Misc.UltraButton();
            this.utAccess = new Infragistics.Win.UltraWinTree.UltraTree();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.TabPrivileges = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrivileges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPrivileges)).BeginInit();
            this.TabPrivileges.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTabPageGeneral
            // 
            this.ultraTabPageGeneral.Controls.Add(this.grdPrivileges);
            this.ultraTabPageGeneral.Controls.Add(this.lblViewOnly);
            this.ultraTabPageGeneral.Controls.Add(this.lblFullAccess);
            this.ultraTabPageGeneral.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageGeneral.Name = "ultraTabPageGeneral";
            this.ultraTabPageGeneral.Size = new System.Drawing.Size(571, 352);
            // 
            // grdPrivileges
            // 
            this.grdPrivileges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdPrivileges.DisplayLayout.Appearance = appearance3;
            this.grdPrivileges.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdPrivileges.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPrivileges.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPrivileges.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPrivileges.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.grdPrivileges.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPrivileges.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPrivileges.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.grdPrivileges.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPrivileges.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPrivileges.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdPrivileges.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.grdPrivileges.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdPrivileges.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.grdPrivileges.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdPrivileges.DisplayLayout.Override.CellAppearance = appearance10;
            this.grdPrivileges.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdPrivileges.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPrivileges.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.grdPrivileges.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.grdPrivileges.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdPrivileges.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.grdPrivileges.DisplayLayout.Override.RowAppearance = appearance13;
            this.grdPrivileges.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdPrivileges.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdPrivileges.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.grdPrivileges.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.grdPrivileges.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdPrivileges.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPrivileges.Location = new System.Drawing.Point(1, 38);
            this.grdPrivileges.Name = "grdPrivileges";
            this.grdPrivileges.Size = new System.Drawing.Size(568, 314);
            this.grdPrivileges.TabIndex = 1;
            this.grdPrivileges.Text = "ultraGrid2";
            this.grdPrivileges.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grdPrivileges_InitializeRow);
            this.grdPrivileges.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdPrivileges_CellChange);
            this.grdPrivileges.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.grdPrivileges_BeforeEnterEditMode);
            // 
            // lblViewOnly
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.lblViewOnly.Appearance = appearance15;
            this.lblViewOnly.AutoSize = true;
            this.lblViewOnly.Location = new System.Drawing.Point(468, 12);
            this.lblViewOnly.Name = "lblViewOnly";
            this.lblViewOnly.Size = new System.Drawing.Size(55, 14);
            this.lblViewOnly.TabIndex = 6;
            this.lblViewOnly.Text = "View Only";
            // 
            // lblFullAccess
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.lblFullAccess.Appearance = appearance16;
            this.lblFullAccess.AutoSize = true;
            this.lblFullAccess.Location = new System.Drawing.Point(342, 12);
            this.lblFullAccess.Name = "lblFullAccess";
            this.lblFullAccess.Size = new System.Drawing.Size(62, 14);
            this.lblFullAccess.TabIndex = 6;
            this.lblFullAccess.Text = "Full Access";
            // 
            // ultraTabPageExtendedProperties
            // 
            this.ultraTabPageExtendedProperties.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageExtendedProperties.Name = "ultraTabPageExtendedProperties";
            this.ultraTabPageExtendedProperties.Size = new System.Drawing.Size(571, 352);
            // 
            // btnDelSupplier
            // 
            this.btnDelSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelSupplier.Location = new System.Drawing.Point(406, 160);
            this.btnDelSupplier.Name = "btnDelSupplier";
            this.btnDelSupplier.Size = new System.Drawing.Size(81, 25);
            this.btnDelSupplier.TabIndex = 26;
            this.btnDelSupplier.Text = "Delete";
            this.btnDelSupplier.Visible = false;
            // 
            // btnPrimary
            // 
            this.btnPrimary.AcceptsFocus = false;
            this.btnPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrimary.Location = new System.Drawing.Point(493, 160);
            this.btnPrimary.Name = "btnPrimary";
            this.btnPrimary.Size = new System.Drawing.Size(81, 25);
            this.btnPrimary.TabIndex = 27;
            this.btnPrimary.Text = "Primary";
            this.btnPrimary.Visible = false;
            // 
            // btnAddSupplier
            // 
            this.btnAddSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSupplier.Location = new System.Drawing.Point(319, 160);
            this.btnAddSupplier.Name = "btnAddSupplier";
            this.btnAddSupplier.Size = new System.Drawing.Size(81, 25);
            this.btnAddSupplier.TabIndex = 25;
            this.btnAddSupplier.Text = "Add";
            this.btnAddSupplier.Visible = false;
            // 
            // utAccess
            // 
            this.utAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utAccess.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.utAccess.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utAccess.Location = new System.Drawing.Point(14, 226);
            this.utAccess.Name = "utAccess";
            this.utAccess.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode1.CheckedState = System.Windows.Forms.CheckState.Checked;
            ultraTreeNode2.CheckedState = System.Windows.Forms.CheckState.Checked;
            ultraTreeNode2.Text = "hijne";
            ultraTreeNode3.CheckedState = System.Windows.Forms.CheckState.Checked;
            ultraTreeNode3.Text = "abc";
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode3});
            ultraTreeNode1.Text = "dnode";
            this.utAccess.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBoxTriState;
            this.utAccess.Override = override1;
            this.utAccess.Size = new System.Drawing.Size(572, 379);
            this.utAccess.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(79, 193);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(506, 21);
            this.txtName.TabIndex = 7;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(19, 196);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 14);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "Name:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(79, 164);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(178, 21);
            this.txtCode.TabIndex = 5;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(19, 167);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(34, 14);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Code:";
            // 
            // TabPrivileges
            // 
            this.TabPrivileges.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            this.TabPrivileges.Appearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TabPrivileges.ClientAreaAppearance = appearance18;
            this.TabPrivileges.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabPrivileges.Controls.Add(this.ultraTabPageGeneral);
            this.TabPrivileges.Controls.Add(this.ultraTabPageExtendedProperties);
            this.TabPrivileges.Location = new System.Drawing.Point(13, 226);
            this.TabPrivileges.Name = "TabPrivileges";
            this.TabPrivileges.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabPrivileges.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.TabPrivileges.Size = new System.Drawing.Size(575, 378);
            this.TabPrivileges.TabIndex = 10;
            this.TabPrivileges.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            ultraTab1.Appearance = appearance19;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageGeneral;
            ultraTab1.Text = "&General";
            ultraTab2.Key = "ExtendedProperties";
            ultraTab2.TabPage = this.ultraTabPageExtendedProperties;
            ultraTab2.Text = "&Extended Properties";
            ultraTab2.Visible = false;
            this.TabPrivileges.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.TabPrivileges.TabsPerRow = 6;
            this.TabPrivileges.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(571, 352);
            // 
            // frmPrivilegesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 619);
            this.Controls.Add(this.btnPrimary);
            this.Controls.Add(this.btnDelSupplier);
            this.Controls.Add(this.TabPrivileges);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnAddSupplier);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.utAccess);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.Name = "frmPrivilegesEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Privileges";
            this.Controls.SetChildIndex(this.lblCode, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.utAccess, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.btnAddSupplier, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.TabPrivileges, 0);
            this.Controls.SetChildIndex(this.btnDelSupplier, 0);
            this.Controls.SetChildIndex(this.btnPrimary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageGeneral.ResumeLayout(false);
            this.ultraTabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrivileges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPrivileges)).EndInit();
            this.TabPrivileges.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

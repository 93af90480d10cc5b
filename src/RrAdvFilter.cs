/*
 * A WinForms user control for building an ordered list of filter conditions over the columns of a
 * report table. SetFilter copies the caller's conditions into a private collection that ugFilter
 * is bound to, and fills the field combo with the table's searchable columns. Choosing a field
 * rebuilds the operator list for that column type, and choosing an operator decides which value
 * editors are shown. Add or Change reads those editors back into a condition, while activating a
 * grid row pushes a stored condition into the controls. SetFilter must run before any editing,
 * because the handlers read _table and cmbField.Value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win.Misc;

using MELDADEX.APP.Resources;
using MELDADEX.APP.Forms;
using MELDADEX.SR.Rules;

#region Elements layout : 372, 288
// ----------------------------------+--------------------------------------+
// | valFilterBool                   | cmbField
// | valFilterNumber2                | valFilterCombo2                      |
// | valFilterNumber1                | valFilterCombo1                      |
// | valFilterDate2                  | valFilterText2                       |
// | valFilterDate1                  | valFilterText1                       |
// | lblFilterTxt:                   | lblOperTxt:                          |
// |                                 | cmbOper                              |
// |                                 | cmdDown | cmdUp            & groupBox1 |
// | ------------------------------------------------------------------------+
// | Filters:                        | cmdEdit | cmdAdd                     |
// |                                 | cmdDelAll | cmdDel                   |
// | ugFilter                                                                |
// ----------------------------------+--------------------------------------+
#endregion

namespace MELDADEX.RMSPOP.Forms
{
    public class RrAdvFilter : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Value editors come in pairs for each column kind: the "1" editor supplies a condition's
        /// Value, and the "2" editor supplies Value2 for the betweenIncluded operator. At most one
        /// kind is visible at a time.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet valFilterBool;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor valFilterNumber2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor valFilterNumber1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor valFilterDate2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor valFilterDate1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor valFilterCombo2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor valFilterCombo1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor valFilterText2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor valFilterText1;
        /// <summary>
        /// Range picker used in place of the date editors when the bound table is named "Table1".
        /// Its From/To are copied into valFilterDate1/valFilterDate2 before a condition is saved.
        /// </summary>
        private DateTimeSelector dateTimeSelector1;
        private Label lblFilterTxt;
        private Label lblOperTxt;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOper;
        private UltraButton cmdDown;
        private UltraButton cmdUp;
        private GroupBox groupBox1;
        /// <summary>
        /// Negates the whole condition; it is stored in rrFilterCondition.LogicalNot.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLogicalNot;

        /// <summary>
        /// Chooses how a condition joins the previous ones. AssignLabel rebuilds its items so that
        /// index 0 is AND and index 1 is OR.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet osLogicalOp;
        private Panel panel1;
        private Label label4;
        private UltraButton cmdEdit;

        private UltraButton cmdAdd;
        private UltraButton cmdDelAll;
        private UltraButton cmdDel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFilter;
        private Label lblField;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbField;
        private Label lblBetween;

        #region Auto generated code

        private System.Windows.Forms.ImageList imgList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container along with the components it tracks, and then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every child control and wires the event handlers. Several value
        /// editors are placed at x=380, beyond the 372-pixel width of the control, and the
        /// constructor later moves them onto the two editor slots.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RrAdvFilter));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FL");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();

            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();

            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.valFilterBool = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.valFilterNumber2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.valFilterNumber1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.valFilterDate2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.valFilterDate1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.valFilterCombo2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.valFilterCombo1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.valFilterText2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.valFilterText1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dateTimeSelector1 = new MELDADEX.SR.Rules.DateTimeSelector();
            this.lblFilterTxt = new System.Windows.Forms.Label();
            this.lblOperTxt = new System.Windows.Forms.Label();
            this.cmbOper = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmdDown = new Infragistics.Win.Misc.UltraButton();
            this.cmdUp = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkLogicalNot = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.osLogicalOp = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdEdit = new Infragistics.Win.Misc.UltraButton();
            this.cmdAdd = new Infragistics.Win.Misc.UltraButton();
            this.cmdDelAll = new Infragistics.Win.Misc.UltraButton();
            this.cmdDel = new Infragistics.Win.Misc.UltraButton();
            this.ugFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblField = new System.Windows.Forms.Label();
            this.cmbField = new Infragistics.Win.UltraWinEditors.UltraComboEditor();            
            this.lblBetween = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterBool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterNumber2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterNumber1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterCombo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterText2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterText1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOper)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogicalNot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.osLogicalOp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbField)).BeginInit();
            this.SuspendLayout();
            // 
            // valFilterBool
            // 
            this.valFilterBool.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.valFilterBool.ItemOrigin = new System.Drawing.Point(5, 5);
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = " YES";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = " NO";
            this.valFilterBool.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.valFilterBool.ItemSpacingHorizontal = 10;
            this.valFilterBool.Location = new System.Drawing.Point(380, 172);
            this.valFilterBool.Name = "valFilterBool";
            this.valFilterBool.Size = new System.Drawing.Size(116, 21);
            this.valFilterBool.TabIndex = 10;
            // 
            // valFilterNumber2
            // 
            this.valFilterNumber2.Location = new System.Drawing.Point(380, 144);
            this.valFilterNumber2.MaskInput = "-nnnnnnnnn";
            this.valFilterNumber2.Name = "valFilterNumber2";
            this.valFilterNumber2.PromptChar = ' ';
            this.valFilterNumber2.Size = new System.Drawing.Size(116, 21);
            this.valFilterNumber2.TabIndex = 9;
            // 
            // valFilterNumber1
            // 
            this.valFilterNumber1.Location = new System.Drawing.Point(380, 116);
            this.valFilterNumber1.MaskInput = "-nnnnnnnnn";
            this.valFilterNumber1.Name = "valFilterNumber1";
            this.valFilterNumber1.PromptChar = ' ';
            this.valFilterNumber1.Size = new System.Drawing.Size(116, 21);
            this.valFilterNumber1.TabIndex = 8;
            // 
            // valFilterDate2
            // 
            this.valFilterDate2.Location = new System.Drawing.Point(380, 88);
            this.valFilterDate2.Name = "valFilterDate2";
            this.valFilterDate2.Size = new System.Drawing.Size(116, 21);
            this.valFilterDate2.TabIndex = 7;
            this.valFilterDate2.Value = null;
            // 
            // valFilterDate1
            // 
            this.valFilterDate1.Location = new System.Drawing.Point(380, 60);
            this.valFilterDate1.Name = "valFilterDate1";
            this.valFilterDate1.Size = new System.Drawing.Size(116, 21);
            this.valFilterDate1.TabIndex = 6;
            this.valFilterDate1.Value = null;
            // 
            // valFilterCombo2
            // 
            this.valFilterCombo2.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            this.valFilterCombo2.LimitToList = true;
            this.valFilterCombo2.Location = new System.Drawing.Point(380, 32);
            this.valFilterCombo2.Name = "valFilterCombo2";
            this.valFilterCombo2.Size = new System.Drawing.Size(116, 21);
            this.valFilterCombo2.TabIndex = 5;
            this.valFilterCombo2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.valFilterCombo2.AlwaysInEditMode = true;
            // 
            // valFilterCombo1
            // 
            this.valFilterCombo1.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            this.valFilterCombo1.LimitToList = true;
            this.valFilterCombo1.Location = new System.Drawing.Point(380, 4);
            this.valFilterCombo1.Name = "valFilterCombo1";
            this.valFilterCombo1.Size = new System.Drawing.Size(116, 21);
            this.valFilterCombo1.TabIndex = 4;
            this.valFilterCombo1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.valFilterCombo1.AlwaysInEditMode = true;
            // 
            // valFilterText2
            // 
            appearance9.Image = 2;
            editorButton1.Appearance = appearance9;
            editorButton1.Key = "FL";
            this.valFilterText2.ButtonsRight.Add(editorButton1);
            this.valFilterText2.ImageList = this.imgList;
            this.valFilterText2.Location = new System.Drawing.Point(252, 56);
            this.valFilterText2.Name = "valFilterText2";
            this.valFilterText2.Nullable = false;
            this.valFilterText2.Size = new System.Drawing.Size(116, 21);
            this.valFilterText2.TabIndex = 3;
            this.valFilterText2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.valFilterText_EditorButtonClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            // 
            // valFilterText1
            // 
            appearance1.Image = 2;
            editorButton2.Appearance = appearance1;
            editorButton2.Key = "FL";
            this.valFilterText1.ButtonsRight.Add(editorButton2);
            this.valFilterText1.ImageList = this.imgList;
            this.valFilterText1.Location = new System.Drawing.Point(116, 56);
            this.valFilterText1.Name = "valFilterText1";
            this.valFilterText1.Nullable = false;
            this.valFilterText1.Size = new System.Drawing.Size(116, 21);
            this.valFilterText1.TabIndex = 2;
            this.valFilterText1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.valFilterText_EditorButtonClick);
            // 
            // lblFilterTxt
            // 
            this.lblFilterTxt.Location = new System.Drawing.Point(116, 36);
            this.lblFilterTxt.Name = "lblFilterTxt";
            this.lblFilterTxt.Size = new System.Drawing.Size(116, 16);
            this.lblFilterTxt.TabIndex = 54;
            this.lblFilterTxt.Text = "Value:";
            // 
            // lblOperTxt
            // 
            this.lblOperTxt.Location = new System.Drawing.Point(4, 36);
            this.lblOperTxt.Name = "lblOperTxt";
            this.lblOperTxt.Size = new System.Drawing.Size(100, 16);
            this.lblOperTxt.TabIndex = 53;
            this.lblOperTxt.Text = "Operator:";
            // 
            // cmbOper
            // 
            this.cmbOper.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbOper.Location = new System.Drawing.Point(4, 56);
            this.cmbOper.Name = "cmbOper";
            this.cmbOper.Size = new System.Drawing.Size(100, 21);
            this.cmbOper.TabIndex = 1;
            this.cmbOper.SelectionChanged += new System.EventHandler(this.cmbOper_SelectionChanged);
            this.cmbOper.AfterCloseUp += new System.EventHandler(this.cmbOper_AfterCloseUp);
            // 
            // dateTimeSelector1
            // 
            this.dateTimeSelector1.BackColor = System.Drawing.SystemColors.Control;
            this.dateTimeSelector1.From = new System.DateTime(2016, 4, 5, 0, 0, 0, 0);
            this.dateTimeSelector1.Location = new System.Drawing.Point(4, 30);
            this.dateTimeSelector1.Name = "dateTimeSelector1";
            this.dateTimeSelector1.TabIndex = 1;
            this.dateTimeSelector1.To = new System.DateTime(2016, 4, 5, 23, 59, 59, 0);
            // 
            // cmdDown
            // 
            appearance32.Image = 1;
            this.cmdDown.Appearance = appearance32;
            this.cmdDown.ImageList = this.imgList;
            this.cmdDown.Location = new System.Drawing.Point(344, 120);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(24, 23);
            this.cmdDown.TabIndex = 18;
            this.cmdDown.TabStop = false;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            appearance36.Image = 0;
            this.cmdUp.Appearance = appearance36;
            this.cmdUp.ImageList = this.imgList;
            this.cmdUp.Location = new System.Drawing.Point(344, 88);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(24, 23);
            this.cmdUp.TabIndex = 15;
            this.cmdUp.TabStop = false;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkLogicalNot);
            this.groupBox1.Controls.Add(this.osLogicalOp);
            this.groupBox1.Location = new System.Drawing.Point(4, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 60);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            // 
            // chkLogicalNot
            // 
            this.chkLogicalNot.Location = new System.Drawing.Point(12, 36);
            this.chkLogicalNot.Name = "chkLogicalNot";
            this.chkLogicalNot.Size = new System.Drawing.Size(148, 16);
            this.chkLogicalNot.TabIndex = 12;
            this.chkLogicalNot.Text = "Negate";
            // 
            // osLogicalOp
            // 
            this.osLogicalOp.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.osLogicalOp.CheckedIndex = 0;
            this.osLogicalOp.ItemOrigin = new System.Drawing.Point(0, 3);
            valueListItem5.DataValue = true;
            valueListItem5.DisplayText = " AND";
            valueListItem3.DataValue = false;
            valueListItem3.DisplayText = " OR";
            this.osLogicalOp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem3});
            this.osLogicalOp.ItemSpacingHorizontal = 20;
            this.osLogicalOp.Location = new System.Drawing.Point(12, 12);
            this.osLogicalOp.Name = "osLogicalOp";
            this.osLogicalOp.Size = new System.Drawing.Size(148, 20);
            this.osLogicalOp.TabIndex = 11;
            this.osLogicalOp.Text = " AND";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(124, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 4);
            this.panel1.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 47;
            this.label4.Text = "Filters:";
            // 
            // cmdEdit
            // 
            this.cmdEdit.Location = new System.Drawing.Point(260, 88);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(75, 23);
            this.cmdEdit.TabIndex = 14;
            this.cmdEdit.TabStop = false;
            this.cmdEdit.Text = "Change";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(176, 88);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 13;
            this.cmdAdd.TabStop = false;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDelAll
            // 
            this.cmdDelAll.Location = new System.Drawing.Point(260, 120);
            this.cmdDelAll.Name = "cmdDelAll";
            this.cmdDelAll.Size = new System.Drawing.Size(75, 23);
            this.cmdDelAll.TabIndex = 17;
            this.cmdDelAll.TabStop = false;
            this.cmdDelAll.Text = "Remove All";
            this.cmdDelAll.Click += new System.EventHandler(this.cmdDelAll_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Location = new System.Drawing.Point(176, 120);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(75, 23);
            this.cmdDel.TabIndex = 16;
            this.cmdDel.TabStop = false;
            this.cmdDel.Text = "Remove";
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // ugFilter
            // 
            this.ugFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance44.BackColor = System.Drawing.Color.Silver;
            this.ugFilter.DisplayLayout.Appearance = appearance44;
            this.ugFilter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugFilter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugFilter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugFilter.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance45.BackColor = System.Drawing.Color.Transparent;
            this.ugFilter.DisplayLayout.Override.CardAreaAppearance = appearance45;
            this.ugFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugFilter.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugFilter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance46.BorderColor = System.Drawing.Color.LightGray;
            this.ugFilter.DisplayLayout.Override.RowAppearance = appearance46;
            appearance47.BackColor = System.Drawing.Color.Navy;
            appearance47.ForeColor = System.Drawing.Color.White;
            this.ugFilter.DisplayLayout.Override.SelectedRowAppearance = appearance47;
            this.ugFilter.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFilter.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFilter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFilter.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugFilter.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugFilter.Location = new System.Drawing.Point(4, 168);
            this.ugFilter.Name = "ugFilter";
            this.ugFilter.Size = new System.Drawing.Size(364, 116);
            this.ugFilter.TabIndex = 19;
            this.ugFilter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugFilter_InitializeLayout);
            this.ugFilter.AfterRowActivate += new System.EventHandler(this.ugFilter_AfterRowActivate);
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(4, 4);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(100, 16);
            this.lblField.TabIndex = 32;
            this.lblField.Text = "Field:";
            // 
            // cmbField
            // 
            this.cmbField.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbField.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbField.Location = new System.Drawing.Point(116, 4);
            this.cmbField.Name = "cmbField";
            this.cmbField.Nullable = false;
            this.cmbField.Size = new System.Drawing.Size(252, 21);
            this.cmbField.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbField.TabIndex = 0;
            this.cmbField.SelectionChanged += new System.EventHandler(this.cmbField_SelectionChanged);
            this.cmbField.AfterCloseUp += new System.EventHandler(this.cmbField_AfterCloseUp);
            // 
            // lblBetween
            // 
            this.lblBetween.Location = new System.Drawing.Point(236, 56);
            this.lblBetween.Name = "lblBetween";
            this.lblBetween.Size = new System.Drawing.Size(12, 20);
            this.lblBetween.TabIndex = 55;
            this.lblBetween.Text = "..";
            // 
            // RrAdvFilter
            // 
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.valFilterBool);
            this.Controls.Add(this.valFilterNumber2);
            this.Controls.Add(this.valFilterNumber1);
            this.Controls.Add(this.valFilterDate2);
            this.Controls.Add(this.valFilterDate1);
            this.Controls.Add(this.valFilterCombo2);
            this.Controls.Add(this.valFilterCombo1);
            this.Controls.Add(this.valFilterText2);
            this.Controls.Add(this.valFilterText1);
            this.Controls.Add(this.lblFilterTxt);
            this.Controls.Add(this.lblOperTxt);
            this.Controls.Add(this.cmbOper);
            this.Controls.Add(this.cmdDown);
            this.Controls.Add(this.cmdUp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmdEdit);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdDelAll);
            this.Controls.Add(this.cmdDel);
            this.Controls.Add(this.ugFilter);
            this.Controls.Add(this.lblBetween);            
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.dateTimeSelector1);
            this.Name = "RrAdvFilter";
            this.Size = new System.Drawing.Size(372, 288);
            this.Load += new System.EventHandler(this.RrAdvFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.valFilterBool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterNumber2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterNumber1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterCombo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterCombo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterText2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valFilterText1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOper)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkLogicalNot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osLogicalOp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbField)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private members

        /// <summary>
        /// Table whose columns can be filtered. It is null until SetFilter runs, and every field
        /// lookup goes through its indexer by column name.
        /// </summary>
        private rrTable _table;
        /// <summary>
        /// Working copy of the conditions that the grid is bound to. Grid row indexes are used
        /// directly as indexes into this collection.
        /// </summary>
        private rrFilterConditions _filters;
        /// <summary>
        /// Time of the last SetFilter call. It is passed to the lookup dialog opened from a text
        /// editor's "FL" button.
        /// </summary>
        private DateTime _lastStamp = DateTime.MinValue;

        /// <summary>
        /// Translator used when the control loads and by strTransForm. It is created before
        /// InitializeComponent runs.
        /// </summary>
        private Common.Translate objTrans = null;

        #endregion  // Private members

        #region Constructor

        /// <summary>
        /// _filters is created here, so the Filters property is never null, even when SetFilter has
        /// not been called.
        /// </summary>
        public RrAdvFilter()
        {
            objTrans = new Common.Translate();
            InitializeComponent();
            _filters = new rrFilterConditions();

            this.SuspendLayout();
            this.valFilterText1.Location = this.valFilterText1.Location;
            // The first-value editors all take valFilterText1's position and the second-value
            // editors take valFilterText2's, so they overlap exactly. Which one the user sees
            // depends only on Visible, as set in InitFieldEditors.
            this.valFilterCombo1.Location = this.valFilterText1.Location;
            this.valFilterDate1.Location = this.valFilterText1.Location;
            this.valFilterNumber1.Location = this.valFilterText1.Location;
            this.valFilterBool.Location = this.valFilterText1.Location;
            this.valFilterCombo2.Location = this.valFilterText2.Location;
            this.valFilterDate2.Location = this.valFilterText2.Location;
            this.valFilterNumber2.Location = this.valFilterText2.Location;
            this.ResumeLayout();

            AssignLabel();
            dateTimeSelector1.setHorizantal = true;
        }
                
        /// <summary>
        /// Replaces the designer texts with resource strings and rebuilds the AND/OR items.
        /// </summary>
        private void AssignLabel() {
            // groupBox
            chkLogicalNot.Text = AppResource.CHK_NEGATE;// "Negate";

            // label
            lblField.Text = AppResource.LBL_FILELD + ":";// "Field:";
            // The labels add the colon themselves, so the resource strings hold only the bare
            // words.
            lblOperTxt.Text = AppResource.LBL_OPERATOR + ":";// "Operator:";
            lblFilterTxt.Text = AppResource.VALUE + ":";// "Value:";

            // button
            cmdAdd.Text = AppResource.CMD_ADD;// "Add";
            cmdEdit.Text = AppResource.CMD_CHANGE;// "Change";
            cmdDel.Text = AppResource.TXT_ACTION_REMOVE;// "Remove";
            cmdDelAll.Text = AppResource.CMD_REMOVE_ALL;// "Remove all";

            // others
            label4.Text = AppResource.LBL_FILTERS;// "Filters:";
            // The designer items are replaced with integer-valued ones. Only CheckedIndex is read
            // later (0 means AND, 1 means OR), so the item data values do not affect the saved
            // condition.
            osLogicalOp.Items.Clear();
            osLogicalOp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                new Infragistics.Win.ValueListItem(1, AppResource.RADIO_AND),    // 1: true == AND
                new Infragistics.Win.ValueListItem(0, AppResource.RADIO_OR),});  // 0: false == OR
            // Selects the AND item, the item with data value 1, as the default for a new
            // condition.
            osLogicalOp.Value = 1;
        }
        #endregion  // Constructor

        #region Public methods

        /// <summary>
        /// Sets the filter and table to be edited
        /// Loads a copy of the filter conditions and initialises all the controls needed to edit and manipulate the filter criteria in the user interface.
        /// </summary>
        /// <param name="filters">Filters from where to load the filter conditions</param>
        /// <param name="table">The table of the bound report or the selected table from the bound report</param>
        /// <param name="key">The key or filed name from the filter criteria to be selected in the user interface</param>
        /// <returns></returns>
        public bool SetFilter(rrFilterConditions filters, rrTable table, string key)
        {
            // Returns false, leaving the grid unbound, when the table has no searchable columns or
            // when an exception is reported through GlobalRMS.HandleError.
            bool retVal = false;
            try
            {
                _lastStamp = DateTime.Now;
                // The DataSource is cleared before _filters is refilled, and it is reattached only
                // after the field list has been built.
                ugFilter.DataSource = null; // Disconnect grid while work on it
                _table = table;
                // Copy fills the existing private collection, so edits are made on _filters and
                // not on the object the caller passed in.
                _filters.Copy(filters);
                cmbField.Items.Clear();
                // Each searchable column becomes an item whose value is the column Name and whose
                // display text is the Caption. All later lookups use this Name through
                // cmbField.Value.
                foreach (rrTableColumn col in _table.Columns.Values) if (col.Searchable) cmbField.Items.Add(col.Name, col.Caption);
                // With no searchable columns there is nothing to edit, so the method exits before
                // the grid is reattached.
                if (cmbField.Items.Count == 0) return false;

                ugFilter.DataSource = _filters; // Connect grid to the new filter
                // Locate to key or first row
                if (_filters.Count > 0) {
                    int row = 0;
                    // Searches for the first condition on the column named by key. The loop ends
                    // once row becomes non-zero, and row stays 0, the first row, when nothing
                    // matches.
                    if (key != null) for (int i = 0; i < _filters.Count && row == 0; i++) if (_filters[i].Column.Name.Equals(key)) row = i;
                    // Activating the row raises AfterRowActivate, which loads that condition's
                    // field, operator and values into the editors.
                    ugFilter.Rows[row].Activate();
                    ugFilter.ActiveRow.Selected = true;
                }
                else {
                    // With no conditions yet, key only preselects the field for a new condition.
                    if (key != null) cmbField.Value = key;
                }

                // Initialise the operator and the field value editors
                if (cmbField.SelectedIndex == -1) cmbField.SelectedIndex = 0;   // Activate 1-st field
                // When SelectedIndex is already set, the field selection is not changed here, so
                // the operator and editors keep the state left by the row activation.
                PerfomLayout();

                retVal = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(this, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the current filter conditions, or an empty collection when no conditions are in the filter.
        /// </summary>
        /// <returns></returns>
        public rrFilterConditions Filters
        {
            // Returns the collection the grid edits, including any conditions added, changed or
            // reordered since SetFilter.
            get
            {
                return _filters;
            }
        }

        /// <summary>
        /// Gets the current filter as a rrFilterQuery
        /// </summary>
        /// <returns></returns>
        public rrFilterQuery Query
        {
            // Builds a new rrFilterQuery from the current table and conditions on every read.
            get
            {
                return new rrFilterQuery(_table, _filters);
            }
        }

        #endregion  // Public methods

        #region Filter grid events

        /// <summary>
        /// Shows only the Group, Name and Filter columns, without headers or row selectors, and
        /// hides every other column the bound collection exposes.
        /// </summary>
        private void ugFilter_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Appearance.BackColor = Color.White;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Bands[0].ColHeadersVisible = false;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns) {
                switch (column.Key) {
                    case "Group" :                        
                        column.CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        // Group is pinned at 30 pixels. The Tag set below makes PerfomLayout skip
                        // this column when it auto-sizes.
                        column.Width = 30;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;  // To notify that width has been set and don't need to auto fit
                        break;
                    case "Name" :
                        column.CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;                        
                        break;
                    case "Filter" :
                        break;
                    default:
                        column.Hidden = true;
                        break;
                }
            }
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Refreshes the grid after any change to _filters. It hides the Group column when
        /// CalcGroups reports fewer than 2 groups, auto-sizes the visible columns that have no
        /// fixed width, and then re-evaluates the command buttons.
        /// </summary>
        private void PerfomLayout()
        {
            int groupCount = _filters.CalcGroups();
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = ugFilter.DisplayLayout;
            layout.Bands[0].Columns["Group"].Hidden = (groupCount < 2);
            if (_filters.Count > 0) {
                // Fit table
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in layout.Bands[0].Columns)
                    if (!column.Hidden && column.Tag == null) column.PerformAutoResize();
            }
            // Update state of the buttons
            UpdateCmdButtons();
        }

        /// <summary>
        /// Runs whenever the user or code activates a row. Add, delete and move disable this event
        /// around their own activations, so the editors are not reloaded from the grid during those
        /// steps.
        /// </summary>
        private void ugFilter_AfterRowActivate(object sender, EventArgs e)
        {
            try {
                if (ugFilter.ActiveRow != null) {
                    // Relies on the grid showing conditions in the same order as _filters, so the
                    // row index doubles as the collection index.
                    rrFilterCondition f = _filters[ugFilter.ActiveRow.Index];   // Get active filter condition
                    UpdateControlsFromFilter(f);
                }
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #endregion  // Filter grid events

        #region CmdButton events

        /// <summary>
        /// Up and Down are enabled for any active row, even the first or last. Their handlers
        /// return without change at the ends.
        /// </summary>
        private void UpdateCmdButtons()
        {
            cmdUp.Enabled = ugFilter.ActiveRow != null;
            cmdDown.Enabled = ugFilter.ActiveRow != null;
            cmdEdit.Enabled = ugFilter.ActiveRow != null;
            cmdDel.Enabled = ugFilter.ActiveRow != null;
            cmdDelAll.Enabled = _filters.Count > 0;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            AddFilter();
        }

        /// <summary>
        /// Builds a new condition from the current controls and appends it to the list. It returns
        /// false when the field is unknown, when the editors hold no usable value, or when an
        /// exception is reported.
        /// </summary>
        private bool AddFilter()
        {
            bool rtVal = false;
            try {
                // Find the specified field
                rrTableColumn col = _table[cmbField.Value.ToString()];
                if (col == null) return false;

                // When the range picker is shown, its From/To are copied into the date editors
                // first, because UpdateFilterFromControls reads only the date editors.
                if (dateTimeSelector1.Visible) SetDateTimeSelectorValue();

                // Create a new filter condition and add it to the filter list
                rrFilterCondition f = new rrFilterCondition(col);
                // A rejected condition, such as an empty date or a lookup with no items, is never
                // added to _filters.
                if (!UpdateFilterFromControls(f)) return false;
                // With AfterRowActivate switched off, activating the new row leaves the editors
                // holding what the user typed instead of reloading them from the condition.
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, false);
                _filters.Add(f);
                // Locate added filter
                if (_filters.Count > 0) {
                    // The new condition is the last item, so the last grid row is activated and
                    // selected.
                    ugFilter.Rows[ugFilter.Rows.Count - 1].Activate();
                    ugFilter.ActiveRow.Selected = true;
                }
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, true);
                PerfomLayout();
                // Moves focus back to the first visible value editor, ready for the next entry.
                ActivateFieldEditor();
                rtVal = true;
            }
            catch (Exception ex) {
                GlobalRMS.HandleError(this, ex);
            }
            return rtVal;
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            EditFilter();
        }

        /// <summary>
        /// Overwrites the active condition in place with the current field, operator, logic flags
        /// and values. The grid row stays where it is.
        /// </summary>
        private bool EditFilter()
        {
            bool rtVal = false;
            try
            {
                if (ugFilter.ActiveRow == null) return false;

                // Find the specified field
                rrTableColumn col = _table[cmbField.Value.ToString()];
                if (col == null) return false;

                if (dateTimeSelector1.Visible) SetDateTimeSelectorValue();

                // Get active filter  
                rrFilterCondition f = _filters[ugFilter.ActiveRow.Index];
                // The column is replaced before the values are read, so UpdateFilterFromControls
                // reads the editors that match the new column type.
                f.Column = col;
                if (!UpdateFilterFromControls(f)) return false;
                PerfomLayout();
                ActivateFieldEditor();
                rtVal = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
            return rtVal;
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the active condition and then activates the row now at the same
                // position, or the new last row. For example, with 3 rows and index 2 removed, dcr
                // is 2, which is at least Rows.Count (2), so row 1 becomes active.
                if (ugFilter.ActiveRow == null) return;

                // Remove the active row
                int dcr = ugFilter.ActiveRow.Index;  // Remember index of the row to select
                // AfterRowActivate is disabled while rows shift, so the editors are not reloaded
                // for each interim activation.
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, false);
                _filters.RemoveAt(ugFilter.ActiveRow.Index);
                // Select the row with the same index or prev one
                if (_filters.Count > 0) {
                    if (dcr >= ugFilter.Rows.Count) ugFilter.Rows[ugFilter.Rows.Count - 1].Activate(); // If the last one - select the last one
                    else ugFilter.Rows[dcr].Activate();
                    ugFilter.ActiveRow.Selected = true;
                }
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, true);
                PerfomLayout();
                ActivateFieldEditor();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Removes every condition. The field, operator and value editors keep their current
        /// contents.
        /// </summary>
        private void cmdDelAll_Click(object sender, EventArgs e)
        {
            try
            {
                _filters.Clear();
                PerfomLayout();
                ActivateFieldEditor();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Swaps the active condition with the one above it, and the selection moves with it. For
        /// example, with A,B,C and C active (cur 2, prev 1), the list becomes A,C,B and row 1 is
        /// activated.
        /// </summary>
        private void cmdUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The condition itself is unchanged by the move, so the row activation below runs
                // with AfterRowActivate disabled to avoid reloading the editors.
                if (ugFilter.ActiveRow == null) return;
                int cur = ugFilter.ActiveRow.Index;
                int prev = cur - 1;
                if (prev < 0) return;   // This is first one
                // Swap rows
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, false);
                rrFilterCondition tmp2 = _filters[prev];
                _filters[prev] = _filters[cur];
                _filters[cur] = tmp2;
                ugFilter.Rows[prev].Activate();
                ugFilter.ActiveRow.Selected = true;
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, true);
                PerfomLayout();
                ActivateFieldEditor();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// Swaps the active condition with the one below it. For example, with A,B,C and A active
        /// (cur 0, next 1), the list becomes B,A,C and row 1 is activated.
        /// </summary>
        private void cmdDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugFilter.ActiveRow == null) return;
                int cur = ugFilter.ActiveRow.Index;
                int next = cur + 1;
                // The last row cannot move down. The button stays enabled, so this check is what
                // keeps next in range.
                if (next >= ugFilter.Rows.Count) return;   // This is last one
                // Swap rows
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, false);
                rrFilterCondition tmp2 = _filters[next];
                _filters[next] = _filters[cur];
                _filters[cur] = tmp2;
                ugFilter.Rows[next].Activate();
                ugFilter.ActiveRow.Selected = true;
                ugFilter.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowActivate, true);
                PerfomLayout();
                ActivateFieldEditor();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #endregion  // CmdButton events

        #region Control events

        /// <summary>
        /// Rebuilds the operator list for the newly chosen column and resets the value editors. A
        /// null value, such as during clearing of the list, is ignored.
        /// </summary>
        private void cmbField_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbField.Value == null) return;

                // Collect field specific operators and add them to the combo box
                InitFieldOperators(true);   // Select default operator for a new field

                // Clear field editors
                SetFieldEditors(null);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        /// <summary>
        /// After a dropdown closes, focus moves straight to the value editor.
        /// </summary>
        private void cmbField_AfterCloseUp(object sender, EventArgs e)
        {
            ActivateFieldEditor();
        }

        /// <summary>
        /// A change of operator can change the number of value boxes (two for betweenIncluded, none
        /// for empty), so the set of visible editors is rebuilt.
        /// </summary>
        private void cmbOper_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Choose filter element to be displayed
                InitFieldEditors();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        private void cmbOper_AfterCloseUp(object sender, EventArgs e)
        {
            ActivateFieldEditor();
        }

        #endregion  // Control events

        #region Private methods

        /// <summary>
        /// Copies the control state into condition f and returns false when the current editors
        /// cannot form a valid condition. It reads only visible editors, so InitFieldEditors must
        /// already match the field and operator. A null cmbOper.Value throws on the cast below, and
        /// the callers report it.
        /// </summary>
        private bool UpdateFilterFromControls(rrFilterCondition f)
        {
            // check any missing entry
            f.LogicalOr = osLogicalOp.CheckedIndex == 0 ? false : true;
            f.LogicalNot = chkLogicalNot.Checked;
            f.Operator = (rrFilterComparisionOperator)cmbOper.Value;
            
            // Update filter field value
            f.Value = null; f.Value2 = null;    // Reset values
            // betweenIncluded needs two values and empty needs none. For empty, Value and Value2
            // both stay null.
            int opersCount = 1; // Number of boxes used to fill in the value of the operator
            switch (f.Operator) {
                case rrFilterComparisionOperator.betweenIncluded: opersCount = 2; break;
                case rrFilterComparisionOperator.empty: opersCount = 0; break;
            }
            if (opersCount > 0) {
                rrTableColumnType colType = f.Column.Type;
                switch (colType) {
                    case rrTableColumnType.Char:
                    case rrTableColumnType.Text:                        
                        // Value2 is filled only when the second text box is shown, which happens
                        // only for betweenIncluded.
                        if (valFilterText1.Visible) {
                            f.Value = valFilterText1.Text;
                        }
                        if (valFilterText2.Visible) {
                            f.Value2 = valFilterText2.Text;
                        }
                        break;

                    case rrTableColumnType.Integer:
                    case rrTableColumnType.Big:
                    case rrTableColumnType.Long:
                        if (valFilterNumber1.Visible) {
                            f.Value = valFilterNumber1.Value;
                        }
                        if (valFilterNumber2.Visible) {
                            f.Value2 = valFilterNumber2.Value;
                        }
                        break;

                    case rrTableColumnType.Lookup:
                        // An empty lookup list means there is nothing to pick, so the condition is
                        // rejected.
                        if (valFilterCombo1.Items.Count == 0) return false;
                        // The lookup's data value goes to Value and its display text to Value2.
                        f.Value = valFilterCombo1.Value;
                        f.Value2 = valFilterCombo1.Text;

                        // For a field whose name contains "Category" and whose text has a '-',
                        // Value2 becomes the selected item's Tag. If the item has no Tag, Value2
                        // becomes the trimmed text after the first '-', so "A - B" gives "B".
                        if (cmbField.Value != null && cmbField.Value.ToString().Contains("Category") && !string.IsNullOrEmpty(valFilterCombo1.Text) 
                            && valFilterCombo1.Text.Contains("-")) 
                        {
                            if (valFilterCombo1.SelectedItem?.Tag != null)
                                f.Value2 = valFilterCombo1.SelectedItem.Tag.ToString();
                            else
                                f.Value2 = valFilterCombo1.Text.Split(new char[] { '-' }, 2)[1].Trim();
                        }
                        break;

                    case rrTableColumnType.Date:
                    case rrTableColumnType.DateTime:
                    case rrTableColumnType.TimeSpan:
                        if (valFilterDate1.Visible) {
                            // A blank date rejects the whole condition instead of saving a null
                            // bound.
                            if (valFilterDate1.Value == null) return false;
                            f.Value = valFilterDate1.Value;
                        }
                        if (valFilterDate2.Visible) {
                            if (valFilterDate2.Value == null) return false;
                            DateTime dt = valFilterDate2.DateTime;
                            // The upper bound is moved to 23:59:59 on the same day, so a range
                            // ending on day D includes everything on D.
                            dt = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);   // To end of day time
                            f.Value2 = dt;
                        }                        
                        // The range picker path needs both bounds. AddFilter and EditFilter fill
                        // them from the picker before this method runs.
                        if (dateTimeSelector1.Visible) {
                            if (valFilterDate1.Value == null || valFilterDate2.Value == null) {
                                return false;
                            }
                            else {
                                f.Value = valFilterDate1.Value;
                                DateTime dt = valFilterDate2.DateTime;
                                dt = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);   // To end of day time
                                f.Value2 = dt;
                            }
                        }
                        break;

                    case rrTableColumnType.Bool:
                        // YES is index 0: Convert.ToBoolean(0) is false, which is negated to true,
                        // so the value is 1. NO is index 1, which gives 0. With nothing checked
                        // (index -1), Convert.ToBoolean(-1) is true, so the value is 0.
                        f.Value = !Convert.ToBoolean(valFilterBool.CheckedIndex) ? 1 : 0;    // Replace with int(bool)
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads a stored condition into the controls. Changing cmbField raises
        /// cmbField_SelectionChanged, which resets the operator and clears the editors, so
        /// SetFieldEditors must run last for the condition's values to survive.
        /// </summary>
        private void UpdateControlsFromFilter(rrFilterCondition f)
        {
            // Assigning only on a difference avoids resetting the operator list and editors when
            // the field is unchanged.
            if ((string)cmbField.Value != f.Column.Name) cmbField.Value = f.Column.Name;
            // The operator is restored only when the combo already has a value that differs from
            // the stored one.
            if (cmbOper.Value != null && (rrFilterComparisionOperator)cmbOper.Value != f.Operator) cmbOper.Value = f.Operator;
            osLogicalOp.CheckedIndex = f.LogicalOr ? 1 : 0;
            chkLogicalNot.Checked = f.LogicalNot;

            SetFieldEditors(f);
        }

        /// <summary>
        /// Rebuilds the operator list for the field in cmbField and prepares the field-specific
        /// parts of the value editors. With SetDefault true it also selects the default operator
        /// for a newly picked field.
        /// </summary>
        private void InitFieldOperators(bool SetDefault)
        {
            cmbOper.Items.Clear();
            // equal is always the first item, so index 0 means equal for every column type.
            cmbOper.Items.Add(rrFilterComparisionOperator.equal, rrFilterCommon.Operator(rrFilterComparisionOperator.equal));

            rrTableColumn col = _table[cmbField.Value.ToString()];
            // An unknown column leaves only equal, which is selected when a default is wanted, and
            // the combo is disabled because it holds a single item.
            if (col == null) {
                if (SetDefault) cmbOper.SelectedIndex = 0;
                cmbOper.Enabled = cmbOper.Items.Count > 1;
                return;
            }

            switch (col.Type) {
                // Text columns offer comparisons and like, but not betweenIncluded or empty. Char
                // columns offer both of those as well.
                case rrTableColumnType.Text:
                    cmbOper.Items.Add(rrFilterComparisionOperator.notEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.notEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.lessEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.lessEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.less, rrFilterCommon.Operator(rrFilterComparisionOperator.less));
                    cmbOper.Items.Add(rrFilterComparisionOperator.graterEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.graterEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.grater, rrFilterCommon.Operator(rrFilterComparisionOperator.grater));
                    cmbOper.Items.Add(rrFilterComparisionOperator.like, rrFilterCommon.Operator(rrFilterComparisionOperator.like));
                    break;

                case rrTableColumnType.Char:
                    cmbOper.Items.Add(rrFilterComparisionOperator.notEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.notEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.lessEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.lessEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.less, rrFilterCommon.Operator(rrFilterComparisionOperator.less));
                    cmbOper.Items.Add(rrFilterComparisionOperator.graterEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.graterEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.grater, rrFilterCommon.Operator(rrFilterComparisionOperator.grater));
                    cmbOper.Items.Add(rrFilterComparisionOperator.like, rrFilterCommon.Operator(rrFilterComparisionOperator.like));
                    cmbOper.Items.Add(rrFilterComparisionOperator.betweenIncluded, rrFilterCommon.Operator(rrFilterComparisionOperator.betweenIncluded));
                    cmbOper.Items.Add(rrFilterComparisionOperator.empty, rrFilterCommon.Operator(rrFilterComparisionOperator.empty));
                    break;

                case rrTableColumnType.Integer:
                case rrTableColumnType.Long:
                case rrTableColumnType.Big:
                    cmbOper.Items.Add(rrFilterComparisionOperator.notEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.notEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.lessEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.lessEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.less, rrFilterCommon.Operator(rrFilterComparisionOperator.less));
                    cmbOper.Items.Add(rrFilterComparisionOperator.graterEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.graterEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.grater, rrFilterCommon.Operator(rrFilterComparisionOperator.grater));
                    cmbOper.Items.Add(rrFilterComparisionOperator.betweenIncluded, rrFilterCommon.Operator(rrFilterComparisionOperator.betweenIncluded));
                    break;

                // Lookup columns offer only equal, notEqual and like. Bool columns fall through
                // the switch and keep only equal, so the combo ends up disabled for them.
                case rrTableColumnType.Lookup:
                    cmbOper.Items.Add(rrFilterComparisionOperator.notEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.notEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.like, rrFilterCommon.Operator(rrFilterComparisionOperator.like));
                    break;

                case rrTableColumnType.Date:
                case rrTableColumnType.DateTime:
                case rrTableColumnType.TimeSpan:
                    cmbOper.Items.Add(rrFilterComparisionOperator.notEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.notEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.lessEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.lessEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.less, rrFilterCommon.Operator(rrFilterComparisionOperator.less));
                    cmbOper.Items.Add(rrFilterComparisionOperator.graterEqual, rrFilterCommon.Operator(rrFilterComparisionOperator.graterEqual));
                    cmbOper.Items.Add(rrFilterComparisionOperator.grater, rrFilterCommon.Operator(rrFilterComparisionOperator.grater));
                    cmbOper.Items.Add(rrFilterComparisionOperator.betweenIncluded, rrFilterCommon.Operator(rrFilterComparisionOperator.betweenIncluded));
                    cmbOper.Items.Add(rrFilterComparisionOperator.empty, rrFilterCommon.Operator(rrFilterComparisionOperator.empty));
                    break;
            }
            
            // Update Lookup and Char (code as correct ID) editors
            switch (col.Type) {
                case rrTableColumnType.Text:
                    // The "FL" button on the text editors is hidden for Text columns and shown for
                    // Char columns only when their SubType is IDA. valFilterText_EditorButtonClick
                    // checks the same condition.
                    this.valFilterText1.ButtonsRight["FL"].Visible = false;
                    this.valFilterText2.ButtonsRight["FL"].Visible = false;
                    break;

                case rrTableColumnType.Char:
                    this.valFilterText1.ButtonsRight["FL"].Visible = (col.SubType == (int)rrTableColumnSubType.IDA);
                    this.valFilterText2.ButtonsRight["FL"].Visible = (col.SubType == (int)rrTableColumnSubType.IDA);
                    break;

                // The lookup combo is refilled on every field change. The source is ParamArray for
                // the Enumerator and TypedArray subtypes, and otherwise the lookup table named by
                // Param and Field.
                case rrTableColumnType.Lookup:
                    // Fill it from lookups
                    if (col.SubType == (int)rrTableColumnSubType.Enumerator)
                        this.valFilterCombo1.Items.ArrayToValueListCollection(col.ParamArray);      // Set of predefined constant values
                    else if (col.SubType == (int)rrTableColumnSubType.TypedArray)
                        this.valFilterCombo1.Items.ConvertToValueListCollection(col.ParamArray);    // Array set of predefined constant values
                    else
                        TableToValueListCollection(this.valFilterCombo1.Items, col.Param, col.Field, col.SourceColumnType);
                    break;
            }

            // Set operator
            if (SetDefault) {
                // Text and Char columns default to like. All other types default to the first
                // item, equal.
                if (col.Type == rrTableColumnType.Char || col.Type == rrTableColumnType.Text) 
                    cmbOper.Value = rrFilterComparisionOperator.like;
                else
                    cmbOper.SelectedIndex = 0;
            }

            // Activate operator combo box
            cmbOper.Enabled = cmbOper.Items.Count > 1;
        }

        /// <summary>
        /// Hides every value editor, then shows only those that suit the current column type and
        /// the number of values the operator needs. Both cmbField.Value and cmbOper.Value must be
        /// set, or the lookups and the cast below throw.
        /// </summary>
        private void InitFieldEditors()
        {
            this.SuspendLayout();

            // Hide all boxes
            valFilterText1.Visible = false; valFilterText2.Visible = false;
            valFilterNumber1.Visible = false; valFilterNumber2.Visible = false;
            valFilterDate1.Visible = false; valFilterDate2.Visible = false;
            valFilterCombo1.Visible = false; valFilterCombo2.Visible = false;
            valFilterBool.Visible = false;
            lblBetween.Visible = false;
            // The range picker and the operator widgets are reset on every pass, because the
            // "Table1" date branch hides the operator combo and labels.
            dateTimeSelector1.Enabled = false;
            dateTimeSelector1.Visible = false;
            lblOperTxt.Visible = true;
            cmbOper.Visible = true;
            lblFilterTxt.Visible = true;

            // Show filed specific boxes
            rrTableColumn col = _table[cmbField.Value.ToString()];
            rrFilterComparisionOperator oper = (rrFilterComparisionOperator)cmbOper.Value;
            int opersCount = 1; // Number of boxes used to fill in the value of the operator
            switch (oper) {
                case rrFilterComparisionOperator.betweenIncluded: opersCount = 2; break;
                case rrFilterComparisionOperator.empty: opersCount = 0; break;
            }

            if (col != null && opersCount > 0)
            {
                // A 116-pixel box fills one half and 252 pixels fills both slots. For example,
                // editor 1 at x=116 plus 116 ends at 232, lblBetween sits at 236, and editor 2
                // runs from 252 to 368. A single 252-wide box also ends at 368.
                Size sFull = new Size(116, 21), sPart = new Size(252, 21);
                switch (col.Type) {
                    case rrTableColumnType.Char:
                    case rrTableColumnType.Text:
                        valFilterText1.Visible = true;
                        if (opersCount == 2) {
                            valFilterText1.Size = sFull;
                            lblBetween.Visible = true;
                            valFilterText2.Visible = true;
                        }
                        else {
                            valFilterText1.Size = sPart;
                        }
                        break;
                    // Integer columns always use the whole-number mask. The Big and Long branch
                    // below swaps in a decimal mask, so the mask is set on each pass.
                    case rrTableColumnType.Integer:
                        valFilterNumber1.Visible = true;
                        valFilterNumber1.MaskInput = "-nnnnnnnnn";
                        valFilterNumber1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
                        if (opersCount == 2) {
                            valFilterNumber1.Size = sFull;
                            lblBetween.Visible = true;
                            valFilterNumber2.Visible = true;
                            valFilterNumber2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
                        }
                        else {
                            valFilterNumber1.Size = sPart;
                        }
                        break;				
                    case rrTableColumnType.Big:
                    case rrTableColumnType.Long:
                        valFilterNumber1.Visible = true;
                        // Big maps to Decimal and Long to Double for the first box, while the
                        // second box in a range is always Double.
                        valFilterNumber1.NumericType = col.Type == rrTableColumnType.Big ? Infragistics.Win.UltraWinEditors.NumericType.Decimal :
                                                       Infragistics.Win.UltraWinEditors.NumericType.Double;
                        valFilterNumber1.MaskInput = FormHelper.GetDoubleMask(2, true);
                        if (opersCount == 2) {
                            valFilterNumber1.Size = sFull;
                            lblBetween.Visible = true;
                            valFilterNumber2.Visible = true;
                            valFilterNumber2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
                        }
                        else {
                            valFilterNumber1.Size = sPart;
                        }
                        break;

                    case rrTableColumnType.Date:                        
                    case rrTableColumnType.DateTime:
                    case rrTableColumnType.TimeSpan:
                        // For a table named "Table1", the range picker replaces the date editors
                        // and the operator combo. The operator is then forced to betweenIncluded
                        // when the condition is saved.
                        if (this._table.Name.Equals("Table1", StringComparison.OrdinalIgnoreCase))
                        {
                            dateTimeSelector1.Enabled = true;
                            dateTimeSelector1.Visible = true;
                            lblOperTxt.Visible = false;
                            cmbOper.Visible = false;
                            valFilterText1.Visible = false;
                            lblFilterTxt.Visible = false;
                        }
                        else
                            valFilterDate1.Visible = true;
                        
                        // On the range picker path the date editors stay hidden, even for
                        // betweenIncluded.
                        if (opersCount == 2 && !this._table.Name.Equals("Table1", StringComparison.OrdinalIgnoreCase))
                        {
                            valFilterDate1.Size = sFull;
                            lblBetween.Visible = true;
                            valFilterDate2.Visible = true;
                        }
                        else
                        {
                            valFilterDate1.Size = sPart;
                        }
                        break;

                    case rrTableColumnType.Lookup:
                        valFilterCombo1.Visible = true;
                        valFilterCombo1.Size = sPart;
                        break;

                    case rrTableColumnType.Bool:
                        valFilterBool.Visible = true;
                        break;
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Writes values into the editors for the field in cmbField. A null f resets them to blank,
        /// zero, the first lookup item, empty dates or YES. The column type comes from cmbField,
        /// not from f, so cmbField must already show f's column.
        /// </summary>
        private void SetFieldEditors(rrFilterCondition f)
        {
            rrTableColumn col = _table[cmbField.Value.ToString()];
            if (col == null) return;

            // Update filter field value
            switch (col.Type)
            {
                case rrTableColumnType.Char:
                case rrTableColumnType.Text:
                    if (f == null) { valFilterText1.Text = string.Empty; valFilterText2.Text = string.Empty; }
                    else { valFilterText1.Text = Convert.ToString(f.Value); valFilterText2.Text = Convert.ToString(f.Value2); }
                    break;

                case rrTableColumnType.Integer:
                case rrTableColumnType.Big:
                case rrTableColumnType.Long:
                    // A null f sets both number boxes to 0, which is not an empty value, so saving
                    // without typing stores a 0 bound.
                    if (f == null) { valFilterNumber1.Value = 0; valFilterNumber2.Value = 0; } 
                    else { valFilterNumber1.Value = f.Value; valFilterNumber2.Value = f.Value2; }
                    break;

                case rrTableColumnType.Lookup:
                    if (valFilterCombo1.Items.Count > 0) {
                        // The lookup list may be empty, for example when the lookup table yielded
                        // no rows and the "<Not Assigned>" entry was left out. In that case no
                        // item is selected.
                        if (f == null) valFilterCombo1.SelectedIndex = 0; else valFilterCombo1.Value = f.Value;
                    }
                    break;

                case rrTableColumnType.Date:
                case rrTableColumnType.DateTime:
                case rrTableColumnType.TimeSpan:
                    if (f == null) { valFilterDate1.Value = null; valFilterDate2.Value = null; }
                    else
                    {
                        valFilterDate1.Value = f.Value; valFilterDate2.Value = f.Value2;
                        // When the range picker is active, the stored range is also pushed into
                        // it, running from midnight of the start day to 23:59:59 of the end day.
                        if (dateTimeSelector1.Enabled && valFilterDate1.Value != null && valFilterDate2.Value != null)
                        {
                            DateTime from = ((DateTime)valFilterDate1.Value).Date;
                            DateTime to = ((DateTime)valFilterDate2.Value).Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                            dateTimeSelector1.SetValue(from, to);
                        }
                    }
                    break;

                case rrTableColumnType.Bool:
                    // This mirrors UpdateFilterFromControls: a true value (stored as 1) selects
                    // index 0, YES.
                    if (f == null) valFilterBool.CheckedIndex = 0; else valFilterBool.CheckedIndex = Convert.ToBoolean(f.Value) ? 0 : 1;
                    break;
            }
        }

        /// <summary>
        /// Activate editor to edit filter condition
        /// </summary>
        public void ActivateFieldEditor() {
            // Focuses the first visible value editor, checking text, number, date, lookup and bool
            // in that order. With the range picker shown none of these are visible, so focus does
            // not move. Exceptions are swallowed, so a focus failure never reaches the user.
            try {
                // Collect available editors
                if (valFilterText1.Visible) {
                    valFilterText1.Focus();
                    return;
                }
                if (valFilterNumber1.Visible) {
                    valFilterNumber1.Focus();
                    return;
                }
                if (valFilterDate1.Visible) {
                    valFilterDate1.Focus();
                    return;
                }
                if (valFilterCombo1.Visible) {
                    valFilterCombo1.Focus();
                    return;
                }
                if (valFilterBool.Visible) {
                    valFilterBool.Focus();
                    return;
                }
            }
            catch { }
        }

        #endregion  // Private methods
                
        /// <summary>
        /// Opens the lookup dialog for a Char column with SubType IDA and writes the chosen row's
        /// Code into whichever text box raised the click.
        /// </summary>
        private void valFilterText_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                if (e.Button.Key.CompareTo("FL") != 0) return;  // Is not a lookup button
                Infragistics.Win.UltraWinEditors.UltraTextEditor txt = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;    // Event couldn't be raised from outside a text box
                if (txt == null) return;    

                // Find the specified field
                rrTableColumn col = _table[cmbField.Value.ToString()];
                if (col == null) return;

                // Validate lookup parameters
                if (col.SubType != (int)rrTableColumnSubType.IDA || col.Param == null) return;
                // Param has the form "table" or "table:number". The first part names the lookup
                // table and the optional second part is passed as an integer. A second part that
                // is not numeric throws in Convert.ToInt32, and the error is reported.
                string[] param = col.Param.Split(new char[] { ':' });
                if (param == null || param.Length == 0) return;

                // Call form to select a value from lookup file
                recLookup row = new recLookup();
                string tableName = param[0];
                int dontShow = 0; if (param.Length > 1) dontShow = Convert.ToInt32(param[1]);
                // The text box changes only when the lookup call returns true. _lastStamp from
                // SetFilter is passed along with the table name.
                if (GlobalRMS.Lookup.Table(tableName, dontShow, row, _lastStamp)) txt.Text = row.Code;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }

        #region Helper methods

        /// <summary>
        /// Fill value list with lookup values from predefined table
        /// </summary>
        /// <param name="list">List to be filled</param>
        /// <param name="table">Table name</param>
        /// <param name="sourceColType">Type to assign to NA value: DBNull.Value for chars and 0 for the numbers</param>
        private void TableToValueListCollection(Infragistics.Win.ValueListItemsCollection list, string table, Type sourceColType)
        {
            // The list is cleared and a "<Not Assigned>" entry goes first, with DBNull.Value as
            // its value for string source columns and 0 otherwise.
            list.Clear();
            if (sourceColType == typeof(String)) list.Add(DBNull.Value, "<Not Assigned>");
            else list.Add(0, "<Not Assigned>");

            if (table == null) return;
            try
            {
                recLookup[] l = GlobalRMS.DbRms.Select.GetList(GlobalRMS.TableList[table]);
                if (l != null) {
                    foreach (recLookup code in l) {
                        var item = list.Add(code.ID, code.Name);
                        // Each item keeps the lookup row's Tag, which the Category handling in
                        // UpdateFilterFromControls reads back as Value2.
                        item.Tag = code.Tag;
                    }
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }

        /// <summary>
        /// Fill value list with lookup values from predefined table
        /// </summary>
        /// <param name="list">List to be filled</param>
        /// <param name="table">Table name</param>
        /// <param name="sourceColType">Type to assign to NA value: DBNull.Value for chars and 0 for the numbers</param>
        private void TableToValueListCollection(Infragistics.Win.ValueListItemsCollection list, string table, string fieldName, Type sourceColType)
        {
            // The three "Item.SubDescriptionN" parameters name a table and a field together. For
            // example, "Item.SubDescription2" becomes table "Item" and fieldName
            // "SubDescription2", and no "<Not Assigned>" entry is added for them.
            bool isFlavor = !string.IsNullOrWhiteSpace(table) && (table.Equals("Item.SubDescription1", StringComparison.OrdinalIgnoreCase) ||
                table.Equals("Item.SubDescription2", StringComparison.OrdinalIgnoreCase) || table.Equals("Item.SubDescription3", StringComparison.OrdinalIgnoreCase));
            if (isFlavor)
            {
                string[] tableFieldArr = table.Split('.');
                table = tableFieldArr[0];
                fieldName = tableFieldArr[1];
            }
            list.Clear();
            // Other sources get the "<Not Assigned>" entry first, with DBNull.Value for string
            // source columns and 0 otherwise, as in the three-argument overload.
            if (sourceColType == typeof(String) && !isFlavor) list.Add(DBNull.Value, "<Not Assigned>");
            else if (!isFlavor) list.Add(0, "<Not Assigned>");

            if (table == null) return;
            try
            {
                // Unlike the three-argument overload, the list is resolved by both table and field
                // name.
                recLookup[] l = GlobalRMS.DbRms.Select.GetList(GlobalRMS.TableList[table, fieldName]);
                if (l != null)
                {
                    foreach (recLookup code in l)
                    {
                        var item = list.Add(code.ID, code.Name);
                        item.Tag = code.Tag;
                    }
                }
            }
            catch (Exception ex) { GlobalRMS.HandleError(this, ex); }
        }
        #endregion  // Helper methods

        /// <summary>
        /// Saves the editors either into the active condition or as a new one, and returns that
        /// method's result. Callers can use it to commit pending input before reading Filters or
        /// Query.
        /// </summary>
        public bool Apply()
        {
            if (ugFilter.ActiveRow != null) return EditFilter(); 
            else return AddFilter();
        }

        /// <summary>
        /// Translates the control texts on load. If the active condition is on a Date, DateTime or
        /// TimeSpan column, it is reloaded, which pushes the stored range into dateTimeSelector1
        /// when the picker is enabled.
        /// </summary>
        private void RrAdvFilter_Load(object sender, EventArgs e)
        {
            // Apply default values on lading to the first filter element selection (if present)
            objTrans.TranslateControls(this.Controls);
            if (ugFilter.ActiveRow != null) {
                rrFilterCondition f = _filters[ugFilter.ActiveRow.Index];   // Get active filter condition
                if (f.Column.Type == rrTableColumnType.Date || f.Column.Type == rrTableColumnType.TimeSpan 
                    || f.Column.Type == rrTableColumnType.DateTime) UpdateControlsFromFilter(f);
            }
        }

        /// <summary>
        /// Forces the betweenIncluded operator and copies the picker's From/To into the two date
        /// editors. If reading them throws NullReferenceException, both editors are cleared, so
        /// UpdateFilterFromControls then rejects the condition.
        /// </summary>
        private void SetDateTimeSelectorValue()
        {
            try
            {
                cmbOper.Value = rrFilterComparisionOperator.betweenIncluded;
                valFilterDate1.Value = dateTimeSelector1.From;
                valFilterDate2.Value = dateTimeSelector1.To;
            }
            catch (NullReferenceException)
            {
                valFilterDate1.Value = null;
                valFilterDate2.Value = null;
            }
        }
        /// <summary>
        /// Retranslates four labels from their English texts. This overwrites the resource-based
        /// texts set by AssignLabel, and the field label here has no colon-free resource form.
        /// </summary>
        public void strTransForm()
        {
            lblFilterTxt.Text = objTrans.TranslateString("Value:");
            lblOperTxt.Text = objTrans.TranslateString("Operator:");
            chkLogicalNot.Text = objTrans.TranslateString("Negate");
            lblField.Text = objTrans.TranslateString("Field:");
        }
    }
}

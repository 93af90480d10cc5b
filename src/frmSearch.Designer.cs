namespace MELDADEX.RMSPOP.Forms {
    partial class frmSearch {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblWhat;
        private System.Windows.Forms.Label lblMatch;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbField;
        private System.Windows.Forms.Label lblWhere;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbWhat;
        private Infragistics.Win.Misc.UltraButton cmdFindFirst;
        private Infragistics.Win.Misc.UltraButton cmdFindNext;
        private Infragistics.Win.Misc.UltraButton cmdFindPrev;
        private Infragistics.Win.Misc.UltraButton cmdClose;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optMatch;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMatchCase;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLevel;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.lblWhat = new System.Windows.Forms.Label();
            this.lblMatch = new System.Windows.Forms.Label();
            this.cmbField = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblWhere = new System.Windows.Forms.Label();
            this.cmbWhat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmdFindFirst = new Infragistics.Win.Misc.UltraButton();
            this.cmdFindNext = new Infragistics.Win.Misc.UltraButton();
            this.cmdFindPrev = new Infragistics.Win.Misc.UltraButton();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.optMatch = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.chkMatchCase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWhat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWhat
            // 
            this.lblWhat.Location = new System.Drawing.Point(6, 12);
            this.lblWhat.Name = "lblWhat";
            this.lblWhat.Size = new System.Drawing.Size(99, 13);
            this.lblWhat.TabIndex = 0;
            this.lblWhat.Text = "Find &What:";
            // 
            // lblMatch
            // 
            this.lblMatch.AutoSize = true;
            this.lblMatch.Location = new System.Drawing.Point(8, 80);
            this.lblMatch.Name = "lblMatch";
            this.lblMatch.Size = new System.Drawing.Size(40, 13);
            this.lblMatch.TabIndex = 4;
            this.lblMatch.Text = "Match:";
            // 
            // cmbField
            // 
            this.cmbField.LimitToList = true;
            this.cmbField.Location = new System.Drawing.Point(113, 41);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(163, 21);
            this.cmbField.TabIndex = 2;
            // 
            // lblWhere
            // 
            this.lblWhere.Location = new System.Drawing.Point(6, 41);
            this.lblWhere.Name = "lblWhere";
            this.lblWhere.Size = new System.Drawing.Size(99, 17);
            this.lblWhere.TabIndex = 2;
            this.lblWhere.Text = "Field/Level:";
            // 
            // cmbWhat
            // 
            this.cmbWhat.Location = new System.Drawing.Point(113, 8);
            this.cmbWhat.Name = "cmbWhat";
            this.cmbWhat.Size = new System.Drawing.Size(214, 21);
            this.cmbWhat.TabIndex = 1;
            // 
            // cmdFindFirst
            // 
            this.cmdFindFirst.Location = new System.Drawing.Point(11, 188);
            this.cmdFindFirst.Name = "cmdFindFirst";
            this.cmdFindFirst.Size = new System.Drawing.Size(75, 29);
            this.cmdFindFirst.TabIndex = 7;
            this.cmdFindFirst.Text = "Find &First";
            this.cmdFindFirst.Click += new System.EventHandler(this.cmdFindFirst_Click);
            // 
            // cmdFindNext
            // 
            this.cmdFindNext.Location = new System.Drawing.Point(93, 188);
            this.cmdFindNext.Name = "cmdFindNext";
            this.cmdFindNext.Size = new System.Drawing.Size(75, 28);
            this.cmdFindNext.TabIndex = 8;
            this.cmdFindNext.Text = "Find &Next";
            this.cmdFindNext.Click += new System.EventHandler(this.cmdFindNext_Click);
            // 
            // cmdFindPrev
            // 
            this.cmdFindPrev.Location = new System.Drawing.Point(174, 188);
            this.cmdFindPrev.Name = "cmdFindPrev";
            this.cmdFindPrev.Size = new System.Drawing.Size(75, 28);
            this.cmdFindPrev.TabIndex = 9;
            this.cmdFindPrev.Text = "Find &Prev.";
            this.cmdFindPrev.Click += new System.EventHandler(this.cmdFindPrev_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(255, 188);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 28);
            this.cmdClose.TabIndex = 10;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // optMatch
            // 
            this.optMatch.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optMatch.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Beginning of Field";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Any Part of Field";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Whole Field";
            this.optMatch.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optMatch.ItemSpacingVertical = 10;
            this.optMatch.Location = new System.Drawing.Point(113, 71);
            this.optMatch.Name = "optMatch";
            this.optMatch.Size = new System.Drawing.Size(164, 75);
            this.optMatch.TabIndex = 5;
            this.optMatch.Text = "Beginning of Field";
            this.optMatch.TextIndentation = 2;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMatchCase.Location = new System.Drawing.Point(9, 152);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(143, 20);
            this.chkMatchCase.TabIndex = 6;
            this.chkMatchCase.Text = "Match Case";
            // 
            // cmbLevel
            // 
            this.cmbLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbLevel.Location = new System.Drawing.Point(282, 41);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.ReadOnly = true;
            this.cmbLevel.Size = new System.Drawing.Size(45, 21);
            this.cmbLevel.TabIndex = 3;
            this.cmbLevel.ValueChanged += new System.EventHandler(this.cmbLevel_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(12, 178);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 4);
            this.panel1.TabIndex = 51;
            // 
            // frmSearch
            // 
            this.AcceptButton = this.cmdFindFirst;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(332, 222);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbLevel);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.optMatch);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdFindPrev);
            this.Controls.Add(this.cmdFindNext);
            this.Controls.Add(this.cmdFindFirst);
            this.Controls.Add(this.cmbWhat);
            this.Controls.Add(this.lblWhere);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.lblMatch);
            this.Controls.Add(this.lblWhat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearch_FormClosing);
            this.Load += new System.EventHandler(this.frmSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWhat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    partial class frmSalesTax
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        Infragistics.Win.Misc.UltraLabel ultraLabel1;
        Infragistics.Win.Misc.UltraLabel ultraLabel2;
        Infragistics.Win.Misc.UltraLabel ultraLabel3;
        Infragistics.Win.Misc.UltraLabel ultraLabel4;
        Infragistics.Win.Misc.UltraLabel ultraLabel5;
        Infragistics.Win.Misc.UltraLabel ultraLabel6;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMinAmt;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPrevious;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPartialDollar;
        Infragistics.Win.UltraWinGrid.UltraGrid grdPartial;
        Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMinAmt;
        Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMaxAmt;
        Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRate;
        Infragistics.Win.UltraWinEditors.UltraNumericEditor txtFixAmt;
        System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesTax));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.chkMinAmt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPrevious = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPartialDollar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grdPartial = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMinAmt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMaxAmt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtFixAmt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMinAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPartialDollar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPartial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFixAmt)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(9, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(91, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "&Description:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(9, 34);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(91, 16);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Cod&e:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(9, 75);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(141, 16);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Mi&nimum taxable amount:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(9, 98);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(141, 16);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "&Maximum taxable amount:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(9, 123);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(116, 16);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "&Sales Tax Rate (%)";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(286, 122);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(116, 16);
            this.ultraLabel6.TabIndex = 10;
            this.ultraLabel6.Text = "&Fixed Amount";
            // 
            // chkMinAmt
            // 
            this.chkMinAmt.Location = new System.Drawing.Point(10, 167);
            this.chkMinAmt.Name = "chkMinAmt";
            this.chkMinAmt.Size = new System.Drawing.Size(337, 22);
            this.chkMinAmt.TabIndex = 12;
            this.chkMinAmt.Text = "Only apply tax to portion over minimum taxable amount";
            // 
            // chkPrevious
            // 
            this.chkPrevious.Location = new System.Drawing.Point(10, 187);
            this.chkPrevious.Name = "chkPrevious";
            this.chkPrevious.Size = new System.Drawing.Size(302, 22);
            this.chkPrevious.TabIndex = 13;
            this.chkPrevious.Text = "Include any previous sales taxes in calculation";
            // 
            // chkPartialDollar
            // 
            this.chkPartialDollar.Location = new System.Drawing.Point(10, 208);
            this.chkPartialDollar.Name = "chkPartialDollar";
            this.chkPartialDollar.Size = new System.Drawing.Size(302, 22);
            this.chkPartialDollar.TabIndex = 14;
            this.chkPartialDollar.Text = "Use partial dollar method in sales taxes calculation";
            this.chkPartialDollar.CheckedChanged += new System.EventHandler(this.chkPartialDollar_CheckedChanged);
            // 
            // grdPartial
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdPartial.DisplayLayout.Appearance = appearance3;
            this.grdPartial.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdPartial.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPartial.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPartial.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPartial.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.grdPartial.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdPartial.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdPartial.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.grdPartial.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPartial.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPartial.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdPartial.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.grdPartial.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdPartial.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.grdPartial.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdPartial.DisplayLayout.Override.CellAppearance = appearance10;
            this.grdPartial.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdPartial.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.grdPartial.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance13.TextHAlignAsString = "Left";
            this.grdPartial.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.grdPartial.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdPartial.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.grdPartial.DisplayLayout.Override.RowAppearance = appearance12;
            this.grdPartial.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdPartial.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.grdPartial.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdPartial.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPartial.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdPartial.Location = new System.Drawing.Point(9, 236);
            this.grdPartial.Name = "grdPartial";
            this.grdPartial.Size = new System.Drawing.Size(398, 214);
            this.grdPartial.TabIndex = 15;
            this.grdPartial.Text = "ultraGrid1";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(126, 8);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(281, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(126, 33);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(281, 21);
            this.txtCode.TabIndex = 3;
            // 
            // txtMinAmt
            // 
            this.txtMinAmt.FormatString = "c";
            this.txtMinAmt.Location = new System.Drawing.Point(286, 71);
            this.txtMinAmt.Name = "txtMinAmt";
            this.txtMinAmt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMinAmt.PromptChar = ' ';
            this.txtMinAmt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMinAmt.Size = new System.Drawing.Size(121, 21);
            this.txtMinAmt.TabIndex = 5;
            // 
            // txtMaxAmt
            // 
            this.txtMaxAmt.FormatString = "c";
            this.txtMaxAmt.Location = new System.Drawing.Point(286, 95);
            this.txtMaxAmt.Name = "txtMaxAmt";
            this.txtMaxAmt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMaxAmt.PromptChar = ' ';
            this.txtMaxAmt.Size = new System.Drawing.Size(121, 21);
            this.txtMaxAmt.TabIndex = 7;
            // 
            // txtRate
            // 
            this.txtRate.FormatString = "";
            this.txtRate.Location = new System.Drawing.Point(9, 140);
            this.txtRate.Name = "txtRate";
            this.txtRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRate.PromptChar = ' ';
            this.txtRate.Size = new System.Drawing.Size(116, 21);
            this.txtRate.TabIndex = 9;
            // 
            // txtFixAmt
            // 
            this.txtFixAmt.FormatString = "c";
            this.txtFixAmt.Location = new System.Drawing.Point(286, 139);
            this.txtFixAmt.Name = "txtFixAmt";
            this.txtFixAmt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtFixAmt.PromptChar = ' ';
            this.txtFixAmt.Size = new System.Drawing.Size(121, 21);
            this.txtFixAmt.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.txtMinAmt);
            this.panel1.Controls.Add(this.txtFixAmt);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.grdPartial);
            this.panel1.Controls.Add(this.chkPartialDollar);
            this.panel1.Controls.Add(this.chkMinAmt);
            this.panel1.Controls.Add(this.chkPrevious);
            this.panel1.Controls.Add(this.ultraLabel6);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.txtMaxAmt);
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 458);
            this.panel1.TabIndex = 19;
            // 
            // frmSalesTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 617);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSalesTax";
            this.Text = "Sales Tax";
            this.Load += new System.EventHandler(this.frmSalesTax_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMinAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPartialDollar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPartial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFixAmt)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    partial class frmLotMatrixItemPreiview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLotMatrixItemPreiview));
            this.txtLotMatrixDesc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtLotMatrixLookupCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblLotMatrixLookupCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblLotMatrixDesc = new Infragistics.Win.Misc.UltraLabel();
            this.lblProperties = new Infragistics.Win.Misc.UltraLabel();
            this.grdLotMatrixItem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLotMatrixDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLotMatrixLookupCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLotMatrixItem)).BeginInit();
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
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtLotMatrixDesc
            // 
            this.txtLotMatrixDesc.Location = new System.Drawing.Point(322, 177);
            this.txtLotMatrixDesc.Name = "txtLotMatrixDesc";
            this.txtLotMatrixDesc.ReadOnly = true;
            this.txtLotMatrixDesc.Size = new System.Drawing.Size(591, 21);
            this.txtLotMatrixDesc.TabIndex = 1;
            // 
            // txtLotMatrixLookupCode
            // 
            this.txtLotMatrixLookupCode.Location = new System.Drawing.Point(15, 176);
            this.txtLotMatrixLookupCode.Name = "txtLotMatrixLookupCode";
            this.txtLotMatrixLookupCode.ReadOnly = true;
            this.txtLotMatrixLookupCode.Size = new System.Drawing.Size(301, 21);
            this.txtLotMatrixLookupCode.TabIndex = 0;
            // 
            // lblLotMatrixLookupCode
            // 
            this.lblLotMatrixLookupCode.Location = new System.Drawing.Point(15, 156);
            this.lblLotMatrixLookupCode.Name = "lblLotMatrixLookupCode";
            this.lblLotMatrixLookupCode.Size = new System.Drawing.Size(132, 23);
            this.lblLotMatrixLookupCode.TabIndex = 14;
            this.lblLotMatrixLookupCode.Text = "Lot Matrix LookUp Code";
            // 
            // lblLotMatrixDesc
            // 
            this.lblLotMatrixDesc.Location = new System.Drawing.Point(322, 156);
            this.lblLotMatrixDesc.Name = "lblLotMatrixDesc";
            this.lblLotMatrixDesc.Size = new System.Drawing.Size(82, 23);
            this.lblLotMatrixDesc.TabIndex = 15;
            this.lblLotMatrixDesc.Text = "Description";
            // 
            // lblProperties
            // 
            this.lblProperties.Location = new System.Drawing.Point(15, 203);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new System.Drawing.Size(161, 23);
            this.lblProperties.TabIndex = 18;
            this.lblProperties.Text = "Properties";
            // 
            // grdLotMatrixItem
            // 
            this.grdLotMatrixItem.Location = new System.Drawing.Point(15, 226);
            this.grdLotMatrixItem.Name = "grdLotMatrixItem";
            this.grdLotMatrixItem.Size = new System.Drawing.Size(1144, 266);
            this.grdLotMatrixItem.TabIndex = 2;
            this.grdLotMatrixItem.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdLotMatrixItem_AfterCellUpdate);
            this.grdLotMatrixItem.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdLotMatrixItem_AfterCellListCloseUp);
            this.grdLotMatrixItem.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.grdLotMatrixItem_BeforeEnterEditMode);
            this.grdLotMatrixItem.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdLotMatrixItem_BeforeCellUpdate);
            this.grdLotMatrixItem.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.grdLotMatrixItem_CellDataError);
            // 
            // frmLotMatrixItemPreiview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1202, 580);
            this.Controls.Add(this.grdLotMatrixItem);
            this.Controls.Add(this.lblProperties);
            this.Controls.Add(this.txtLotMatrixDesc);
            this.Controls.Add(this.txtLotMatrixLookupCode);
            this.Controls.Add(this.lblLotMatrixLookupCode);
            this.Controls.Add(this.lblLotMatrixDesc);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLotMatrixItemPreiview";
            this.Controls.SetChildIndex(this.lblLotMatrixDesc, 0);
            this.Controls.SetChildIndex(this.lblLotMatrixLookupCode, 0);
            this.Controls.SetChildIndex(this.txtLotMatrixLookupCode, 0);
            this.Controls.SetChildIndex(this.txtLotMatrixDesc, 0);
            this.Controls.SetChildIndex(this.lblProperties, 0);
            this.Controls.SetChildIndex(this.grdLotMatrixItem, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLotMatrixDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLotMatrixLookupCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLotMatrixItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLotMatrixDesc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLotMatrixLookupCode;
        private Infragistics.Win.Misc.UltraLabel lblLotMatrixLookupCode;
        private Infragistics.Win.Misc.UltraLabel lblLotMatrixDesc;
        private Infragistics.Win.Misc.UltraLabel lblProperties;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdLotMatrixItem;
    }
}

namespace XtraRPT.Forms
{
    partial class FrmFieldList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFieldList));
            Janus.Windows.GridEX.GridEXLayout dgFieldList_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.uiGrpBtn = new Janus.Windows.EditControls.UIGroupBox();
            this.btnThoat = new Janus.Windows.EditControls.UIButton();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.uiGrpDienGiai = new Janus.Windows.EditControls.UIGroupBox();
            this.dgFieldList = new Janus.Windows.GridEX.GridEX();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrpBtn)).BeginInit();
            this.uiGrpBtn.SuspendLayout();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrpDienGiai)).BeginInit();
            this.uiGrpDienGiai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFieldList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.uiGrpBtn);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 400);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(611, 50);
            this.pnlDown.TabIndex = 0;
            // 
            // uiGrpBtn
            // 
            this.uiGrpBtn.Controls.Add(this.btnThoat);
            this.uiGrpBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrpBtn.Location = new System.Drawing.Point(0, 0);
            this.uiGrpBtn.Name = "uiGrpBtn";
            this.uiGrpBtn.Size = new System.Drawing.Size(611, 50);
            this.uiGrpBtn.TabIndex = 0;
            this.uiGrpBtn.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // btnThoat
            // 
            this.btnThoat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnThoat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnThoat.Icon = ((System.Drawing.Icon)(resources.GetObject("btnThoat.Icon")));
            this.btnThoat.Location = new System.Drawing.Point(233, 13);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(145, 30);
            this.btnThoat.TabIndex = 0;
            this.btnThoat.Text = "Thoát";
            this.btnThoat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.uiGrpDienGiai);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(611, 400);
            this.pnlFill.TabIndex = 1;
            // 
            // uiGrpDienGiai
            // 
            this.uiGrpDienGiai.Controls.Add(this.dgFieldList);
            this.uiGrpDienGiai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrpDienGiai.Location = new System.Drawing.Point(0, 0);
            this.uiGrpDienGiai.Name = "uiGrpDienGiai";
            this.uiGrpDienGiai.Size = new System.Drawing.Size(611, 400);
            this.uiGrpDienGiai.TabIndex = 0;
            this.uiGrpDienGiai.Text = "Diễn giải dữ liệu";
            this.uiGrpDienGiai.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // dgFieldList
            // 
            this.dgFieldList.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><RecordNavigator>Dòng:|/</RecordNavigator><FilterRowInfoText>Tìm kiếm</FilterRowInfoText></LocalizableData>";
            this.dgFieldList.ColumnAutoResize = true;
            this.dgFieldList.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            dgFieldList_DesignTimeLayout.LayoutString = resources.GetString("dgFieldList_DesignTimeLayout.LayoutString");
            this.dgFieldList.DesignTimeLayout = dgFieldList_DesignTimeLayout;
            this.dgFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFieldList.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgFieldList.GroupByBoxVisible = false;
            this.dgFieldList.Location = new System.Drawing.Point(3, 16);
            this.dgFieldList.Name = "dgFieldList";
            this.dgFieldList.RecordNavigator = true;
            this.dgFieldList.Size = new System.Drawing.Size(605, 381);
            this.dgFieldList.TabIndex = 0;
            this.dgFieldList.UseCompatibleTextRendering = true;
            // 
            // FrmFieldList
            // 
            this.AcceptButton = this.btnThoat;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CancelButton = this.btnThoat;
            this.ClientSize = new System.Drawing.Size(611, 450);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(627, 489);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(627, 489);
            this.Name = "FrmFieldList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diễn giải ";
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrpBtn)).EndInit();
            this.uiGrpBtn.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrpDienGiai)).EndInit();
            this.uiGrpDienGiai.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFieldList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.Panel pnlFill;
        private Janus.Windows.EditControls.UIGroupBox uiGrpBtn;
        private Janus.Windows.EditControls.UIGroupBox uiGrpDienGiai;
        private Janus.Windows.EditControls.UIButton btnThoat;
        private Janus.Windows.GridEX.GridEX dgFieldList;
    }
}

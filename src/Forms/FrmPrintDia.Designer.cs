namespace XtraRPT.Forms
{
    partial class FrmPrintDia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintDia));
            this.pnlFill = new System.Windows.Forms.Panel();
            this.grpChon = new System.Windows.Forms.GroupBox();
            this.numTrangIn = new System.Windows.Forms.NumericUpDown();
            this.btnMacDinh = new System.Windows.Forms.Button();
            this.cboMayIn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.grpBtn = new System.Windows.Forms.GroupBox();
            this.btnBoQua = new System.Windows.Forms.Button();
            this.btnDongY = new System.Windows.Forms.Button();
            this.pnlFill.SuspendLayout();
            this.grpChon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrangIn)).BeginInit();
            this.pnlDown.SuspendLayout();
            this.grpBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.grpChon);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(342, 55);
            this.pnlFill.TabIndex = 0;
            // 
            // grpChon
            // 
            this.grpChon.Controls.Add(this.numTrangIn);
            this.grpChon.Controls.Add(this.btnMacDinh);
            this.grpChon.Controls.Add(this.cboMayIn);
            this.grpChon.Controls.Add(this.label1);
            this.grpChon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpChon.Location = new System.Drawing.Point(0, 0);
            this.grpChon.Name = "grpChon";
            this.grpChon.Size = new System.Drawing.Size(342, 55);
            this.grpChon.TabIndex = 6;
            this.grpChon.TabStop = false;
            this.grpChon.Text = "Thông tin máy in";
            // 
            // numTrangIn
            // 
            this.numTrangIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrangIn.Location = new System.Drawing.Point(221, 21);
            this.numTrangIn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTrangIn.Name = "numTrangIn";
            this.numTrangIn.Size = new System.Drawing.Size(42, 20);
            this.numTrangIn.TabIndex = 1;
            this.numTrangIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTrangIn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnMacDinh
            // 
            this.btnMacDinh.Image = global::XtraRPT.Properties.Resources.default_printer;
            this.btnMacDinh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMacDinh.Location = new System.Drawing.Point(263, 21);
            this.btnMacDinh.Name = "btnMacDinh";
            this.btnMacDinh.Size = new System.Drawing.Size(76, 21);
            this.btnMacDinh.TabIndex = 2;
            this.btnMacDinh.Text = "Mặc định";
            this.btnMacDinh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMacDinh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMacDinh.UseVisualStyleBackColor = true;
            this.btnMacDinh.Click += new System.EventHandler(this.btnMacDinh_Click);
            // 
            // cboMayIn
            // 
            this.cboMayIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMayIn.FormattingEnabled = true;
            this.cboMayIn.Location = new System.Drawing.Point(70, 21);
            this.cboMayIn.Name = "cboMayIn";
            this.cboMayIn.Size = new System.Drawing.Size(150, 21);
            this.cboMayIn.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Tên máy in :";
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.grpBtn);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 55);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(342, 35);
            this.pnlDown.TabIndex = 1;
            // 
            // grpBtn
            // 
            this.grpBtn.Controls.Add(this.btnBoQua);
            this.grpBtn.Controls.Add(this.btnDongY);
            this.grpBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBtn.Location = new System.Drawing.Point(0, 0);
            this.grpBtn.Name = "grpBtn";
            this.grpBtn.Size = new System.Drawing.Size(342, 35);
            this.grpBtn.TabIndex = 7;
            this.grpBtn.TabStop = false;
            // 
            // btnBoQua
            // 
            this.btnBoQua.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBoQua.Image = global::XtraRPT.Properties.Resources.cancel;
            this.btnBoQua.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBoQua.Location = new System.Drawing.Point(174, 10);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(75, 23);
            this.btnBoQua.TabIndex = 4;
            this.btnBoQua.Text = "     Bỏ qua";
            this.btnBoQua.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBoQua.UseVisualStyleBackColor = true;
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnDongY
            // 
            this.btnDongY.Image = global::XtraRPT.Properties.Resources.tick_button;
            this.btnDongY.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDongY.Location = new System.Drawing.Point(93, 10);
            this.btnDongY.Name = "btnDongY";
            this.btnDongY.Size = new System.Drawing.Size(75, 23);
            this.btnDongY.TabIndex = 3;
            this.btnDongY.Text = "     Đồng ý";
            this.btnDongY.UseVisualStyleBackColor = true;
            this.btnDongY.Click += new System.EventHandler(this.btnDongY_Click);
            // 
            // FrmPrintDia
            // 
            this.AcceptButton = this.btnDongY;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnBoQua;
            this.ClientSize = new System.Drawing.Size(342, 90);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintDia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chọn máy in";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintDia_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrintDia_Load);
            this.pnlFill.ResumeLayout(false);
            this.grpChon.ResumeLayout(false);
            this.grpChon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrangIn)).EndInit();
            this.pnlDown.ResumeLayout(false);
            this.grpBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlDown;
        private System.Windows.Forms.GroupBox grpChon;
        private System.Windows.Forms.GroupBox grpBtn;
        private System.Windows.Forms.Button btnBoQua;
        private System.Windows.Forms.Button btnDongY;
        private System.Windows.Forms.Button btnMacDinh;
        private System.Windows.Forms.ComboBox cboMayIn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numTrangIn;
    }
}

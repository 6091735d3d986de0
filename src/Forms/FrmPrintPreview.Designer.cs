namespace XtraRPT.Forms
{
    partial class FrmPrintPreview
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
            this.tsPreview = new System.Windows.Forms.ToolStrip();
            this.btnIn = new System.Windows.Forms.ToolStripButton();
            this.btnThietKe = new System.Windows.Forms.ToolStripButton();
            this.docViewer = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.tsPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPreview
            // 
            this.tsPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnIn,
            this.btnThietKe});
            this.tsPreview.Name = "tsPreview";
            // 
            // btnIn
            // 
            this.btnIn.Name = "btnIn";
            this.btnIn.Text = "In";
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnThietKe
            // 
            this.btnThietKe.Name = "btnThietKe";
            this.btnThietKe.Text = "Thiết kế";
            this.btnThietKe.Click += new System.EventHandler(this.btnThietKe_Click);
            // 
            // docViewer
            // 
            this.docViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docViewer.Name = "docViewer";
            // 
            // FrmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.docViewer);
            this.Controls.Add(this.tsPreview);
            this.Name = "FrmPrintPreview";
            this.tsPreview.ResumeLayout(false);
            this.tsPreview.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsPreview;
        private System.Windows.Forms.ToolStripButton btnIn;
        private System.Windows.Forms.ToolStripButton btnThietKe;
        private DevExpress.XtraPrinting.Preview.DocumentViewer docViewer;
    }
}

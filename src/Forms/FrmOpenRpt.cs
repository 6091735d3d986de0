/*
 * Asks for a password in one masked box and reports the outcome through bXacNhan, which the caller
 * reads after the form closes. Enter checks the text and Escape cancels.
 */
using System.Windows.Forms;

using System.Resources;

using DevExpress.XtraReports.UI;

namespace XtraRPT.Forms
{
    public partial class FrmOpenRpt : Form
    {
        /// <summary>
        /// Stays false unless Enter is pressed with matching text.
        /// </summary>
        public bool bXacNhan = false;
        public FrmOpenRpt()
        {
            InitializeComponent();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The comparison is exact and case-sensitive. A mismatch shows a warning and still
                // closes the form.
                if (textBox1.Text == "PASSWORD_PLACEHOLDER")
                {
                    bXacNhan = true;
                    this.Close();
                    this.Dispose(true);
                }
                else
                {
                    XMsgBox.Warn("Sai mật khẩu.");
                    bXacNhan = false;
                    this.Close();
                    this.Dispose(true);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                bXacNhan = false;
                this.Close();
                this.Dispose(true);
            }
        }
    }
}

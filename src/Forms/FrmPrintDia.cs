/*
 * Lets the user pick an installed printer and a copy count, and returns them through public fields
 * that the caller reads after the form closes. On load, the saved default printer and count are
 * restored from app settings. The default button saves the current choice under the same two keys.
 */
using System;
using System.Windows.Forms;

using System.Resources;
using System.Drawing.Printing;


namespace XtraRPT.Forms
{
    public partial class FrmPrintDia : Form
    {
        /// <summary>
        /// True only after the accept button. sPrinter is filled only there, and iTrangIn stays 1
        /// until then.
        /// </summary>
        public bool bDongY = false;
        public string sPrinter = "";
        public int iTrangIn = 1;
        /// <summary>
        /// These setting keys are shared by the load handler and the default button.
        /// </summary>
        private string _DefaultChoosenPrinter = "defaultchoosenprinter";
        private string _DefaultChoosenNCopies = "defaultchoosenncopies";
        public FrmPrintDia()
        {
            InitializeComponent();
        }
        public FrmPrintDia(string pTextForm)
        {
            InitializeComponent();
            this.Text = pTextForm;
        }

        private void FrmPrintDia_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (String strPrinter in PrinterSettings.InstalledPrinters)
                {
                    cboMayIn.Items.Add(strPrinter);
                }
                cboMayIn.Sorted = true;
                // Walks the sorted list until a name equals the saved printer, then selects it and
                // restores the saved copy count. Each non-matching item before it selects the
                // first printer with one copy, so that choice stays when there is no match. With
                // no printers installed, the loop never runs and nothing is selected.
                for (int i = 0; i < cboMayIn.Items.Count; i++)
                {
                    if (cboMayIn.Items[i].ToString() == SettingApp.ReadAppSetting(this._DefaultChoosenPrinter))
                    {
                        cboMayIn.SelectedIndex = i;
                        numTrangIn.Value = Convert.ToInt32(SettingApp.ReadAppSetting(this._DefaultChoosenNCopies));
                        break;
                    }
                    else
                    {
                        cboMayIn.SelectedIndex = 0;
                        numTrangIn.Value = 1;
                    }
                }
                cboMayIn.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void FrmPrintDia_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            bDongY = false;
            this.Close();
        }

        private void btnDongY_Click(object sender, EventArgs e)
        {
            bDongY = true;
            sPrinter = cboMayIn.Text;
            if (numTrangIn.Value > 0)
            {
                iTrangIn = Convert.ToInt32(numTrangIn.Value);
            }
            this.Close();
        }

        private void btnMacDinh_Click(object sender, EventArgs e)
        {
            SettingApp.AddUpdateAppSettings(_DefaultChoosenPrinter, cboMayIn.Text);
            SettingApp.AddUpdateAppSettings(_DefaultChoosenNCopies, numTrangIn.Value.ToString());
        }
    }
}

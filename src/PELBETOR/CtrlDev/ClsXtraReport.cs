using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using XtraRPT;

namespace PELBETOR.CtrlDev
{
    public static class ClsXtraReport
    {
        /// <summary>
        /// Asks for a printer and copies, then prints the report there.
        /// </summary>
        public static void PrintDiaCustom(XtraReport pReport, Form parentControl)
        {
            XtraRPT.Forms.FrmPrintDia frm = new XtraRPT.Forms.FrmPrintDia();
            frm.ShowDialog(parentControl);
            if (frm.bDongY)
            {
                Xtra.Print(pReport, frm.sPrinter, frm.iTrangIn);
            }
            frm.Dispose();
        }
    }
}

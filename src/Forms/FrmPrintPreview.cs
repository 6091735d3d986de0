/*
 * Shows a rendered report. The print button asks for a printer; for the account "admin" the design
 * button opens the designer on the stored layout and then shows that layout with the parameters
 * and data of the preview.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using PELBETOR.CtrlDev;
using PELBETOR.CtrlDev.ClsXtraRPT;

namespace XtraRPT.Forms
{
    public partial class FrmPrintPreview : Form
    {
        /// <summary>
        /// The arguments of the design call, kept so that Design, or an override in a derived form,
        /// can pass them on.
        /// </summary>
        protected string fReports;
        protected string fDienGiai;
        protected object fModule;
        protected string fTaiKhoan;
        protected Hashtable fHtPara;
        protected DataSet fDs;
        protected Hashtable fHtFieldList;

        public FrmPrintPreview(XtraReport pReport, string pReports, string pDienGiai, object pModule, string pTaiKhoan, Hashtable pHtPara, DataSet pDs,
            string pTitle, Hashtable pHtFieldList)
        {
            InitializeComponent();
            fReports = pReports;
            fDienGiai = pDienGiai;
            fModule = pModule;
            fTaiKhoan = pTaiKhoan;
            fHtPara = pHtPara;
            fDs = pDs;
            fHtFieldList = pHtFieldList;
            this.Text = pTitle;
            // The design button is shown only for the account admin, in any letter case; pTaiKhoan
            // must not be null.
            btnThietKe.Available = pTaiKhoan.ToLower() == "admin";
            docViewer.DocumentSource = pReport;
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            // Nothing happens while the viewer has no document; otherwise the printer dialog of
            // ClsXtraReport decides whether and where it prints.
            if (docViewer.DocumentSource != null) ClsXtraReport.PrintDiaCustom((XtraReport)docViewer.DocumentSource, this);
        }

        private void btnThietKe_Click(object sender, EventArgs e)
        {
            // After Design returns, the layout is read back from the database, not from the
            // designer, so only a stored layout reaches the viewer; with none stored, the old
            // document stays.
            Design();
            XtraReport xtrpt = XtraDesignV2.GetReports(fReports);
            if (xtrpt != null)
            {
                // The loaded layout gets Xtra's parameters and the kept DataSet, and its document
                // is built before it replaces the viewer's.
                Xtra.SetParaRpt(ref xtrpt);
                xtrpt.DataSource = fDs;
                xtrpt.CreateDocument();
                docViewer.DocumentSource = xtrpt;
            }
        }

        /// <summary>
        /// Opens the designer with the kept arguments; FrmPrintPreviewWithDefault overrides it to
        /// add a default layout.
        /// </summary>
        protected virtual void Design()
        {
            XtraDesign.XRptDesign(fReports, fDienGiai, fModule, fTaiKhoan, fHtPara, fDs, fHtFieldList);
        }
    }
}

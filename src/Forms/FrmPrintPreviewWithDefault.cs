/*
 * The preview whose design button also offers the default layout.
 */
using System.Collections;
using System.Data;
using DevExpress.XtraReports.UI;

namespace XtraRPT.Forms
{
    public class FrmPrintPreviewWithDefault : FrmPrintPreview
    {
        /// <summary>
        /// The layout offered to the designer besides the stored one, under the caption "Trang in
        /// mặc định".
        /// </summary>
        private XtraReport fReportDefault;

        public FrmPrintPreviewWithDefault(XtraReport pReport, string pReports, string pDienGiai, object pModule, string pTaiKhoan, Hashtable pHtPara,
            DataSet pDs, string pTitle, Hashtable pHtFieldList, XtraReport pReportDefault)
            : base(pReport, pReports, pDienGiai, pModule, pTaiKhoan, pHtPara, pDs, pTitle, pHtFieldList)
        {
            fReportDefault = pReportDefault;
        }

        /// <summary>
        /// Same call as the base Design with the kept default layout and its caption added; the
        /// base form's design button runs it and then reloads the stored layout.
        /// </summary>
        protected override void Design()
        {
            XtraDesign.XRptDesign(fReports, fDienGiai, fModule, fTaiKhoan, fHtPara, fDs, fHtFieldList, fReportDefault, "Trang in mặc định");
        }
    }
}

/*
 * Picks the layout that a report prints with. The admin account, after confirming, may first
 * redesign it with two default layouts offered; then the stored layout is loaded, or the first
 * default when none is stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using PELBETOR.CtrlDev.ClsXtraRPT;
using XtraRPT;

namespace PELBETOR.CtrlDev
{
    public static class XtraV2
    {
        /// <summary>
        /// The stored layout, else the first default. An admin may first design it with the two defaults.
        /// </summary>
        public static XtraReport LoadReport(string pReports, string pDienGiai, string pTaiKhoan, PELBETOR.Common.Module pModule,
            Dictionary<XtraReport, string> dicDefault, Form parentControl)
        {
            // dicDefault needs two entries when the design question is answered Yes and one
            // otherwise; "first" is whatever the dictionary enumerates first.
            List<KeyValuePair<XtraReport, string>> lstDefault = dicDefault.ToList();
            if (pTaiKhoan.ToLower() == "admin" && XMsgBox.Ques("Anh/Chị có muốn thiết kế lại trang in.?", QuesFocus.Yes, parentControl) == true)
            {
                XtraDesign.XRptDesignWithDefault(pReports, pDienGiai, pModule, pTaiKhoan, lstDefault[0].Key, lstDefault[0].Value,
                    lstDefault[1].Key, lstDefault[1].Value);
            }
            return XtraDesignV2.GetReports(pReports) ?? lstDefault[0].Key;
        }
    }
}

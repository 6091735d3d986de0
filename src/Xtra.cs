/*
 * Builds DevExpress reports from a stored layout plus values staged in static fields, then prints
 * them, previews them, or opens a designer. A caller first stages inputs: SetNew resets the
 * parameter table and the object-source list, SetPara and SetFieldList fill the hashtables, and
 * SetDataSource sets the shared DataSet. Each print or preview entry point then loads the named
 * layout and copies every matching staged value into a report parameter. It attaches the DataSet
 * and object sources and renders the pages before printing or showing them. When no stored layout
 * exists, the WithDefault variants let the "admin" account open a designer seeded with a
 * caller-supplied default report. Because all state is static, one staging serves every later call
 * until SetNew or SetNewFieldList replaces it.
 */
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PELBETOR;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.CtrlDev.ClsXtraRPT;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace XtraRPT
{
    public static class Xtra
    {
        /// <summary>
        /// Parameter values keyed by report parameter name; stays null until SetNew runs, so
        /// SetPara and every report build need SetNew called first.
        /// </summary>
        private static Hashtable htPara;
        /// <summary>
        /// Shared data set given to every report built here; holds whatever the last SetDataSource
        /// call stored.
        /// </summary>
        private static DataSet ds;
        /// <summary>
        /// Field list handed unchanged to the preview forms; stays null until SetNewFieldList runs,
        /// which SetFieldList needs first.
        /// </summary>
        private static Hashtable htFieldList;
        private static DataTable dt = null;
        private static string mavach;
        /// <summary>
        /// Object sources collected by AddComponentStorageDataSource and added to every report
        /// built until SetNew clears the list.
        /// </summary>
        private static List<ObjectDataSource> fComponentStorageDataSource = null;

        /// <summary>
        /// Starts a new staging by replacing the parameter table. The object-source list is dropped
        /// and rebuilt on the next add, but the DataSet and field list are kept.
        /// </summary>
        public static void SetNew()
        {
            htPara = new Hashtable();
            fComponentStorageDataSource = null;
        }

        /// <summary>
        /// Replaces the field-list table; preview forms opened earlier keep a reference to the old
        /// table.
        /// </summary>
        public static void SetNewFieldList()
        {
            htFieldList = new Hashtable();
        }

        /// <summary>
        /// Upserts a value: an existing key is overwritten rather than throwing, as Hashtable.Add
        /// would do for a duplicate key.
        /// </summary>
        public static void SetPara(object objKey, object objValue)
        {
            if (htPara.ContainsKey(objKey))
            {
                htPara[objKey] = objValue;
            }
            else
            {
                htPara.Add(objKey, objValue);
            }
        }

        /// <summary>
        /// Upserts into the field list with the same overwrite-on-duplicate rule as SetPara.
        /// </summary>
        public static void SetFieldList(object objKey, object objValue)
        {
            if (htFieldList.ContainsKey(objKey))
            {
                htFieldList[objKey] = objValue;
            }
            else
            {
                htFieldList.Add(objKey, objValue);
            }
        }

        /// <summary>
        /// Wraps a copy of the table in a new DataSet. A DataTable already owned by another DataSet
        /// cannot be added again, and the copy also keeps later edits to the caller's table out of
        /// the report.
        /// </summary>
        public static void SetDataSource(DataTable dtSource)
        {
            ds = new DataSet();
            ds.Tables.Add(dtSource.Copy());
        }

        /// <summary>
        /// Stores the caller's DataSet by reference, so changes made to it before a report is built
        /// show up in that report.
        /// </summary>
        public static void SetDataSource(DataSet dsSource)
        {
            ds = dsSource;
        }

        /// <summary>
        /// Wraps an object as a named ObjectDataSource for the report's component storage; a null
        /// name becomes "". The list is created lazily, so adds before any SetNew still work.
        /// </summary>
        public static void AddComponentStorageDataSource(string name, object componentStorageDataSource)
        {
            ObjectDataSource oData = new ObjectDataSource()
            {
                Name = name ?? "",
                DataSource = componentStorageDataSource
            };
            if (fComponentStorageDataSource.IsNull()) fComponentStorageDataSource = new List<ObjectDataSource>();
            fComponentStorageDataSource.Add(oData);
        }

        /// <summary>
        /// Adds every collected source to the report's ComponentStorage. It does nothing when the
        /// list is null or empty or the report is null.
        /// </summary>
        private static void AddComponentStorageDataSourceToXRpt(XtraReport xpt)
        {
            if (fComponentStorageDataSource.IsNotNullAndAny() && xpt.IsNotNull())
            {
                fComponentStorageDataSource.ForEach(x =>
                {
                    xpt.ComponentStorage.Add(x);
                });
            }
        }

        #region"Get Method "

        /// <summary>
        /// Exposes the live parameter table itself, so callers can read or change staged values
        /// directly.
        /// </summary>
        public static Hashtable HtPara
        {
            get
            {
                return htPara;
            }
        }

        public static Hashtable HtFieldList
        {
            get
            {
                return htFieldList;
            }
        }

        public static DataTable Dt
        {
            get
            {
                return dt;
            }
        }

        public static DataSet Ds
        {
            get
            {
                return ds;
            }
        }

        /// <summary>
        /// Stored and returned only; the barcode builds below take their value from the pMaVach
        /// argument instead.
        /// </summary>
        public static string Mavach
        {
            get
            {
                return mavach;
            }
            set
            {
                mavach = value;
            }
        }

        #endregion "Get Method "

        #region"  Hàm xử lý chung"

        /// <summary>
        /// Loads the stored layout named pReports, binds staged parameters and data, and renders
        /// the pages. It returns null when no layout is found, and callers use that null as their
        /// "not designed yet" case.
        /// </summary>
        private static XtraReport CreateXtrRpt(string pReports, object pModule)
        {
            XtraReport xtrpt = null;
            try
            {
                // A null result is returned at once, before any parameter or data binding.
                xtrpt = XtraDesignV2.GetReports(pReports);
                if (xtrpt.IsNull()) return null;

                // Binds each report parameter whose name is a key in htPara; parameters with no
                // staged key keep their designed values. A null name is looked up as "".
                for (int i = 0; i < xtrpt.Parameters.Count ; i++)
                {
                    try
                    {
                        if (htPara.ContainsKey(xtrpt.Parameters[i].Name ?? ""))
                        {
                            // A non-null value whose type passes IsNumericType or IsDateTimeType
                            // is assigned as-is and also sets the parameter's Type. For example, a
                            // staged DateTime turns the parameter into a DateTime parameter.
                            if (htPara[(xtrpt.Parameters[i].Name ?? "")] != null && (htPara[(xtrpt.Parameters[i].Name ?? "")].GetType().IsNumericType() || htPara[(xtrpt.Parameters[i].Name ?? "")].GetType().IsDateTimeType()))
                            {
                                xtrpt.Parameters[i].Type = htPara[(xtrpt.Parameters[i].Name ?? "")].GetType();
                                xtrpt.Parameters[i].Value = htPara[(xtrpt.Parameters[i].Name ?? "")];
                        }
                            else
                            {
                                // Every other value is concatenated to a string, and the
                                // parameter's declared Type is left unchanged. A staged bool true
                                // becomes "True", and a staged null becomes "".
                                xtrpt.Parameters[i].Value = htPara[(xtrpt.Parameters[i].Name ?? "" )] + "";
                    }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one parameter is reported to the user and the loop moves
                        // on, so the remaining parameters still get bound.
                        XMsgBox.Error("Lỗi tạo reports.[" + xtrpt.Parameters[i].Name + "]", ex);
                    }
                }
                // Turning off RequestParameters stops the viewer from prompting for values that
                // were just supplied in code.
                xtrpt.RequestParameters = false;
                xtrpt.DataSource = ds;
                AddComponentStorageDataSourceToXRpt(xtrpt);
                // Rendering happens here, so Print and the preview forms get a finished document
                // and the barcode or parameter values are already applied.
                xtrpt.CreateDocument();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return xtrpt;
        }

        /// <summary>
        /// Same build as the two-argument overload, but it also sets the barcode text. This
        /// overload has no per-parameter catch, so one failing parameter aborts the whole build and
        /// the exception goes to the caller.
        /// </summary>
        private static XtraReport CreateXtrRpt(string pReports, object pModule, string pMaVach)
        {
            XtraReport xtrpt = null;
            try
            {
                xtrpt = XtraDesignV2.GetReports(pReports);
                if (xtrpt.IsNull()) return null;

                for (int i = 0; i < xtrpt.Parameters.Count ; i++)
                {
                    if (htPara.ContainsKey(xtrpt.Parameters[i].Name ?? ""))
                    {
                        if (htPara[(xtrpt.Parameters[i].Name ?? "")] != null && (htPara[(xtrpt.Parameters[i].Name ?? "")].GetType().IsNumericType() || htPara[(xtrpt.Parameters[i].Name ?? "")].GetType().IsDateTimeType()))
                        {
                            xtrpt.Parameters[i].Type = htPara[(xtrpt.Parameters[i].Name ?? "")].GetType();
                            xtrpt.Parameters[i].Value = htPara[(xtrpt.Parameters[i].Name ?? "")];
                        }
                        else
                        {
                            xtrpt.Parameters[i].Value = htPara[(xtrpt.Parameters[i].Name ?? "" )] + "";
                        }
                    }
                }
                // Only top-level controls of the Detail band are scanned; barcodes in other bands
                // or inside container controls are not touched.
                foreach (XRControl xc in xtrpt.Bands[BandKind.Detail].Controls)
                {
                    if (xc is XRBarCode)
                    {
                        // Matches the control name exactly and case-sensitively; every XRBarCode
                        // named "mavach" in that band gets pMaVach as its text.
                        if (xc.Name == "mavach")
                            xc.Text = pMaVach;
                    }
                }
                xtrpt.RequestParameters = false;
                xtrpt.DataSource = ds;
                AddComponentStorageDataSourceToXRpt(xtrpt);
                xtrpt.CreateDocument();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xtrpt;
        }

        /// <summary>
        /// Applies the same staged-parameter binding to a report the caller already holds, without
        /// touching its data source or rendering it. The ref argument is never reassigned here.
        /// </summary>
        public static void SetParaRpt(ref XtraReport rptIn)
        {
            // Per-parameter errors are shown and skipped inside the loop; anything escaping the
            // loop, such as htPara being null, is passed through LogException and rethrown.
            try
            {
                for (int i = 0; i < rptIn.Parameters.Count ; i++)
                {
                    try
                    {
                        if (htPara.ContainsKey(rptIn.Parameters[i].Name ?? ""))
                        {
                            if (htPara[rptIn.Parameters[i].Name ?? ""] != null && (htPara[(rptIn.Parameters[i].Name ?? "")].GetType().IsNumericType() || htPara[(rptIn.Parameters[i].Name ?? "")].GetType().IsDateTimeType()))
                            {
                                rptIn.Parameters[i].Type = htPara[(rptIn.Parameters[i].Name ?? "")].GetType();
                                rptIn.Parameters[i].Value = htPara[(rptIn.Parameters[i].Name ?? "")];
                            }
                            else
                            {
                                rptIn.Parameters[i].Value = htPara[(rptIn.Parameters[i].Name ?? "" )] + "";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                         XMsgBox.Error("Lỗi tạo reports.[" + rptIn.Parameters[i].Name + "]", ex);
                    }
                }
            }
            catch (Exception ex) { throw ex.LogException(new StackFrame().GetMethod()); }
        }

        #endregion "  Hàm xử lý chung"

        #region"  Hàm xử lý theo từng kiểu in"

        #region"  Cách in và xem trực tiếp"

        /// <summary>
        /// Builds the report and sends one copy to the default printer without a printer dialog;
        /// with no stored layout it only warns.
        /// </summary>
        public static void Print(string pReports, object pModule, Form parentControl = null)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReports, pModule);
                if (xtrpt != null)
                {
                    ReportPrintTool pt = new ReportPrintTool(xtrpt);
                    // The print-status dialog and the margins warning are both turned off, so
                    // printing runs without extra prompts.
                    pt.PrintingSystem.ShowPrintStatusDialog = false;
                    pt.PrintingSystem.ShowMarginsWarning = false;
                    pt.Print();
                }
                else
                {
                    XMsgBox.Warn("Chưa thiết kế trang in.", parentControl);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Barcode variant of the one-copy print; pMaVach fills the barcode named "mavach" before
        /// rendering.
        /// </summary>
        public static void Print(string pReports, object pModule, string pMaVach, Form parentControl = null)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReports, pModule, pMaVach);
                if (xtrpt != null)
                {
                    ReportPrintTool pt = new ReportPrintTool(xtrpt);
                    pt.PrintingSystem.ShowPrintStatusDialog = false;
                    pt.PrintingSystem.ShowMarginsWarning = false;
                    pt.Print();
                }
                else
                {
                    XMsgBox.Warn("Chưa thiết kế trang in.", parentControl);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints the caller's report as given, with no parameter or data binding from the staged
        /// state.
        /// </summary>
        public static void Print(XtraReport objXtraReportDefault)
        {
            try
            {
                ReportPrintTool pt = new ReportPrintTool(objXtraReportDefault);
                pt.PrintingSystem.ShowPrintStatusDialog = false;
                pt.PrintingSystem.ShowMarginsWarning = false;
                pt.Print();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints iNCopies copies to the named printer. A count of zero or less prints nothing.
        /// </summary>
        public static void Print(string pReportName, object pModule, string pPrinterName, int iNCopies, Form parentControl = null)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReportName, pModule);
                if (xtrpt != null)
                {
                    ReportPrintTool pt = new ReportPrintTool(xtrpt);
                    pt.PrintingSystem.ShowPrintStatusDialog = false;
                    pt.PrintingSystem.ShowMarginsWarning = false;
                    // Each pass submits a separate print job of one copy, unlike the
                    // PrintWithDefault overloads, which set PrinterSettings.Copies on a single
                    // job.
                    for (int i = 0; i < iNCopies; i++)
                    {
                        pt.Print(pPrinterName);
                    }
                }
                else
                {
                    XMsgBox.Warn("Chưa thiết kế trang in.", parentControl);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints the caller's report unchanged to the named printer, one job per copy.
        /// </summary>
        public static void Print(XtraReport objXtraReportDefault, string pPrinterName, int iNCopies)
        {
            try
            {
                ReportPrintTool pt = new ReportPrintTool(objXtraReportDefault);
                pt.PrintingSystem.ShowPrintStatusDialog = false;
                pt.PrintingSystem.ShowMarginsWarning = false;
                for (int i = 0; i < iNCopies; i++)
                {
                    pt.Print(pPrinterName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion"  Cách in và xem trực tiếp"

        #region"  Cách in có chọn máy in"

        /// <summary>
        /// Shows the printer-choice dialog modally; if the user confirms (bDongY), it prints with
        /// the chosen printer and uses iTrangIn as the copy count.
        /// </summary>
        public static void PrintDia(string pReports, object pModule)
        {
            Forms.FrmPrintDia frm = new Forms.FrmPrintDia();
            frm.ShowDialog();
            if (frm.bDongY)
            {
                Print(pReports, pModule, frm.sPrinter, frm.iTrangIn);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its fields have been read.
            frm.Dispose();
        }

        /// <summary>
        /// Dialog-driven printing of a prebuilt report; no staged parameters or data are applied to
        /// it.
        /// </summary>
        public static void PrintDia(XtraReport objXtraReportDefault)
        {
            Forms.FrmPrintDia frm = new Forms.FrmPrintDia();
            frm.ShowDialog();
            if (frm.bDongY)
            {
                Print(objXtraReportDefault, frm.sPrinter, frm.iTrangIn);
            }
            frm.Dispose();
        }

        #endregion"  Cách in có chọn máy in"

        #region"  Xem trước rồi In"

        /// <summary>
        /// Opens a non-modal preview of the built report. The form receives the current htPara, ds
        /// and htFieldList objects, so a later SetNew gives this class new tables while the open
        /// form keeps the old ones.
        /// </summary>
        public static void PrintPreview(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Form ctrlFrm)
        {
            XtraReport xtrpt = CreateXtrRpt(pReports, pModule);
            if (xtrpt == null)
            {
                XMsgBox.Warn("Chưa thiết kế trang in.", ctrlFrm);
            }
            // The window title is a fixed prefix followed by the calling form's caption; ctrlFrm
            // must not be null.
            string fTitle = "Trang in: " + ctrlFrm.Text;
            Forms.FrmPrintPreview frm = new XtraRPT.Forms.FrmPrintPreview(xtrpt, pReports, pDienGiai, pModule, pTaiKhoan, htPara, ds, fTitle, htFieldList);
            // The preview becomes a sibling MDI child of the calling form, and the method returns
            // as soon as it is shown.
            frm.MdiParent = ctrlFrm.MdiParent;
            frm.Show();
        }

        /// <summary>
        /// Barcode variant of PrintPreview; it differs only in building the report with pMaVach.
        /// </summary>
        public static void PrintPreview(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Form ctrlFrm, string pMaVach)
        {
            XtraReport xtrpt = CreateXtrRpt(pReports, pModule, pMaVach);
            if (xtrpt == null)
            {
                XMsgBox.Warn("Chưa thiết kế trang in.", ctrlFrm);
            }
            string fTitle = "Trang in: " + ctrlFrm.Text;
            Forms.FrmPrintPreview frm = new XtraRPT.Forms.FrmPrintPreview(xtrpt, pReports, pDienGiai, pModule, pTaiKhoan, htPara, ds, fTitle, htFieldList);
            frm.MdiParent = ctrlFrm.MdiParent;
            frm.Show();
        }

        #endregion"  Xem trước rồi In"

        #region"  Cách in hiện bảng chọn máy in"

        /// <summary>
        /// Shows a maximized modal preview. When no stored layout exists, the admin account is
        /// asked whether to design one from the default report; any other user, or a "no" answer,
        /// gets a preview of the default report instead.
        /// </summary>
        public static void PrintPreviewDialogWithDefault(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Form ctrlFrm,
            XtraReport objXtraReportDefault)
        {
            XtraReport xtrpt = CreateXtrRpt(pReports, pModule);
            if (xtrpt == null)
            {
                // The account check is case-insensitive, so "Admin" qualifies; the question is
                // asked only for that account because && short-circuits.
                if (pTaiKhoan.ToLower() == "admin" && XMsgBox.Ques("Anh/Chị có muốn thiết kế trang in?", QuesFocus.Yes, ctrlFrm) == true)
                {
                    XtraDesign.XRptDesignWithDefault(pReports, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                }
                else
                {
                    string fTitle = "Trang in: " + ctrlFrm.Text;
                    // The default report is previewed as supplied; no staged parameters are added
                    // to it here, and the staged tables only travel to the form as arguments.
                    Forms.FrmPrintPreview frm = new XtraRPT.Forms.FrmPrintPreview(objXtraReportDefault, pReports, pDienGiai, pModule, pTaiKhoan, htPara, ds, fTitle, htFieldList);
                    frm.WindowState = FormWindowState.Maximized;
                    // ShowDialog owned by ctrlFrm blocks until the preview closes, after which the
                    // form is disposed.
                    frm.ShowDialog(ctrlFrm);
                    frm.Activate();
                    frm.Dispose();
                }
            }
            else
            {
                string fTitle = "Trang in: " + ctrlFrm.Text;
                Forms.FrmPrintPreview frm = new XtraRPT.Forms.FrmPrintPreview(xtrpt, pReports, pDienGiai, pModule, pTaiKhoan, htPara, ds, fTitle, htFieldList);
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog(ctrlFrm);
                frm.Activate();
                frm.Dispose();
            }
        }

        #endregion"  Cách in hiện bảng chọn máy in"

        #region"  Cách in có thiết kế mặc định nếu không có trang in"

        /// <summary>
        /// When a stored layout exists, the admin account may choose to redesign instead of
        /// printing; otherwise one copy goes to the default printer. When no layout exists, the
        /// user is warned, and for admin the default report is given the staged parameters and data
        /// and opened in the designer.
        /// </summary>
        public static void PrintWithDefault(string pReportName, string pDienGiai, string pTaiKhoan, object pModule, XtraReport objXtraReportDefault,
            Form parentControl = null)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReportName, pModule);
                if (xtrpt != null)
                {
                    // Answering yes opens the designer and skips printing entirely on this call.
                    if (pTaiKhoan.ToLower() == "admin" && XMsgBox.Ques("Anh/Chị có muốn thiết kế lại trang in.?", QuesFocus.Yes, parentControl) == true)
                    {
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                    }
                    else
                    {
                        ReportPrintTool pt = new ReportPrintTool(xtrpt);
                        pt.PrintingSystem.ShowPrintStatusDialog = false;
                        pt.PrintingSystem.ShowMarginsWarning = false;
                        pt.Print();
                    }
                }
                else
                {
                    // A non-admin user gets only the warning; nothing is printed.
                    XMsgBox.Warn("Chưa thiết kế trang in.", parentControl);
                    if (pTaiKhoan.ToLower() == "admin")
                    {
                        // Parameter declarations and the DataSet are added to the default report
                        // first, so the designer shows the same names and fields the stored layout
                        // will later be bound with.
                        SetParaAndSourceToXtraReport(htPara, ds, objXtraReportDefault);
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two-default variant: the designer is offered two starting reports, each with its own
        /// button caption.
        /// </summary>
        public static void PrintWithDefault(string pReportName, string pDienGiai, string pTaiKhoan, object pModule,
            XtraReport objXtraReportDefault01, string pTextButtonDefault01, XtraReport objXtraReportDefault02, string pTextButtonDefault02,
            Form parentControl = null)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReportName, pModule);
                if (xtrpt != null)
                {
                    if (pTaiKhoan.ToLower() == "admin" && XMsgBox.Ques("Anh/Chị có muốn thiết kế lại trang in.?", QuesFocus.Yes, parentControl) == true)
                    {
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault01, pTextButtonDefault01,
                            objXtraReportDefault02, pTextButtonDefault02);
                    }
                    else
                    {
                        ReportPrintTool pt = new ReportPrintTool(xtrpt);
                        pt.PrintingSystem.ShowPrintStatusDialog = false;
                        pt.PrintingSystem.ShowMarginsWarning = false;
                        pt.Print();
                    }
                }
                else
                {
                    XMsgBox.Warn("Chưa thiết kế trang in.", parentControl);
                    if (pTaiKhoan.ToLower() == "admin")
                    {
                        // Both defaults are prepared in turn, so either one chosen in the designer
                        // has the staged parameters and data.
                        SetParaAndSourceToXtraReport(htPara, ds, objXtraReportDefault01);
                        SetParaAndSourceToXtraReport(htPara, ds, objXtraReportDefault02);
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault01, pTextButtonDefault01,
                                                         objXtraReportDefault02, pTextButtonDefault02);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same flow, but prints to a named printer with iCopies copies in one job.
        /// </summary>
        public static void PrintWithDefault(string pReportName, string pDienGiai, string pTaiKhoan, object pModule, XtraReport objXtraReportDefault, int iCopies,
            string pPrinterName, Form parentControl = null)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReportName, pModule);
                if (xtrpt != null)
                {
                    if (pTaiKhoan.ToLower() == "admin" && XMsgBox.Ques("Anh/Chị có muốn thiết kế lại trang in.?", QuesFocus.Yes, parentControl) == true)
                    {
                        // On redesign, only the DataSet is attached to the default report, not the
                        // parameter declarations; a null ds leaves the report's existing data
                        // source untouched.
                        if (ds != null)
                        {
                            objXtraReportDefault.DataSource = ds;
                        }
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                    }
                    else
                    {
                        ReportPrintTool pt = new ReportPrintTool(xtrpt);
                        pt.PrintingSystem.ShowPrintStatusDialog = false;
                        pt.PrintingSystem.ShowMarginsWarning = false;
                        // The copy count is cast to short, so iCopies must fit in that range to
                        // mean what it says.
                        pt.PrinterSettings.Copies = (short)iCopies;
                        pt.Print(pPrinterName);
                    }
                }
                else
                {
                    XMsgBox.Warn("Chưa thiết kế trang in.", parentControl);
                    if (pTaiKhoan.ToLower() == "admin")
                    {
                        SetParaAndSourceToXtraReport(htPara, ds, objXtraReportDefault);
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Owner-less variant of the previous overload: the question and the warning are shown
        /// without a parent form.
        /// </summary>
        public static void PrintWithDefault(string pReportName, string pDienGiai, string pTaiKhoan, object pModule, XtraReport objXtraReportDefault, int iCopies,
            string pPrinterName)
        {
            try
            {
                XtraReport xtrpt = CreateXtrRpt(pReportName, pModule);
                if (xtrpt != null)
                {
                    if (pTaiKhoan.ToLower() == "admin" && XMsgBox.Ques("Anh/Chị có muốn thiết kế lại trang in.?", QuesFocus.Yes) == true)
                    {
                        if (ds != null)
                        {
                            objXtraReportDefault.DataSource = ds;
                        }
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                    }
                    else
                    {
                        ReportPrintTool pt = new ReportPrintTool(xtrpt);
                        pt.PrintingSystem.ShowPrintStatusDialog = false;
                        pt.PrintingSystem.ShowMarginsWarning = false;
                        pt.PrinterSettings.Copies = (short)iCopies;
                        pt.Print(pPrinterName);
                    }
                }
                else
                {
                    XMsgBox.Warn("Chưa thiết kế trang in.");
                    if (pTaiKhoan.ToLower() == "admin")
                    {
                        SetParaAndSourceToXtraReport(htPara, ds, objXtraReportDefault);
                        XtraDesign.XRptDesignWithDefault(pReportName, pDienGiai, pModule, pTaiKhoan, objXtraReportDefault, "Trang in mặc định");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion"  Cách in có thiết kế mặc định nếu không có trang in"

        #region"  Cách in có thiết kế mặc định nếu không có trang in và support cho in dia"

        /// <summary>
        /// Shows the printer-choice dialog, titled with pDienGiai, and on confirmation prints
        /// through PrintWithDefault with the chosen copy count and printer.
        /// </summary>
        public static void PrintDiaWithDefault(string pReports, string pDienGiai, string pTaiKhoan, object pModule, XtraReport objXtraReportDefault,
            Form parentControl = null)
        {
            Forms.FrmPrintDia frm = new XtraRPT.Forms.FrmPrintDia("Chọn máy in - " + pDienGiai);
            // The dialog is owned by the parent form when one is given, and shown unowned
            // otherwise.
            if (parentControl.IsNotNull()) frm.ShowDialog(parentControl);
            else frm.ShowDialog();
            if (frm.bDongY)
            {
                // The argument order matters here: iTrangIn goes to iCopies and sPrinter to
                // pPrinterName.
                PrintWithDefault(pReports, pDienGiai, pTaiKhoan, pModule, objXtraReportDefault, frm.iTrangIn, frm.sPrinter, parentControl);
            }
            frm.Dispose();
        }

        /// <summary>
        /// Loads the layout through XtraV2.LoadReport, which is given both default reports with
        /// their button captions, then binds and renders it and hands it to the custom print
        /// dialog. A null load result ends the call with no message.
        /// </summary>
        public static void PrintDiaWithDefault(string pReports, string pDienGiai, string pTaiKhoan, PELBETOR.Common.Module pModule,
            XtraReport objXtraReportDefault01, string pTextButtonDefault01, XtraReport objXtraReportDefault02, string pTextButtonDefault02, Form parentControl = null)
        {
            try
            {
                // The dictionary is keyed by report instance, so passing the same report or null
                // as both defaults makes Add throw, and that exception is logged and rethrown
                // below.
                Dictionary<XtraReport, string> dicXPT = new Dictionary<XtraReport, string>();
                dicXPT.Add(objXtraReportDefault01, pTextButtonDefault01);
                dicXPT.Add(objXtraReportDefault02, pTextButtonDefault02);

                XtraReport xtrpt = XtraV2.LoadReport(pReports, pDienGiai, pTaiKhoan, pModule, dicXPT, null);

                if (xtrpt.IsNotNull())
                {
                    // The staged parameters are bound here, but collected object sources are not
                    // added on this path, unlike builds that go through CreateXtrRpt.
                    SetParaRpt(ref xtrpt);
                    xtrpt.DataSource = Ds;
                    xtrpt.CreateDocument();
                    ClsXtraReport.PrintDiaCustom(xtrpt, parentControl);
                }
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Like PrintPreview, but opens the form variant that also receives the default report as a
        /// fallback layout.
        /// </summary>
        public static void PrintPreviewWithDefault(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Form ctrlFrm,
            XtraReport objXtraReportDefault)
        {
            XtraReport xtrpt = CreateXtrRpt(pReports, pModule);
            if (xtrpt == null)
            {
                XMsgBox.Warn("Chưa thiết kế trang in.", ctrlFrm);
            }
            string fTitle = "Trang in: " + ctrlFrm.Text;
            Forms.FrmPrintPreviewWithDefault frm = new XtraRPT.Forms.FrmPrintPreviewWithDefault(xtrpt, pReports, pDienGiai, pModule, pTaiKhoan, htPara, ds, fTitle, htFieldList, objXtraReportDefault);
            frm.MdiParent = ctrlFrm.MdiParent;
            frm.Show();
        }

        #endregion"  Cách in có thiết kế mặc định nếu không có trang in và support cho in dia"

        #endregion"  Hàm xử lý theo từng kiểu in"

        /// <summary>
        /// Declares on the report a parameter for every staged key it lacks, then sets its data
        /// source. Only declarations are added; no values are assigned, and the parameters the
        /// report already has keep their types and values.
        /// </summary>
        private static void SetParaAndSourceToXtraReport(Hashtable phtPara, DataSet pdsSource, XtraReport objXtraReport)
        {
            if (phtPara != null && phtPara.Count > 0)
            {
                foreach (DictionaryEntry di in phtPara)
                {
                    DevExpress.XtraReports.Parameters.Parameter parameter = new DevExpress.XtraReports.Parameters.Parameter();
                    // The type comes from the value's runtime type; a null value leaves the
                    // Parameter's default type.
                    if (di.Value != null) parameter.Type = di.Value.GetType();
                    parameter.Description = di.Key + "";
                    parameter.Name = di.Key + "";
                    bool flag = false;
                    // Linear, case-sensitive name match; for example, with staged {"A": 5, "B":
                    // null} and a report that already has "A", only "B" is added.
                    for (int i = 0; i < objXtraReport.Parameters.Count ; i++)
                    {
                        if (parameter.Name == objXtraReport.Parameters[i].Name)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        objXtraReport.Parameters.Add(parameter);
                    }
                }
            }
            // The data source is assigned even when the parameter table is null or empty, and a
            // null DataSet clears it.
            objXtraReport.DataSource = pdsSource;
        }

    }
}

/*
 * Opens a DevExpress end-user report designer as a modal dialog for one named report, and routes
 * its Save and Closing commands into custom saving code. Each public XRptDesign overload first
 * copies the report name, DienGiai, module and TaiKhoan into static fields. It then builds an
 * XRDesignForm with extra toolbar buttons and loads the stored layout through
 * XtraDesignV2.GetReports, or a blank report if none comes back. It adds parameters from htPara,
 * binds the data source and shows the form. Whenever a design panel loads,
 * mdiController_DesignPanelLoaded attaches a SaveCommandHandler built from those static fields,
 * and that handler saves through XtraDesignV2.LuuFILE. All of this state is static and shared, so
 * every call replaces the values that later panel loads and toolbar clicks will use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.IO;
using PELBETOR;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using Janus.Windows.GridEX;
using System.Diagnostics;
using System.Data;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev.ClsXtraRPT;

namespace XtraRPT
{
	/// <summary>
	/// Static entry point for the designer; holds the state of the most recently opened session and
	/// the handlers wired to its toolbar and design panels.
	/// </summary>
	public static class XtraDesign
	{
		#region global
		/// <summary>
		/// Set by each XRptDesign overload to the controller of the form it builds; the toolbar
		/// click handlers below open reports through it, so they act on whichever form was built
		/// last.
		/// </summary>
		private static XRDesignMdiController mdiController;
		/// <summary>
		/// Report key for the current session; copied into every SaveCommandHandler when a design
		/// panel loads and used there as the save key.
		/// </summary>
		private static string Reports;
		/// <summary>
		/// Value passed through to the save call and also shown in the designer window title.
		/// </summary>
		private static string DienGiai;
		/// <summary>
		/// Value passed through unchanged to the save call made by SaveCommandHandler.
		/// </summary>
		private static string TaiKhoan;
		/// <summary>
		/// The first XRptDesign overload stores pModule as given; the other overloads store its
		/// toVString text. SaveCommandHandler.Save later converts whichever value is here to
		/// PELBETOR.Common.Module.
		/// </summary>
		private static object Module;
		/// <summary>
		/// Claims the designer's SaveFile and Closing commands and saves the open report instead of
		/// letting the designer's own handlers run; one instance is attached to each design panel
		/// as it loads.
		/// </summary>
		internal class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
		{
			/// <summary>
			/// The panel this handler belongs to; its Report is what gets saved and its ReportState
			/// decides whether Closing prompts.
			/// </summary>
			XRDesignPanel panel;
			/// <summary>
			/// Snapshot of XtraDesign.Reports taken when the handler was constructed; later changes
			/// to the static field do not reach this copy.
			/// </summary>
			string Reports;
			string DienGiai;
			string TaiKhoan;
			/// <summary>
			/// Same snapshot rule as Reports; may hold either the raw module object or its string
			/// text, depending on which XRptDesign overload set the static field.
			/// </summary>
			object Module;

			private void LuuFILE(string pReports, string pDienGiai, object pModule, string pTaiKhoan)
			{
				string path = AppDomain.CurrentDomain.BaseDirectory + pReports + ".repx";
				try
				{

					FileStream objFS;
					objFS = System.IO.File.OpenRead(path);

					// Create a byte array of file stream length
					byte[] fileByteArray = new byte[objFS.Length];

					//Read block of bytes from stream into the byte array
					objFS.Read(fileByteArray, 0, System.Convert.ToInt32(objFS.Length));

					//Close the File Stream
					objFS.Close();

					int OID = CmdPgSQL.SaveLargeObject(fileByteArray);
					//luu data vao db
					string pSQL = "";
					pSQL += " SELECT    xrpt.noid ";
					pSQL += " FROM      current.xtrareports AS xrpt ";
					pSQL += ClsExtensionMethods.toVFormat(" WHERE     xrpt.reports = {0}", ClsExtensionMethods.toPgVAR(pReports));
					pSQL += " AND   xrpt.loai = '1' ";
					pSQL += ClsExtensionMethods.toVFormat(" AND   upper(xrpt.module) = upper({0}) ", ClsExtensionMethods.toPgVAR(pModule.toVString()));
					pSQL += " LIMIT 1 ";
					pSQL += ";";

					string getOID = CmdPgSQL.GetString(pSQL);

					if (getOID == "")
					{

						pSQL = "";
						pSQL += " INSERT INTO current.xtrareports ";
						pSQL += "           (reports, diengiai, tenmay, tenmayw, module, loai, noid) ";
						pSQL += ClsExtensionMethods.toVFormat(" VALUES    ({0}, {1}, {2}, {3}, {4}, '1', {5});"
							, new object[] { ClsExtensionMethods.toPgVAR(pReports)
                                            , ClsExtensionMethods.toPgVAR(pDienGiai)
                                            , ClsExtensionMethods.toPgVAR(XtraDesign.GetTenMay(ClsExtensionMethods.toVString(pModule)))
                                            , ClsExtensionMethods.toPgVAR(Environment.MachineName)
                                            , ClsExtensionMethods.toPgVAR(ClsExtensionMethods.toVString(pModule))
                                            , OID });
						pSQL += ";";
					}
					else
					{
						CmdPgSQL.DeleteLargeObject(System.Convert.ToInt32(ClsExtensionMethods.toDecimal(getOID)));


						pSQL = "";
						pSQL += " UPDATE    current.xtrareports ";
						pSQL += ClsExtensionMethods.toVFormat(" SET       diengiai = {0}, ", ClsExtensionMethods.toPgVAR(pDienGiai));
						pSQL += ClsExtensionMethods.toVFormat("           tenmay = {0}, ", ClsExtensionMethods.toPgVAR(XtraDesign.GetTenMay(ClsExtensionMethods.toVString(pModule))));
						pSQL += ClsExtensionMethods.toVFormat("           tenmayw = {0}, ", ClsExtensionMethods.toPgVAR(Environment.MachineName));
						pSQL += ClsExtensionMethods.toVFormat("           module = {0}, ", ClsExtensionMethods.toPgVAR(ClsExtensionMethods.toVString(pModule)));
						pSQL += "           loai = '1', ";
						pSQL += ClsExtensionMethods.toVFormat("           noid = {0} ", OID);
						pSQL += ClsExtensionMethods.toVFormat(" WHERE     reports = {0} ", ClsExtensionMethods.toPgVAR(pReports));
						pSQL += ";";
					}
					//nhật ký
					pSQL += ";";
					pSQL += " INSERT INTO current.nhatky ";
					pSQL += "           (taikhoan, ngaygio, tenmay, tacvu, module, noidung, hoadon) ";
					pSQL += " VALUES    ";
					pSQL += "           (" + ClsExtensionMethods.toPgVAR(pTaiKhoan) + ",current_timestamp," + ClsExtensionMethods.toPgVAR(XtraDesign.GetTenMay(ClsExtensionMethods.toVString(pModule)))
						+ ",'Thiết kế trang in'," + ClsExtensionMethods.toPgVAR(moduleNK(ClsExtensionMethods.toVString(pModule))) + ",";
					pSQL += "            " + ClsExtensionMethods.toPgVAR(pDienGiai) + ", '') ";
					pSQL += ";";
					CmdPgSQL.ExecuteSQL(pSQL, null);
				}
				catch (Exception ex) { throw ex; }

			}

			/// <summary>
			/// Maps a module value to a fixed code string by converting its toVString text to
			/// HopitalModule with ToEnum and switching on the result. Members with no assignment in
			/// the switch, and any member not listed, return an empty string. If the conversion
			/// throws, the catch returns the input's own text instead, so an unrecognised value
			/// "ABC" comes back as "ABC".
			/// </summary>
			internal static string moduleNK(object pModule)
			{
				// Stays empty for every enum member the switch does not assign.
				string strRS = "";
				try
				{
					switch (ClsExtensionMethods.ToEnum<HopitalModule>(ClsExtensionMethods.toVString(pModule)))
					{
						case HopitalModule.MODULE_CHUNG:
							strRS = "1";
							break;
						case HopitalModule.MODULE_KETOAN:
							strRS = "6";
							break;
						// This member and the other cases that only break leave strRS as the empty
						// string.
						case HopitalModule.MODULE_KHAMBENH:
							break;
						case HopitalModule.MODULE_MATKHAU:
							strRS = "4";
							break;
						case HopitalModule.MODULE_NHAPTHUOC:
							break;
						case HopitalModule.MODULE_NOITRU:
							break;
						case HopitalModule.MODULE_QUANTRI:
							break;
						case HopitalModule.MODULE_SERVER:
							strRS = "5";
							break;
						case HopitalModule.MODULE_THUNGAN:
							strRS = "8";
							break;
						case HopitalModule.MODULE_THUOC:
							break;
						case HopitalModule.MODULE_XETNGHIEM:
							strRS = "3";
							break;
						case HopitalModule.MODULE_XNCLS:
							strRS = "7";
							break;
						case HopitalModule.MODULE_XUATTHUOC:
							strRS = "2";
							break;
						case HopitalModule.MODULE_XUATVATTU:
							strRS = "11";
							break;
						case HopitalModule.MODULE_XUATXML:
							strRS = "9";
							break;
						case HopitalModule.MODULE_NHAPKHAU:
							break;
						case HopitalModule.MODULE_KEOTHU:
							strRS = "10";
							break;
					}
				}
				catch
				{
					// Fallback for values ToEnum cannot convert: the caller gets the module text
					// back unchanged rather than an exception.
					strRS = ClsExtensionMethods.toVString(pModule);
				}
				return strRS;
			}
			/// <summary>
			/// Captures the panel and the session values at construction; HandleCommand and Save
			/// read only these copies, never the static fields.
			/// </summary>
			public SaveCommandHandler(XRDesignPanel panel, string pReports, string pDienGiai, object pModule, string pTaiKhoan)
			{
				this.panel = panel;
				this.Reports = pReports;
				this.DienGiai = pDienGiai;
				this.TaiKhoan = pTaiKhoan;
				this.Module = pModule;
			}

			/// <summary>
			/// Only reached for the two commands CanHandleCommand claims. SaveFile always saves.
			/// Closing saves only when the panel reports unsaved changes and the user answers yes
			/// to the XMsgBox.Ques prompt; answering no closes without saving.
			/// </summary>
			public void HandleCommand(ReportCommand command, object[] args)
			{
				if (command == ReportCommand.SaveFile)
				{
					Save();
				}
				else if (command == ReportCommand.Closing && panel.ReportState == ReportState.Changed)
				{
					if (XMsgBox.Ques("Anh/Chị đồng ý lưu?", QuesFocus.Yes))
					{
						Save();
					}
				}
			}
			/// <summary>
			/// Tells the designer which commands this handler owns. For SaveFile or Closing,
			/// useNextHandler becomes false and the method returns true, so only this handler runs.
			/// For any other command, for example OpenFile, useNextHandler becomes true and the
			/// method returns false, so the designer's default handling continues.
			/// </summary>
			public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
			{
				useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.Closing);
				return !useNextHandler;
			}
			/// <summary>
			/// Converts the stored module value to PELBETOR.Common.Module, falling back to that
			/// enum's default value when conversion throws. It then hands the panel's current
			/// report to XtraDesignV2.LuuFILE together with the session values.
			/// </summary>
			private void Save()
			{
				PELBETOR.Common.Module TypeOfmodule = default(PELBETOR.Common.Module);
				try
				{
					TypeOfmodule = Module.ToEnum<PELBETOR.Common.Module>();
				}
				catch
				{
					// Any conversion failure, including an unrecognised module string, saves under
					// the enum's default member rather than aborting the save.
					TypeOfmodule = default(PELBETOR.Common.Module);
				}
				XtraDesignV2.LuuFILE(Reports, DienGiai, TypeOfmodule, TaiKhoan, panel.Report);
				// Marking the panel Saved after LuuFILE returns prevents the Closing branch of
				// HandleCommand from prompting again for the same edits. If LuuFILE throws, this
				// line is skipped and the state stays Changed.
				panel.ReportState = ReportState.Saved;
			}
		}
		/// <summary>
		/// Reports opened by the three hidden or optional "Default" toolbar buttons. Overloads that
		/// take default reports assign them; when a slot is still null at click time, the click
		/// handler creates a blank report for it.
		/// </summary>
		private static DevExpress.XtraReports.UI.XtraReport XtraReportDefault01 = null;
		private static DevExpress.XtraReports.UI.XtraReport XtraReportDefault02 = null;
		private static DevExpress.XtraReports.UI.XtraReport XtraReportDefault03 = null;
		/// <summary>
		/// Field list shown by the "Field List Categories" button; replaced by pHtFieldList on
		/// every XRptDesign call and by SetNewFieldList.
		/// </summary>
		private static Hashtable htFieldList;
		#endregion

		/// <summary>
		/// Starts an empty field list; SetFieldList needs this, or an XRptDesign call with a
		/// non-null table, to have run first, since it dereferences htFieldList.
		/// </summary>
		public static void SetNewFieldList()
		{
			htFieldList = new Hashtable();
		}
		public static Hashtable HtFieldList
		{
			get { return htFieldList; }
		}
		/// <summary>
		/// Adds or overwrites one entry, so setting the same key twice keeps only the second value;
		/// for example, setting "A" to 1 and then "A" to 2 leaves "A" mapped to 2.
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

		private static decimal ToDecimal(object o)
		{
			decimal dec = 0;
			if (string.Concat(o) != "")
			{
				dec = Convert.ToDecimal(o);
			}
			return dec;
		}

		private static byte[] GetXRpt_Bo(String pReports, object pModule)
		{
			try
			{


				//load từ csdl
				string pSQL = "";
				pSQL += " SELECT    xrpt.noid ";
				pSQL += " FROM      current.xtrareports AS xrpt ";
				pSQL += ClsExtensionMethods.toVFormat(" WHERE     xrpt.reports = {0} ", ClsExtensionMethods.toPgVAR(pReports));
				pSQL += " AND   xrpt.loai = '1' ";
				pSQL += ClsExtensionMethods.toVFormat(" AND   upper(xrpt.module) = upper({0}) ", ClsExtensionMethods.toPgVAR(ClsExtensionMethods.toVString(pModule)));
				pSQL += " LIMIT 1 ";

				var getOID = CmdPgSQL.GetString(pSQL);

				if (getOID.IsNotEmpty()) return CmdPgSQL.GetLargeObject(Convert.ToInt32(ClsExtensionMethods.toDecimal(getOID)));
				else return null;
			}
			catch (Exception e)
			{
				throw ClsExtensionMethods.newException(e, new StackFrame().GetMethod(), new object[] { pReports, pModule });
			}

		}

		/// <summary>
		/// Runs for each design panel the controller loads. It reads the static session fields at
		/// that moment, so it attaches a handler carrying whatever the most recent XRptDesign call
		/// stored.
		/// </summary>
		private static void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
		{
			XRDesignPanel panel = (XRDesignPanel)sender;

			// Registering the handler on the panel is what makes Save and Closing go through
			// SaveCommandHandler instead of the designer's own file handling.
			panel.AddCommandHandler(
				new XtraDesign.SaveCommandHandler(panel, Reports, DienGiai, Module, TaiKhoan));


		}

		/// <summary>
		/// Looks up the tenmay value in current.cauhinhmay for this computer and module, comparing
		/// both tenmayw against Environment.MachineName and module case-insensitively, and takes
		/// the first row by LIMIT 1. Failures are rethrown through newException with the calling
		/// method and pModule attached.
		/// </summary>
		internal static string GetTenMay(object pModule)
		{
			try
			{
				//load từ csdl
				string pSQL = "";
				pSQL += " SELECT tenmay FROM current.cauhinhmay ";
				pSQL += ClsExtensionMethods.toVFormat(" WHERE upper(tenmayw) = upper({0}) ", ClsExtensionMethods.toPgVAR(Environment.MachineName));
				pSQL += ClsExtensionMethods.toVFormat("   AND upper(module) = upper({0})", ClsExtensionMethods.toPgVAR(ClsExtensionMethods.toVString(pModule)));
				pSQL += " LIMIT 1 ";

				return CmdPgSQL.GetString(pSQL);
			}
			catch (Exception e)
			{
				throw ClsExtensionMethods.newException(e, new StackFrame().GetMethod(), new object[] { pModule });
			}

		}



		/// <summary>
		/// Shows the current htFieldList in a modal FrmFieldList and disposes the form once it
		/// closes; it passes whatever table the last XRptDesign call stored, which may be null.
		/// </summary>
		private static void fieldBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Forms.FrmFieldList pfrm = new Forms.FrmFieldList(htFieldList);
			pfrm.ShowDialog();
			pfrm.Dispose();

		}
		/// <summary>
		/// Opens FrmOpenRpt modally and calls the controller's parameterless OpenReport only when
		/// that form's bXacNhan flag is true; when the flag is false, nothing is loaded.
		/// </summary>
		private static void importBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// This form is not disposed after ShowDialog, unlike FrmFieldList above.
			Forms.FrmOpenRpt frmOR = new Forms.FrmOpenRpt();
			frmOR.ShowDialog();
			//load vào 
			if (frmOR.bXacNhan)
				mdiController.OpenReport();
		}

		/// <summary>
		/// Opens default slot 01 in the designer; if no report was assigned, for example because
		/// the caller passed null, it first creates and keeps a blank XtraReport, so repeated
		/// clicks reopen that same instance.
		/// </summary>
		private static void XtraReportDefault01_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (XtraReportDefault01 == null) XtraReportDefault01 = new DevExpress.XtraReports.UI.XtraReport();
			mdiController.OpenReport(XtraReportDefault01);

		}
		/// <summary>
		/// Same lazy-create-then-open pattern for slot 02.
		/// </summary>
		private static void XtraReportDefault02_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (XtraReportDefault02 == null) XtraReportDefault02 = new DevExpress.XtraReports.UI.XtraReport();
			mdiController.OpenReport(XtraReportDefault02);

		}
		/// <summary>
		/// Same lazy-create-then-open pattern for slot 03.
		/// </summary>
		private static void XtraReportDefault03_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (XtraReportDefault03 == null) XtraReportDefault03 = new DevExpress.XtraReports.UI.XtraReport();
			mdiController.OpenReport(XtraReportDefault03);

		}

		/// <summary>
		/// Overload with no default reports: all three "Default" buttons are created but hidden.
		/// Module is stored as the raw object, and parameters get only a name and a description,
		/// with no type taken from the htPara values.
		/// </summary>
		public static void XRptDesign(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Hashtable htPara, DataSet dsSource, Hashtable pHtFieldList)
		{
			XtraDesign.Reports = pReports;
			XtraDesign.DienGiai = pDienGiai;
			XtraDesign.TaiKhoan = pTaiKhoan;
			XtraDesign.Module = pModule;
			htFieldList = pHtFieldList;
			// A new form is built on every call; it is disposed at the end of this method after
			// the modal dialog closes.
			XRDesignForm designForm = new XRDesignForm();

			#region barsubitem field
			// Toolbar button that opens the field list dialog via fieldBarButtonItem_ItemClick.
			BarButtonItem fieldBarButtonItem = new BarButtonItem();
			fieldBarButtonItem.Caption = "Field List Categories";
			fieldBarButtonItem.Id = 34;
			fieldBarButtonItem.Name = "barSubItem16";

			designForm.DesignBarManager.Items.Add(fieldBarButtonItem);
			// Requires the designer's bar manager to contain a bar named "Toolbar"; the same
			// lookup is repeated for every added button.
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(fieldBarButtonItem);
			fieldBarButtonItem.Enabled = true;

			fieldBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(fieldBarButtonItem_ItemClick);
			#endregion
			#region barsubitem login to others
			// Toolbar button that runs importBarButtonItem_ItemClick.
			BarButtonItem importBarButtonItem = new BarButtonItem();
			importBarButtonItem.Caption = "Load from file";
			importBarButtonItem.Id = 34;
			importBarButtonItem.Name = "barSubItem17";

			designForm.DesignBarManager.Items.Add(importBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(importBarButtonItem);
			importBarButtonItem.Enabled = true;
			importBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(importBarButtonItem_ItemClick);
			#endregion
			#region  barsubitem others default01

			// The three default buttons are still added and wired here even though this overload
			// hides them below.
			BarButtonItem othersBarButtonItem01 = new BarButtonItem();
			othersBarButtonItem01.Caption = "Default";
			othersBarButtonItem01.Id = 34;
			othersBarButtonItem01.Name = "default01";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem01);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem01);

			othersBarButtonItem01.Enabled = true;
			othersBarButtonItem01.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault01_ItemClick);
			#endregion
			#region  barsubitem others default02

			BarButtonItem othersBarButtonItem02 = new BarButtonItem();
			othersBarButtonItem02.Caption = "Default";
			othersBarButtonItem02.Id = 34;
			othersBarButtonItem02.Name = "default02";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem02);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem02);

			othersBarButtonItem02.Enabled = true;
			othersBarButtonItem02.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault02_ItemClick);
			#endregion
			#region  barsubitem others default03

			BarButtonItem othersBarButtonItem03 = new BarButtonItem();
			othersBarButtonItem03.Caption = "Default";
			othersBarButtonItem03.Id = 34;
			othersBarButtonItem03.Name = "default03";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem03);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem03);

			othersBarButtonItem03.Enabled = true;
			othersBarButtonItem03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault03_ItemClick);
			#endregion
			// All three default buttons are hidden in this overload, so their click handlers
			// cannot be reached from this form.
			othersBarButtonItem01.Visibility = BarItemVisibility.Never;
			othersBarButtonItem02.Visibility = BarItemVisibility.Never;
			othersBarButtonItem03.Visibility = BarItemVisibility.Never;

			// The controller is captured and DesignPanelLoaded is subscribed before OpenReport
			// further down, so the handler is already attached when the report's panel loads.
			mdiController = designForm.DesignMdiController;

			mdiController.DesignPanelLoaded +=
					new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);


			// Fetches the stored layout for pReports; when IsNull reports nothing, a blank
			// XtraReport takes its place, so the code below always has a report to work on.
			DevExpress.XtraReports.UI.XtraReport progRep = XtraDesignV2.GetReports(pReports);

			if (progRep.IsNull()) progRep = new DevExpress.XtraReports.UI.XtraReport();

			if (progRep != null)
			{
				// Adds one report parameter per htPara key, using the key's string form as both
				// Name and Description. Keys whose name already exists on the report are skipped.
				// For example, if the report already has a parameter "X" and htPara holds "X" and
				// "Y", only "Y" is added.
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{

						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						bool pExist = false;

						// Linear scan by exact, case-sensitive name over the report's existing
						// parameters.
						for (int j = 0; j < progRep.Parameters.Count; j++)
						{
							if (p1.Name == progRep.Parameters[j].Name)
							{
								pExist = true;
								break;
							}
						}

						if (!pExist)
						{
							progRep.Parameters.Add(p1);
						}
					}
				}
			}
			else
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{
						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						progRep.Parameters.Add(p1);
					}
				}
			}
			//thêm dataSource
			if (dsSource != null)
			{
				// Binds the supplied DataSet only when one is given; otherwise whatever data
				// source the loaded report already has stays in place.
				progRep.DataSource = dsSource;
			}



			// Hides the OpenFile, NewReport, SaveAll and NewReportWizard commands and keeps
			// SaveFileAs visible, so the user works only on the report opened here.
			mdiController.SetCommandVisibility(ReportCommand.OpenFile,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.NewReport,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.SaveFileAs,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.All);

			mdiController.SetCommandVisibility(ReportCommand.SaveAll,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);

			mdiController.SetCommandVisibility(ReportCommand.NewReportWizard,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);


			// Opening the report creates a design panel, which raises DesignPanelLoaded and
			// attaches the SaveCommandHandler.
			mdiController.OpenReport(progRep);


			designForm.WindowState = FormWindowState.Maximized;
			// Title is a fixed prefix followed by pDienGiai.
			designForm.Text = "Thiết kế trang in - " + pDienGiai;
			// Blocks until the user closes the designer; any saving happens inside this call
			// through the command handler.
			designForm.ShowDialog();

			// After the dialog returns, the active panel's report is closed before the form is
			// disposed; the null check covers the case where no panel is active.
			if (mdiController.ActiveDesignPanel != null)
			{
				mdiController.ActiveDesignPanel.CloseReport();
			}
			designForm.Dispose();
		}
		/// <summary>
		/// Overload with one default report: button 01 is shown with an optional caption and opens
		/// pXtraDefault01. Module is stored as its toVString text, and each new parameter takes its
		/// Type from the htPara value.
		/// </summary>
		public static void XRptDesign(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Hashtable htPara, DataSet dsSource, Hashtable pHtFieldList, XtraReport pXtraDefault01, string pTextLoadDefault01)
		{
			XtraDesign.Reports = pReports;
			XtraDesign.DienGiai = pDienGiai;
			XtraDesign.TaiKhoan = pTaiKhoan;
			XtraDesign.Module = (pModule).toVString();
			htFieldList = pHtFieldList;
			XRDesignForm designForm = new XRDesignForm();

			#region barsubitem field
			BarButtonItem fieldBarButtonItem = new BarButtonItem();
			fieldBarButtonItem.Caption = "Field List Categories";
			fieldBarButtonItem.Id = 34;
			fieldBarButtonItem.Name = "barSubItem16";

			designForm.DesignBarManager.Items.Add(fieldBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(fieldBarButtonItem);
			fieldBarButtonItem.Enabled = true;

			fieldBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(fieldBarButtonItem_ItemClick);
			#endregion
			#region barsubitem login to others
			BarButtonItem importBarButtonItem = new BarButtonItem();
			importBarButtonItem.Caption = "Load from file";
			importBarButtonItem.Id = 34;
			importBarButtonItem.Name = "barSubItem17";

			designForm.DesignBarManager.Items.Add(importBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(importBarButtonItem);
			importBarButtonItem.Enabled = true;
			importBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(importBarButtonItem_ItemClick);
			#endregion
			#region  barsubitem others default01

			BarButtonItem othersBarButtonItem01 = new BarButtonItem();
			othersBarButtonItem01.Caption = "Default";
			// The caption is replaced whenever the text differs from the empty string; a null
			// argument also differs, so it replaces "Default" too.
			if (pTextLoadDefault01 != "") othersBarButtonItem01.Caption = pTextLoadDefault01;
			othersBarButtonItem01.Id = 34;
			othersBarButtonItem01.Name = "default01";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem01);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem01);

			othersBarButtonItem01.Enabled = true;
			othersBarButtonItem01.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault01_ItemClick);
			#endregion
			#region  barsubitem others default02

			BarButtonItem othersBarButtonItem02 = new BarButtonItem();
			othersBarButtonItem02.Caption = "Default";
			othersBarButtonItem02.Id = 34;
			othersBarButtonItem02.Name = "default02";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem02);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem02);

			othersBarButtonItem02.Enabled = true;
			othersBarButtonItem02.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault02_ItemClick);
			#endregion
			#region  barsubitem others default03

			BarButtonItem othersBarButtonItem03 = new BarButtonItem();
			othersBarButtonItem03.Caption = "Default";
			othersBarButtonItem03.Id = 34;
			othersBarButtonItem03.Name = "default03";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem03);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem03);

			othersBarButtonItem03.Enabled = true;
			othersBarButtonItem03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault03_ItemClick);
			#endregion
			// Button 01 becomes visible, and its slot is assigned here; a null pXtraDefault01
			// leaves the slot null, so the click handler creates a blank report.
			othersBarButtonItem01.Visibility = BarItemVisibility.Always;
			XtraReportDefault01 = pXtraDefault01;
			othersBarButtonItem02.Visibility = BarItemVisibility.Never;
			othersBarButtonItem03.Visibility = BarItemVisibility.Never;

			mdiController = designForm.DesignMdiController;

			mdiController.DesignPanelLoaded +=
					new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);


			DevExpress.XtraReports.UI.XtraReport progRep = XtraDesignV2.GetReports(pReports);
			if (progRep.IsNull()) progRep = new DevExpress.XtraReports.UI.XtraReport();

			if (progRep != null)
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{

						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						// The parameter type follows the runtime type of the htPara value, so a
						// DateTime value gives a DateTime parameter; a null value leaves the
						// parameter's default type.
						if (i.Value != null) p1.Type = i.Value.GetType();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						bool pExist = false;

						for (int j = 0; j < progRep.Parameters.Count; j++)
						{
							if (p1.Name == progRep.Parameters[j].Name)
							{
								pExist = true;
								break;
							}
						}

						if (!pExist)
						{
							progRep.Parameters.Add(p1);
						}
					}
				}
			}
			else
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{
						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						if (i.Value != null) p1.Type = i.Value.GetType();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						progRep = pXtraDefault01;
						progRep.Parameters.Add(p1);
					}
				}
			}
			//thêm dataSource
			if (dsSource != null)
			{
				progRep.DataSource = dsSource;
			}



			mdiController.SetCommandVisibility(ReportCommand.OpenFile,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.NewReport,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.SaveFileAs,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.All);

			mdiController.SetCommandVisibility(ReportCommand.SaveAll,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);

			mdiController.SetCommandVisibility(ReportCommand.NewReportWizard,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);


			mdiController.OpenReport(progRep);


			designForm.WindowState = FormWindowState.Maximized;
			designForm.Text = "Thiết kế trang in - " + pDienGiai;
			designForm.ShowDialog();

			if (mdiController.ActiveDesignPanel != null)
			{
				mdiController.ActiveDesignPanel.CloseReport();
			}
			designForm.Dispose();
		}
		/// <summary>
		/// Overload with two default reports: buttons 01 and 02 are shown with optional captions
		/// and slots 01 and 02 are assigned, while button 03 stays hidden. The rest follows the
		/// one-default overload.
		/// </summary>
		public static void XRptDesign(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Hashtable htPara, DataSet dsSource, Hashtable pHtFieldList, XtraReport pXtraDefault01, string pTextLoadDefault01, XtraReport pXtraDefault02, string pTextLoadDefault02)
		{
			XtraDesign.Reports = pReports;
			XtraDesign.DienGiai = pDienGiai;
			XtraDesign.TaiKhoan = pTaiKhoan;
			XtraDesign.Module = (pModule).toVString();
			htFieldList = pHtFieldList;
			XRDesignForm designForm = new XRDesignForm();

			#region barsubitem field
			BarButtonItem fieldBarButtonItem = new BarButtonItem();
			fieldBarButtonItem.Caption = "Field List Categories";
			fieldBarButtonItem.Id = 34;
			fieldBarButtonItem.Name = "barSubItem16";

			designForm.DesignBarManager.Items.Add(fieldBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(fieldBarButtonItem);
			fieldBarButtonItem.Enabled = true;

			fieldBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(fieldBarButtonItem_ItemClick);
			#endregion
			#region barsubitem login to others
			BarButtonItem importBarButtonItem = new BarButtonItem();
			importBarButtonItem.Caption = "Load from file";
			importBarButtonItem.Id = 34;
			importBarButtonItem.Name = "barSubItem17";

			designForm.DesignBarManager.Items.Add(importBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(importBarButtonItem);
			importBarButtonItem.Enabled = true;
			importBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(importBarButtonItem_ItemClick);
			#endregion
			#region  barsubitem others default01

			BarButtonItem othersBarButtonItem01 = new BarButtonItem();
			othersBarButtonItem01.Caption = "Default";
			if (pTextLoadDefault01 != "") othersBarButtonItem01.Caption = pTextLoadDefault01;
			othersBarButtonItem01.Id = 34;
			othersBarButtonItem01.Name = "default01";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem01);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem01);

			othersBarButtonItem01.Enabled = true;
			othersBarButtonItem01.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault01_ItemClick);
			#endregion
			#region  barsubitem others default02

			BarButtonItem othersBarButtonItem02 = new BarButtonItem();
			othersBarButtonItem02.Caption = "Default";
			// Same caption override rule as button 01, applied to button 02.
			if (pTextLoadDefault02 != "") othersBarButtonItem02.Caption = pTextLoadDefault02;
			othersBarButtonItem02.Id = 34;
			othersBarButtonItem02.Name = "default02";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem02);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem02);

			othersBarButtonItem02.Enabled = true;
			othersBarButtonItem02.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault02_ItemClick);
			#endregion
			#region  barsubitem others default03

			BarButtonItem othersBarButtonItem03 = new BarButtonItem();
			othersBarButtonItem03.Caption = "Default";
			othersBarButtonItem03.Id = 34;
			othersBarButtonItem03.Name = "default03";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem03);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem03);

			othersBarButtonItem03.Enabled = true;
			othersBarButtonItem03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault03_ItemClick);
			#endregion
			// Slots 01 and 02 are assigned here, next to their visibility settings; slot 03 keeps
			// whatever report an earlier session left in it, but its button is hidden.
			othersBarButtonItem01.Visibility = BarItemVisibility.Always;
			XtraReportDefault01 = pXtraDefault01;
			othersBarButtonItem02.Visibility = BarItemVisibility.Always;
			XtraReportDefault02 = pXtraDefault02;
			othersBarButtonItem03.Visibility = BarItemVisibility.Never;

			mdiController = designForm.DesignMdiController;

			mdiController.DesignPanelLoaded +=
					new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);


			DevExpress.XtraReports.UI.XtraReport progRep = XtraDesignV2.GetReports(pReports);
			if (progRep.IsNull()) progRep = new DevExpress.XtraReports.UI.XtraReport();

			if (progRep != null)
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{

						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						// Type is taken from the htPara value, as in the one-default overload.
						if (i.Value != null) p1.Type = i.Value.GetType();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						bool pExist = false;

						for (int j = 0; j < progRep.Parameters.Count; j++)
						{
							if (p1.Name == progRep.Parameters[j].Name)
							{
								pExist = true;
								break;
							}
						}

						if (!pExist)
						{
							progRep.Parameters.Add(p1);
						}
					}
				}
			}
			else
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{
						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						if (i.Value != null) p1.Type = i.Value.GetType();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						progRep.Parameters.Add(p1);
					}
				}
			}
			//thêm dataSource
			if (dsSource != null)
			{
				progRep.DataSource = dsSource;
			}



			mdiController.SetCommandVisibility(ReportCommand.OpenFile,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.NewReport,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.SaveFileAs,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.All);

			mdiController.SetCommandVisibility(ReportCommand.SaveAll,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);

			mdiController.SetCommandVisibility(ReportCommand.NewReportWizard,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);


			mdiController.OpenReport(progRep);


			designForm.WindowState = FormWindowState.Maximized;
			designForm.Text = "Thiết kế trang in - " + pDienGiai;
			designForm.ShowDialog();

			if (mdiController.ActiveDesignPanel != null)
			{
				mdiController.ActiveDesignPanel.CloseReport();
			}
			designForm.Dispose();
		}
		/// <summary>
		/// Overload with three default reports: all three default buttons are shown with optional
		/// captions and all three slots are assigned from the arguments.
		/// </summary>
		public static void XRptDesign(string pReports, string pDienGiai, object pModule, string pTaiKhoan, Hashtable htPara, DataSet dsSource, Hashtable pHtFieldList, XtraReport pXtraDefault01, string pTextLoadDefault01, XtraReport pXtraDefault02, string pTextLoadDefault02, XtraReport pXtraDefault03, string pTextLoadDefault03)
		{
			XtraDesign.Reports = pReports;
			XtraDesign.DienGiai = pDienGiai;
			XtraDesign.TaiKhoan = pTaiKhoan;
			XtraDesign.Module = (pModule).toVString();
			htFieldList = pHtFieldList;
			XRDesignForm designForm = new XRDesignForm();

			#region barsubitem field
			BarButtonItem fieldBarButtonItem = new BarButtonItem();
			fieldBarButtonItem.Caption = "Field List Categories";
			fieldBarButtonItem.Id = 34;
			fieldBarButtonItem.Name = "barSubItem16";

			designForm.DesignBarManager.Items.Add(fieldBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(fieldBarButtonItem);
			fieldBarButtonItem.Enabled = true;

			fieldBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(fieldBarButtonItem_ItemClick);
			#endregion
			#region barsubitem login to others
			BarButtonItem importBarButtonItem = new BarButtonItem();
			importBarButtonItem.Caption = "Load from file";
			importBarButtonItem.Id = 34;
			importBarButtonItem.Name = "barSubItem17";

			designForm.DesignBarManager.Items.Add(importBarButtonItem);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(importBarButtonItem);
			importBarButtonItem.Enabled = true;
			importBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(importBarButtonItem_ItemClick);
			#endregion
			#region  barsubitem others default01

			BarButtonItem othersBarButtonItem01 = new BarButtonItem();
			othersBarButtonItem01.Caption = "Default";
			if (pTextLoadDefault01 != "") othersBarButtonItem01.Caption = pTextLoadDefault01;
			othersBarButtonItem01.Id = 34;
			othersBarButtonItem01.Name = "default01";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem01);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem01);

			othersBarButtonItem01.Enabled = true;
			othersBarButtonItem01.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault01_ItemClick);
			#endregion
			#region  barsubitem others default02

			BarButtonItem othersBarButtonItem02 = new BarButtonItem();
			othersBarButtonItem02.Caption = "Default";
			if (pTextLoadDefault02 != "") othersBarButtonItem02.Caption = pTextLoadDefault02;
			othersBarButtonItem02.Id = 34;
			othersBarButtonItem02.Name = "default02";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem02);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem02);

			othersBarButtonItem02.Enabled = true;
			othersBarButtonItem02.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault02_ItemClick);
			#endregion
			#region  barsubitem others default03

			BarButtonItem othersBarButtonItem03 = new BarButtonItem();
			othersBarButtonItem03.Caption = "Default";
			// Same caption override rule, applied to button 03.
			if (pTextLoadDefault03 != "") othersBarButtonItem03.Caption = pTextLoadDefault03;
			othersBarButtonItem03.Id = 34;
			othersBarButtonItem03.Name = "default03";

			designForm.DesignBarManager.Items.Add(othersBarButtonItem03);
			designForm.DesignBarManager.Bars["Toolbar"].AddItem(othersBarButtonItem03);

			othersBarButtonItem03.Enabled = true;
			othersBarButtonItem03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XtraReportDefault03_ItemClick);
			#endregion
			othersBarButtonItem01.Visibility = BarItemVisibility.Always;
			XtraReportDefault01 = pXtraDefault01;
			othersBarButtonItem02.Visibility = BarItemVisibility.Always;
			XtraReportDefault02 = pXtraDefault02;
			// In this overload every default slot is reassigned, so no report from an earlier
			// session remains reachable through these buttons.
			othersBarButtonItem03.Visibility = BarItemVisibility.Always;
			XtraReportDefault03 = pXtraDefault03;

			mdiController = designForm.DesignMdiController;

			mdiController.DesignPanelLoaded +=
					new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);


			DevExpress.XtraReports.UI.XtraReport progRep = XtraDesignV2.GetReports(pReports);
			if (progRep.IsNull()) progRep = new DevExpress.XtraReports.UI.XtraReport();

			if (progRep != null)
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{

						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						// Type is taken from the htPara value, as in the other overloads that
						// accept default reports.
						if (i.Value != null) p1.Type = i.Value.GetType();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						bool pExist = false;

						for (int j = 0; j < progRep.Parameters.Count; j++)
						{
							if (p1.Name == progRep.Parameters[j].Name)
							{
								pExist = true;
								break;
							}
						}

						if (!pExist)
						{
							progRep.Parameters.Add(p1);
						}
					}
				}
			}
			else
			{
				if (htPara != null && htPara.Count > 0)
				{
					foreach (DictionaryEntry i in htPara)
					{
						DevExpress.XtraReports.Parameters.Parameter p1 = new DevExpress.XtraReports.Parameters.Parameter();
						if (i.Value != null) p1.Type = i.Value.GetType();
						p1.Description = string.Concat(i.Key);
						p1.Name = string.Concat(i.Key);
						progRep.Parameters.Add(p1);
					}
				}
			}
			//thêm dataSource
			if (dsSource != null)
			{
				progRep.DataSource = dsSource;
			}



			mdiController.SetCommandVisibility(ReportCommand.OpenFile,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.NewReport,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
			mdiController.SetCommandVisibility(ReportCommand.SaveFileAs,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.All);

			mdiController.SetCommandVisibility(ReportCommand.SaveAll,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);

			mdiController.SetCommandVisibility(ReportCommand.NewReportWizard,
				DevExpress.XtraReports.UserDesigner.CommandVisibility.None);


			mdiController.OpenReport(progRep);


			designForm.WindowState = FormWindowState.Maximized;
			designForm.Text = "Thiết kế trang in - " + pDienGiai;
			designForm.ShowDialog();

			if (mdiController.ActiveDesignPanel != null)
			{
				mdiController.ActiveDesignPanel.CloseReport();
			}
			designForm.Dispose();
		}


		/// <summary>
		/// Builds htPara from pXtraDefault01's own parameters, keyed by name with their current
		/// values, and merges it with Xtra.HtPara through mergeHashTableForceKey. It then opens the
		/// one-default designer with pXtraDefault01's data source and a new empty field list.
		/// pXtraDefault01 must be non-null, and its DataSource must be null or a DataSet, or the
		/// cast throws InvalidCastException.
		/// </summary>
		public static void XRptDesignWithDefault(string pReports, string pDienGiai, object pModule, string pTaiKhoan, XtraReport pXtraDefault01, string pTextLoadDefault01)
		{
			Hashtable htPara = new Hashtable();
			Hashtable htField = new Hashtable();
			if (pXtraDefault01.Parameters.Count > 0)
			{
				for (int i = 0; i < pXtraDefault01.Parameters.Count; i++)
				{
					// When two parameters share a name, the later one's value overwrites the
					// earlier one in htPara.
					if (htPara.ContainsKey(pXtraDefault01.Parameters[i].Name))
					{
						htPara[pXtraDefault01.Parameters[i].Name] = pXtraDefault01.Parameters[i].Value;
					}
					else
					{
						htPara.Add(pXtraDefault01.Parameters[i].Name, pXtraDefault01.Parameters[i].Value);
					}
				}
			}
			// Module is converted to text before the call; the cast of DataSource to DataSet
			// passes null through unchanged.
			XRptDesign(pReports, pDienGiai, ClsExtensionMethods.toVString(pModule), pTaiKhoan, htPara.mergeHashTableForceKey(Xtra.HtPara), (DataSet)pXtraDefault01.DataSource, htField, pXtraDefault01, pTextLoadDefault01);

		}
		/// <summary>
		/// Same as the one-default version, but parameters from both reports are collected, with
		/// pXtraDefault02 read second. If both reports have a parameter "X", htPara keeps the value
		/// from pXtraDefault02. Only pXtraDefault01's data source is passed on, and both reports
		/// must be non-null.
		/// </summary>
		public static void XRptDesignWithDefault(string pReports, string pDienGiai, object pModule, string pTaiKhoan, XtraReport pXtraDefault01, string pTextLoadDefault01, XtraReport pXtraDefault02, string pTextLoadDefault02)
		{
			Hashtable htPara = new Hashtable();
			Hashtable htField = new Hashtable();
			if (pXtraDefault01.Parameters.Count > 0)
			{
				for (int i = 0; i < pXtraDefault01.Parameters.Count; i++)
				{
					if (htPara.ContainsKey(pXtraDefault01.Parameters[i].Name))
					{
						htPara[pXtraDefault01.Parameters[i].Name] = pXtraDefault01.Parameters[i].Value;
					}
					else
					{
						htPara.Add(pXtraDefault01.Parameters[i].Name, pXtraDefault01.Parameters[i].Value);
					}
				}
			}
			// Runs after the first report's loop, so its values win on any shared parameter name.
			if (pXtraDefault02.Parameters.Count > 0)
			{
				for (int i = 0; i < pXtraDefault02.Parameters.Count; i++)
				{
					if (htPara.ContainsKey(pXtraDefault02.Parameters[i].Name))
					{
						htPara[pXtraDefault02.Parameters[i].Name] = pXtraDefault02.Parameters[i].Value;
					}
					else
					{
						htPara.Add(pXtraDefault02.Parameters[i].Name, pXtraDefault02.Parameters[i].Value);
					}
				}
			}
			// Calls the two-default XRptDesign overload, giving each report its own button and
			// caption.
			XRptDesign(pReports, pDienGiai, ClsExtensionMethods.toVString(pModule), pTaiKhoan, htPara.mergeHashTableForceKey(Xtra.HtPara), (DataSet)pXtraDefault01.DataSource, htField, pXtraDefault01, pTextLoadDefault01, pXtraDefault02, pTextLoadDefault02);

		}
	}
}

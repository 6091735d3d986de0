/*
 * Stores report layouts as PostgreSQL large objects, with rows in current.xtrareports pointing to
 * them by OID in the column noid; only rows with loai '1' are read. GetReports finds the OID by
 * name and rebuilds the report from the stored XML. LuuFILE saves the new layout as a large
 * object, unlinks the old one when a row exists, and then, in one command, updates or inserts the
 * row and adds a log entry.
 */
using System;
using System.Collections;
using System.IO;
using DevExpress.XtraReports.UI;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using XtraRPT;

namespace PELBETOR.CtrlDev.ClsXtraRPT
{
    /// <summary>
    /// Layouts kept in current.xtrareports, each as a large object.
    /// </summary>
    public static class XtraDesignV2
    {
        /// <summary>
        /// The stored layout of that name, or null when there is none.
        /// </summary>
        public static XtraReport GetReports(string pReports)
        {
            // This lookup ignores the module, while LuuFILE matches the module case-insensitively.
            string getOID = CmdPgSQL.GetString("SELECT noid FROM current.xtrareports WHERE reports = @reports AND loai = '1' LIMIT 1",
                new Hashtable { { "reports", pReports } });
            // GetString gives "" both for no row and for a null noid, and either case returns null
            // here.
            if (getOID == "") return null;
            return XtraReport.FromStream(new MemoryStream(CmdPgSQL.GetLargeObject(Convert.ToInt32(getOID))), true);
        }

        /// <summary>
        /// Stores the report's layout under that name, replacing the one stored before, and logs it in current.nhatky.
        /// </summary>
        public static void LuuFILE(string pReports, string pDienGiai, Module pModule, string pTaiKhoan, XtraReport pReport)
        {
            MemoryStream ms = new MemoryStream();
            pReport.SaveLayoutToXml(ms);
            // The layout XML becomes a new large object first; its OID goes into the row as @noid.
            int OID = CmdPgSQL.SaveLargeObject(ms.ToArray());

            Hashtable htPara = new Hashtable { { "reports", pReports }, { "module", pModule.toVString() } };
            string getOID = CmdPgSQL.GetString("SELECT noid FROM current.xtrareports WHERE reports = @reports AND loai = '1'"
                + " AND upper(module) = upper(@module) LIMIT 1", htPara);
            string pSQL;
            if (getOID == "")
            {
                pSQL = "INSERT INTO current.xtrareports (reports, diengiai, tenmay, tenmayw, module, loai, noid)"
                    + " VALUES (@reports, @diengiai, @tenmay, @tenmayw, @module, '1', @noid);";
            }
            else
            {
                // The UPDATE matches on reports only, so every row of that name gets the new
                // module and OID.
                CmdPgSQL.DeleteLargeObject(Convert.ToInt32(getOID));
                pSQL = "UPDATE current.xtrareports SET diengiai = @diengiai, tenmay = @tenmay, tenmayw = @tenmayw, module = @module,"
                    + " loai = '1', noid = @noid WHERE reports = @reports;";
            }
            // The log INSERT is appended to the same command text, so both statements go to the
            // server in one ExecuteSQL call.
            pSQL += " INSERT INTO current.nhatky (taikhoan, ngaygio, tenmay, tacvu, module, noidung, hoadon)"
                + " VALUES (@taikhoan, current_timestamp, @tenmay, 'Thiết kế trang in', @modulenk, @diengiai, '');";
            htPara.Add("diengiai", pDienGiai);
            // tenmay comes from XtraDesign.GetTenMay for the module, while tenmayw is this
            // computer's name.
            htPara.Add("tenmay", XtraDesign.GetTenMay(pModule));
            htPara.Add("tenmayw", Environment.MachineName);
            htPara.Add("noid", OID);
            htPara.Add("taikhoan", pTaiKhoan);
            htPara.Add("modulenk", XtraDesign.SaveCommandHandler.moduleNK(pModule));
            CmdPgSQL.ExecuteSQL(pSQL, htPara);
        }
    }
}

/*
 * The example: an MDI main window whose child form prepares a print (parameters, a small data
 * table, a field list) and calls XtraRPT. The account is the first argument ("admin" if none).
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace XtraRPT.Example
{
    internal static class Program
    {
        private const string Reports = "phieukham";
        private const string DienGiai = "Phiếu khám bệnh";
        private const string Module = "MODULE_KHAMBENH";

        [STAThread]
        private static void Main(string[] args)
        {
            // Only the first argument is read; with none the account is "admin", the account that
            // FrmPrintPreview and XtraV2.LoadReport compare against in any letter case.
            string taiKhoan = args.Length > 0 ? args[0] : "admin";
            Form frmMain = new Form { Text = "XtraRPT - " + taiKhoan, IsMdiContainer = true, Size = new System.Drawing.Size(1000, 700) };
            Form frmPhieu = new Form { Text = DienGiai, MdiParent = frmMain };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            frmPhieu.Controls.Add(pnlButtons);
            AddButton(pnlButtons, "Xem trước", () => Xtra.PrintPreview(Reports, DienGiai, Module, taiKhoan, frmPhieu));
            AddButton(pnlButtons, "In", () => Xtra.Print(Reports, Module));
            AddButton(pnlButtons, "Chọn máy in", () => Xtra.PrintDia(Reports, Module));
            // These arguments are read when the button is clicked, so the design call gets what
            // Prepare has just left in Xtra, not what it held at startup.
            AddButton(pnlButtons, "Thiết kế", () => XtraDesign.XRptDesign(Reports, DienGiai, Module, taiKhoan, Xtra.HtPara, Xtra.Ds, Xtra.HtFieldList));
            // The child form is shown once the main window loads, inside the message loop that
            // Application.Run starts.
            frmMain.Load += (s, e) => frmPhieu.Show();
            Application.Run(frmMain);
        }

        /// <summary>
        /// Fills Xtra's print state: SetNew comes before the parameters and SetNewFieldList before
        /// the field captions, and a table of three services with decimal amounts 50000, 120000 and
        /// 150000 becomes the data source.
        /// </summary>
        private static void Prepare()
        {
            Xtra.SetNew();
            Xtra.SetPara("BenhNhan", "Nguyễn Văn A");
            Xtra.SetPara("NgayKham", DateTime.Today);
            DataTable dt = new DataTable();
            dt.Columns.Add("DichVu");
            dt.Columns.Add("SoTien", typeof(decimal));
            dt.Rows.Add("Khám bệnh", 50000m);
            dt.Rows.Add("Xét nghiệm máu", 120000m);
            dt.Rows.Add("Siêu âm", 150000m);
            Xtra.SetDataSource(dt);
            Xtra.SetNewFieldList();
            Xtra.SetFieldList("DichVu", "Tên dịch vụ");
            Xtra.SetFieldList("SoTien", "Số tiền");
        }

        /// <summary>
        /// Each button runs Prepare before its action, so every click starts from the same
        /// parameters, rows and field list.
        /// </summary>
        private static void AddButton(Control pnl, string text, Action action)
        {
            Button btn = new Button { Text = text, AutoSize = true };
            btn.Click += (s, e) =>
            {
                Prepare();
                action();
            };
            pnl.Controls.Add(btn);
        }
    }
}

/*
 * Covers the Xtra calls that send a report straight to a printer or through the FrmPrintDia
 * printer dialog, with and without default layouts. Layouts are stored first with Store and
 * parameters set with Xtra.SetPara. Dialogs are answered with When or Choose before the call that
 * opens them. Every check reads the printer file through Paper, where each printed copy adds one
 * line per data row. A report name with no stored layout is expected to give the warning Chưa
 * thiết kế trang in.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Xunit;

namespace XtraRPT.Tests
{
    public class PrintTests : Ui
    {
        [Fact]
        public void Print_StoredLayout_PrintsOneLinePerRowWithParameters()
        {
            // The stored layout takes its parameters from SetPara; Tuoi is given as the number 42
            // and prints as 42.
            Store("in_luu_san", Layout("[Parameters.BenhNhan] [Ten] [Parameters.Tuoi]", "BenhNhan", "Tuoi"));
            Xtra.SetPara("BenhNhan", "Nguyễn Văn A");
            Xtra.SetPara("Tuoi", 42);

            Xtra.Print("in_luu_san", Module);
            // A report object passed directly is printed without a lookup by name; it is expected
            // to give one line.
            Xtra.Print(Layout("Trang riêng"));
            string warning = null;
            // Registered only now so that it answers the warning of the third call, whose name has
            // no stored layout.
            When("MessageBox", box => { warning = MessageText(box); Click(box, "OK"); });
            Xtra.Print("in_chua_thiet_ke", Module);

            Assert.Equal(new[] { "Nguyễn Văn A An 42", "Nguyễn Văn A Bình 42", "Trang riêng" }, Paper(DefaultPrinter));
            Assert.Equal("Chưa thiết kế trang in.", warning);
        }

        [Fact]
        public void Print_WithMaVach_PrintsTheCodeInTheMavachBarcodeOnly()
        {
            XtraReport layout = Layout("[Ten]");
            // Only the barcode named mavach should receive the code passed to Print; khac keeps
            // its own text K.
            layout.Bands[BandKind.Detail].Controls.Add(new XRBarCode { Name = "mavach" });
            layout.Bands[BandKind.Detail].Controls.Add(new XRBarCode { Name = "khac", Text = "K" });
            Store("in_ma_vach", layout);

            Xtra.Print("in_ma_vach", Module, "BN0001");
            string warning = null;
            When("MessageBox", box => { warning = MessageText(box); Click(box, "OK"); });
            Xtra.Print("ma_vach_chua_thiet_ke", Module, "BN0002");

            // Label, mavach and khac appear in control order, joined by spaces: An BN0001 K.
            Assert.Equal(new[] { "An BN0001 K", "Bình BN0001 K" }, Paper(DefaultPrinter));
            Assert.Equal("Chưa thiết kế trang in.", warning);
        }

        [Fact]
        public void Print_ToNamedPrinter_PrintsNCopiesThere()
        {
            Store("in_may_khac", Layout("[Ten]"));

            // Three copies: the whole document repeats three times, An then Bình each time.
            Xtra.Print("in_may_khac", Module, OtherPrinter, 3);
            Xtra.Print(Layout("Riêng"), OtherPrinter, 2);

            Assert.Equal(new[] { "An", "Bình", "An", "Bình", "An", "Bình", "Riêng", "Riêng" }, Paper(OtherPrinter));
            // When a printer is named, nothing goes to the default printer.
            Assert.Empty(Paper(DefaultPrinter));
        }

        [Fact]
        public void PrintDia_ListsPrintersSorted_RemembersTheDefault_AndPrintsThere()
        {
            Store("in_chon_may", Layout("[Ten]"));
            string[] listed = null;
            When("FrmPrintDia", f =>
            {
                // Expected in the same sorted order as Ui.Printers.
                listed = Find<ComboBox>(f, "cboMayIn").Items.Cast<string>().ToArray();
                Find<ComboBox>(f, "cboMayIn").SelectedItem = OtherPrinter;
                Find<NumericUpDown>(f, "numTrangIn").Value = 2;
                // Mặc định remembers the printer and copies, which the second dialog is expected
                // to show preselected.
                Click(f, "Mặc định");
                Click(f, "Đồng ý");
            });
            Xtra.PrintDia("in_chon_may", Module);

            string chosen = null;
            decimal copies = 0;
            When("FrmPrintDia", f =>
            {
                chosen = Find<ComboBox>(f, "cboMayIn").Text;
                copies = Find<NumericUpDown>(f, "numTrangIn").Value;
                Click(f, "Đồng ý");
            });
            // This overload takes a report object; the dialog keeps the remembered printer with
            // two copies.
            Xtra.PrintDia(Layout("Lần hai"));

            Assert.Equal(Printers, listed);
            Assert.Equal(OtherPrinter, chosen);
            Assert.Equal(2, copies);
            Assert.Equal(new[] { "An", "Bình", "An", "Bình", "Lần hai", "Lần hai" }, Paper(OtherPrinter));
        }

        [Fact]
        public void PrintDia_MissingDefaultPrinterTakesTheFirstWithOneCopy_AndBoQuaPrintsNothing()
        {
            // The remembered printer is not installed and the copies are 5. The dialog must fall
            // back to the first listed printer and one copy.
            SettingApp.AddUpdateAppSettings("defaultchoosenprinter", "KhongCoMayNay");
            SettingApp.AddUpdateAppSettings("defaultchoosenncopies", "5");
            string chosen = null;
            decimal copies = 0;
            When("FrmPrintDia", f =>
            {
                chosen = Find<ComboBox>(f, "cboMayIn").Text;
                copies = Find<NumericUpDown>(f, "numTrangIn").Value;
                Click(f, "Bỏ qua");
            });

            Xtra.PrintDia("in_bo_qua", Module);

            Assert.Equal(Printers[0], chosen);
            Assert.Equal(1, copies);
            // Bỏ qua must print nothing: the printers folder, deleted by the Ui constructor, is
            // never created again.
            Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), "printers")));
        }

        [Fact]
        public void PrintWithDefault_UserPrints_AdminIsAskedAndDesignsTheDefaultInstead()
        {
            Store("in_co_mau", Layout("[Ten]"));
            XtraReport mau = Layout("Mẫu");

            // For the thungan user the stored layout wins over the default mau in every overload
            // below.
            Xtra.PrintWithDefault("in_co_mau", "Có mẫu", "thungan", Module, mau);
            Xtra.PrintWithDefault("in_co_mau", "Có mẫu", "thungan", Module, mau, "Mẫu 1", Layout("Mẫu 2"), "Mẫu 2");
            // Two copies to the other printer, then one more copy: six lines there. The first two
            // calls give four lines on the default printer.
            Xtra.PrintWithDefault("in_co_mau", "Có mẫu", "thungan", Module, mau, 2, OtherPrinter);
            Xtra.PrintWithDefault("in_co_mau", "Có mẫu", "thungan", Module, mau, 1, OtherPrinter, null);

            string question = null;
            string[] toolbar = null;
            When("MessageBox", box => { question = MessageText(box); Click(box, "Yes"); });
            When("XRDesignForm", f => { toolbar = Toolbar(f); f.Close(); });
            // For admin a question comes first. Yes opens the designer with the Trang in mặc định
            // button, and this call adds nothing to either printer.
            Xtra.PrintWithDefault("in_co_mau", "Có mẫu", "admin", Module, mau);

            Assert.Equal(new[] { "An", "Bình", "An", "Bình" }, Paper(DefaultPrinter));
            Assert.Equal(new[] { "An", "Bình", "An", "Bình", "An", "Bình" }, Paper(OtherPrinter));
            Assert.Equal("Anh/Chị có muốn thiết kế lại trang in.?", question);
            Assert.Contains("Trang in mặc định", toolbar);
        }

        [Fact]
        public void PrintDiaWithDefault_PrintsToTheChosenPrinter_TwoDefaultsGoThroughLoadReport()
        {
            Store("in_chon_mau", Layout("[Ten] [Parameters.BenhNhan]", "BenhNhan"));
            Xtra.SetPara("BenhNhan", "C");
            Choose(OtherPrinter, 1);
            // The stored layout with BenhNhan set to C prints one copy to the chosen printer: An
            // C, Bình C.
            Xtra.PrintDiaWithDefault("in_chon_mau", "Chọn mẫu", "thungan", Module, Layout("Mẫu"));

            Choose(OtherPrinter, 1);
            // Nothing is stored under this name, so for thungan the first default, Mẫu 1, is
            // printed.
            Xtra.PrintDiaWithDefault("in_chua_co_mau", "Chưa có", "thungan", PELBETOR.Common.Module.MODULE_XETNGHIEM,
                Layout("Mẫu 1 [Ten]"), "Mẫu 1", Layout("Mẫu 2 [Ten]"), "Mẫu 2");

            string[] toolbar = null;
            When("MessageBox", box => Click(box, "Yes"));
            // Admin designs instead. Both defaults appear on the toolbar, Mẫu 2 is opened and
            // saved, and it then prints in two copies.
            When("XRDesignForm", f => { toolbar = Toolbar(f); Click(f, "Mẫu 2"); Click(f, "Save"); f.Close(); });
            Choose(OtherPrinter, 2);
            Xtra.PrintDiaWithDefault("in_hai_mau", "Hai mẫu", "admin", PELBETOR.Common.Module.MODULE_XETNGHIEM,
                Layout("Mẫu 1 [Ten]"), "Mẫu 1", Layout("Mẫu 2 [Ten]"), "Mẫu 2");

            Assert.Equal(new[] { "An C", "Bình C", "Mẫu 1 An", "Mẫu 1 Bình", "Mẫu 2 An", "Mẫu 2 Bình", "Mẫu 2 An", "Mẫu 2 Bình" },
                Paper(OtherPrinter));
            Assert.Contains("Mẫu 1", toolbar);
            Assert.Contains("Mẫu 2", toolbar);
        }

        [Fact]
        public void SetParaRpt_NumbersAndDatesKeepTheirType_TheRestBecomesText()
        {
            XtraReport report = Layout("", "SoTien", "Ngay", "CoBHYT", "Rong", "KhongDat");
            DateTime ngay = new DateTime(2026, 12, 18);
            Xtra.SetPara("SoTien", 1m);
            // Set twice: only the later value, 1250.5, is kept.
            Xtra.SetPara("SoTien", 1250.5m);
            Xtra.SetPara("Ngay", ngay);
            // A bool does not keep its type: it becomes the text True.
            Xtra.SetPara("CoBHYT", true);
            // null becomes an empty string, while KhongDat, never set, stays null.
            Xtra.SetPara("Rong", null);

            Xtra.SetParaRpt(ref report);

            Assert.Equal(typeof(decimal), report.Parameters[0].Type);
            Assert.Equal(1250.5m, report.Parameters[0].Value);
            Assert.Equal(typeof(DateTime), report.Parameters[1].Type);
            Assert.Equal(ngay, report.Parameters[1].Value);
            Assert.Equal(typeof(string), report.Parameters[2].Type);
            Assert.Equal("True", report.Parameters[2].Value);
            Assert.Equal("", report.Parameters[3].Value);
            Assert.Null(report.Parameters[4].Value);
        }
    }
}

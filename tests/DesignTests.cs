/*
 * Drives the report designer through XtraDesign.XRptDesign and answers its forms with timers set
 * up by When before each call, since the designer opens modally. Each test edits the active tab's
 * layout text as XML, then saves or closes. It then checks the rows in current.xtrareports and
 * current.nhatky and what Xtra.Print writes to the printer file. The data rows An and Bình come
 * from the Ui constructor, so every printed layout gives one line per row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Xunit;

namespace XtraRPT.Tests
{
    public class DesignTests : Ui
    {
        /// <summary>
        /// Counts the stored layouts under one report name; however many times a report is saved,
        /// this should stay 1.
        /// </summary>
        private const string Count = "SELECT count(*) FROM current.xtrareports WHERE reports = @name";

        [Fact]
        public void XRptDesign_OpensWithParameters_SaveStoresTheLayout_AndTheNextPrintUsesIt()
        {
            string opened = null;
            When("XRDesignForm", f =>
            {
                // Reads the layout the designer opened with before replacing it, so that the check
                // below can see that the BenhNhan key of the Hashtable became a report parameter.
                opened = LayoutBox(f).Text;
                LayoutBox(f).Text = LayoutText(Layout("[Parameters.BenhNhan]: [Ten]", "BenhNhan"));
                Click(f, "Save");
                f.Close();
            });
            XtraDesign.XRptDesign("thiet_ke_moi", "Phiếu thiết kế mới", Module, "admin", new Hashtable { { "BenhNhan", "A" } }, Xtra.Ds, null);

            // Set after designing so that the print shows the value current at print time. That is
            // B, not the A passed to the designer, giving B: An and B: Bình.
            Xtra.SetPara("BenhNhan", "B");
            Xtra.Print("thiet_ke_moi", Module);

            Assert.Contains("Name=\"BenhNhan\"", opened);
            Assert.Equal("1", Sql(Count, "thiet_ke_moi"));
            // Expects one log entry for the admin account, carrying the report title rather than
            // its name.
            Assert.Equal("1", Sql("SELECT count(*) FROM current.nhatky WHERE noidung = @name AND module = '3' AND taikhoan = 'admin'",
                "Phiếu thiết kế mới"));
            Assert.Equal(new[] { "B: An", "B: Bình" }, Paper(DefaultPrinter));
        }

        [Fact]
        public void SaveAgain_UpdatesTheSameRow_AndUnlinksTheOldLayout()
        {
            Store("luu_hai_lan", Layout("Một"));
            // noid is checked against pg_largeobject_metadata below; after the second save no
            // large object with this oid may remain.
            string oldOID = Sql("SELECT noid FROM current.xtrareports WHERE reports = @name", "luu_hai_lan");

            Store("luu_hai_lan", Layout("Hai"));
            Xtra.Print("luu_hai_lan", Module);

            Assert.Equal("1", Sql(Count, "luu_hai_lan"));
            Assert.Equal("0", Sql("SELECT count(*) FROM pg_largeobject_metadata WHERE oid = @name", int.Parse(oldOID)));
            // Each save writes its own log entry, so two saves give 2 while the layout row stays
            // one.
            Assert.Equal("2", Sql("SELECT count(*) FROM current.nhatky WHERE noidung = @name", "luu_hai_lan"));
            // There are two data rows, so the second layout Hai prints twice.
            Assert.Equal(new[] { "Hai", "Hai" }, Paper(DefaultPrinter));
        }

        [Fact]
        public void Closing_WithChangesAsksAndSavesOnYes_AfterSavingAsksNothing()
        {
            string question = null;
            When("XRDesignForm", f =>
            {
                LayoutBox(f).Text = LayoutText(Layout("Đã sửa"));
                // Registered inside the designer's answer so that its timer starts only after the
                // edit. Closing with unsaved changes must raise this question, and Yes must save.
                When("MessageBox", box => { question = MessageText(box); Click(box, "Yes"); });
                f.Close();
            });
            XtraDesign.XRptDesign("dong_co_sua", "dong_co_sua", Module, "admin", new Hashtable(), null, null);
            Assert.Equal("Anh/Chị đồng ý lưu?", question);
            Assert.Equal("1", Sql(Count, "dong_co_sua"));

            bool asked = false;
            // Any question box would set asked; the timer is kept so that it can be stopped once
            // the designer call returns, so only boxes shown during that call count.
            Timer noQuestion = When("MessageBox", box => { asked = true; Click(box, "No"); });
            When("XRDesignForm", f =>
            {
                LayoutBox(f).Text = LayoutText(Layout("Sửa lần hai"));
                Click(f, "Save");
                f.Close();
            });
            XtraDesign.XRptDesign("dong_co_sua", "dong_co_sua", Module, "admin", new Hashtable(), null, null);
            noQuestion.Stop();
            Xtra.Print("dong_co_sua", Module);

            Assert.False(asked);
            Assert.Equal(new[] { "Sửa lần hai", "Sửa lần hai" }, Paper(DefaultPrinter));
        }

        [Fact]
        public void XRptDesign_EachOverloadShowsItsDefaultButtons()
        {
            var shown = new List<string[]>();
            Hashtable none = new Hashtable();
            XtraReport a = Layout("A"), b = Layout("B"), c = Layout("C");
            // Queues one answer per designer opening below; each records the visible toolbar
            // captions in call order and then closes the designer.
            for (int i = 0; i < 4; i++) When("XRDesignForm", f => { shown.Add(Toolbar(f)); f.Close(); });

            XtraDesign.XRptDesign("nut_mau", "nut_mau", Module, "admin", none, null, none);
            XtraDesign.XRptDesign("nut_mau", "nut_mau", Module, "admin", none, null, none, a, "Mẫu A");
            XtraDesign.XRptDesign("nut_mau", "nut_mau", Module, "admin", none, null, none, a, "Mẫu A", b, "Mẫu B");
            XtraDesign.XRptDesign("nut_mau", "nut_mau", Module, "admin", none, null, none, a, "Mẫu A", b, "Mẫu B", c, "Mẫu C");

            // These buttons show whatever the overload. Each default report adds one button named
            // by its caption, in argument order.
            string[] always = { "Save", "Save As", "Field List Categories", "Load from file" };
            Assert.Equal(always, shown[0]);
            Assert.Equal(always.Concat(new[] { "Mẫu A" }), shown[1]);
            Assert.Equal(always.Concat(new[] { "Mẫu A", "Mẫu B" }), shown[2]);
            Assert.Equal(always.Concat(new[] { "Mẫu A", "Mẫu B", "Mẫu C" }), shown[3]);
        }

        [Fact]
        public void FieldListCategories_ShowsEachNameAndDescription_AndItsFilterKeepsMatchingRows()
        {
            XtraDesign.SetNewFieldList();
            XtraDesign.SetFieldList("Ten", "Tên");
            // Same key twice: only the later description, Họ tên, is expected in the list.
            XtraDesign.SetFieldList("Ten", "Họ tên");
            XtraDesign.SetFieldList("Tuoi", "Tuổi bệnh nhân");
            string[][] rows = null, filtered = null;
            When("FrmFieldList", f =>
            {
                Control grid = Find<Control>(f, "dgFieldList");
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                rows = Cells(view);
                // Typing in the grid's filter box: only Tuổi bệnh nhân contains bệnh, so one row
                // should remain.
                grid.Controls.OfType<TextBox>().Single().Text = "bệnh";
                filtered = Cells(view);
                Click(f, "Thoát");
            });
            // The designer's Field List Categories button opens FrmFieldList, which the answer
            // registered above handles.
            When("XRDesignForm", f => { Click(f, "Field List Categories"); f.Close(); });

            XtraDesign.XRptDesign("ds_truong", "ds_truong", Module, "admin", new Hashtable(), null, XtraDesign.HtFieldList);

            // Sorted because the test does not fix the grid's row order.
            Assert.Equal(new[] { "Ten|Họ tên", "Tuoi|Tuổi bệnh nhân" }, rows.Select(r => string.Join("|", r)).OrderBy(r => r));
            Assert.Equal(new[] { "Tuoi|Tuổi bệnh nhân" }, filtered.Select(r => string.Join("|", r)));
        }

        private static string[][] Cells(DataGridView view)
        {
            // Adding an empty string turns each cell value, null included, into a string.
            return view.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value + "").ToArray()).ToArray();
        }

        [Fact]
        public void LoadFromFile_WrongPasswordWarnsAndOpensNothing()
        {
            string warning = null, before = null, after = null;
            When("FrmOpenRpt", f =>
            {
                TextBox password = Find<TextBox>(f, "textBox1");
                password.Text = "sai";
                // OnKeyDown is protected, so it is called by reflection to act as pressing Enter
                // in the password box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(password, new object[] { new KeyEventArgs(Keys.Return) });
            });
            When("MessageBox", box => { warning = MessageText(box); Click(box, "OK"); });
            When("XRDesignForm", f =>
            {
                before = LayoutBox(f).Text;
                Click(f, "Load from file");
                after = LayoutBox(f).Text;
                f.Close();
            });

            XtraDesign.XRptDesign("mo_tep", "mo_tep", Module, "admin", new Hashtable { { "X", 1 } }, null, null);

           
            Assert.Equal("Sai mật khẩu.", warning);
            // A wrong password must leave the layout text as it was before Load from file.
            Assert.Equal(before, after);
        }

        [Fact]
        public void DefaultButton_OpensTheDefaultInATab_AndSaveStoresTheActiveTabUnderTheReportName()
        {
            string opened = null;
            When("XRDesignForm", f =>
            {
                // Opens the default Mẫu A in a tab that becomes the active one. Save then stores
                // it under mo_mau, and the print inside this answer gives Mẫu An and Mẫu Bình.
                Click(f, "Mẫu A");
                opened = LayoutBox(f).Text;
                Click(f, "Save");
                Xtra.Print("mo_mau", Module);
                // Goes back to the first tab and saves its edited text under the same name, so the
                // print after closing gives Sửa An and Sửa Bình.
                Find<TabControl>(f, "Tabs").SelectedIndex = 0;
                LayoutBox(f).Text = LayoutText(Layout("Sửa [Ten]"));
                Click(f, "Save");
                f.Close();
            });

            XtraDesign.XRptDesign("mo_mau", "mo_mau", Module, "admin", new Hashtable(), Xtra.Ds, null, Layout("Mẫu [Ten]"), "Mẫu A");
            Xtra.Print("mo_mau", Module);

            Assert.Contains("Mẫu [Ten]", opened);
            Assert.Equal(new[] { "Mẫu An", "Mẫu Bình", "Sửa An", "Sửa Bình" }, Paper(DefaultPrinter));
        }
    }
}

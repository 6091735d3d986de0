/*
 * Checks the print preview forms that Xtra opens: where they appear, which report they show and
 * what their toolbar offers to each user. Each test gets an MDI parent with one shown child,
 * caller, which is passed to Xtra as the calling window. The non-modal preview is expected among
 * the parent's MDI children. The dialog form is expected to be modal and owned by that parent.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using XtraRPT.Forms;
using Xunit;

namespace XtraRPT.Tests
{
    public class PreviewTests : Ui
    {
        /// <summary>
        /// Closed in Dispose; closing an MDI parent also closes its children, previews included.
        /// </summary>
        private readonly Form parent = new Form { IsMdiContainer = true };
        private readonly Form caller = new Form { Text = "Phiếu khám" };

        public PreviewTests()
        {
            caller.MdiParent = parent;
            parent.Show();
            caller.Show();
        }

        public override void Dispose()
        {
            parent.Close();
            base.Dispose();
        }

        private static DocumentViewer Viewer(Form preview)
        {
            return Find<DocumentViewer>(preview, "docViewer");
        }

        private FrmPrintPreview Preview()
        {
            // Single: exactly one preview must be open when this is called.
            return parent.MdiChildren.OfType<FrmPrintPreview>().Single();
        }

        [Fact]
        public void Prepared_ParametersDataSetAndComponentStorage_ReachThePreviewedReport()
        {
            XtraReport layout = Layout("[Parameters.BenhNhan] [Ten]", "BenhNhan");
            layout.Bands[BandKind.Detail].Controls.Add(new XRBarCode { Name = "mavach" });
            Store("chuan_bi", layout);
            // Values set before SetNew must not reach the preview: neither Cũ nor the cu storage
            // entry is expected.
            Xtra.SetPara("BenhNhan", "Cũ");
            Xtra.AddComponentStorageDataSource("cu", new object());
            Xtra.SetNew();
            Xtra.SetPara("BenhNhan", "A");
            // A DataSet holding the Cúc and Đào table replaces the An and Bình rows that the Ui
            // constructor set.
            DataSetOf(Rows("Cúc", "Đào"));
            Xtra.AddComponentStorageDataSource("dsThuoc", new[] { "x" });

            // The last argument fills the mavach barcode, hence BN0002 at the end of each line.
            Xtra.PrintPreview("chuan_bi", "Chuẩn bị", Module, "thungan", caller, "BN0002");

            XtraReport shown = (XtraReport)Viewer(Preview()).DocumentSource;
            Assert.Equal(new[] { "A Cúc BN0002", "A Đào BN0002" }, Viewer(Preview()).Lines);
            Assert.Equal(new[] { "dsThuoc" }, shown.ComponentStorage.Cast<ObjectDataSource>().Select(o => o.Name));
            // For the thungan user the Thiết kế item must be hidden.
            Assert.False(Item(Preview(), "Thiết kế").Available);
        }

        private static void DataSetOf(System.Data.DataTable table)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(table);
            Xtra.SetDataSource(ds);
        }

        [Fact]
        public void PrintPreview_IsAnMdiChild_ItsPrintButtonPrints_AndAdminDesignShowsTheSavedLayout()
        {
            Store("xem_truoc", Layout("[Parameters.BenhNhan] [Ten]", "BenhNhan"));
            Xtra.SetPara("BenhNhan", "A");

            Xtra.PrintPreview("xem_truoc", "Xem trước", Module, "admin", caller);
            FrmPrintPreview preview = Preview();
            // The In button opens the printer dialog, answered here with the other printer and one
            // copy.
            Choose(OtherPrinter, 1);
            Click(preview, "In");
            When("XRDesignForm", f =>
            {
                LayoutBox(f).Text = LayoutText(Layout("Mới [Parameters.BenhNhan] [Ten]", "BenhNhan"));
                Click(f, "Save");
                f.Close();
            });
            Click(preview, "Thiết kế");

            // The preview's caption is built from the caller form's text.
            Assert.Equal("Trang in: Phiếu khám", preview.Text);
            Assert.Equal(new[] { "A An", "A Bình" }, Paper(OtherPrinter));
            // After saving in the designer, the same preview shows the new layout.
            Assert.Equal(new[] { "Mới A An", "Mới A Bình" }, Viewer(preview).Lines);
        }

        [Fact]
        public void PrintPreviewWithDefault_WarnsWithoutALayout_DesignOffersTheDefault_AndTheDialogFormIsModalOverTheCallersWindow()
        {
            string warning = null;
            When("MessageBox", box => { warning = MessageText(box); Click(box, "OK"); });
            // Nothing is stored under xem_mau, so a warning comes first and the preview still
            // opens.
            Xtra.PrintPreviewWithDefault("xem_mau", "Xem mẫu", Module, "admin", caller, Layout("Mẫu [Ten]"));
            FrmPrintPreview preview = Preview();
            string[] toolbar = null;
            When("XRDesignForm", f => { toolbar = Toolbar(f); Click(f, "Trang in mặc định"); Click(f, "Save"); f.Close(); });
            Click(preview, "Thiết kế");
            string[] designed = Viewer(preview).Lines;
            preview.Close();

            Store("xem_hop_thoai", Layout("Hộp thoại [Ten]"));
            Form owner = null;
            bool modal = false;
            string[] lines = null;
            When("FrmPrintPreview", f => { owner = f.Owner; modal = f.Modal; lines = Viewer(f).Lines; f.Close(); });
            // A layout is stored under this name, so the default Mẫu is not used and the stored
            // one is shown.
            Xtra.PrintPreviewDialogWithDefault("xem_hop_thoai", "Hộp thoại", Module, "thungan", caller, Layout("Mẫu"));

            Assert.Equal("Chưa thiết kế trang in.", warning);
            Assert.IsType<FrmPrintPreviewWithDefault>(preview);
            Assert.Contains("Trang in mặc định", toolbar);
            Assert.Equal(new[] { "Mẫu An", "Mẫu Bình" }, designed);
            // The owner must be the MDI parent, not the caller child itself.
            Assert.Same(parent, owner);
            Assert.True(modal);
            Assert.Equal(new[] { "Hộp thoại An", "Hộp thoại Bình" }, lines);
        }
    }
}

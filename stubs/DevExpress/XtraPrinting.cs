// Stand-in for the commercial DevExpress printing system and document viewer: the viewer shows the
// lines that the report renders.
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem
    {
        /// <summary>
        /// Both flags are only stored here; in DevExpress they decide whether the print status
        /// dialog and the margins warning appear.
        /// </summary>
        public bool ShowPrintStatusDialog { get; set; }
        public bool ShowMarginsWarning { get; set; }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class DocumentViewer : TextBox
    {
        private object documentSource;

        public DocumentViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public object DocumentSource
        {
            get { return documentSource; }
            set
            {
                documentSource = value;
                XtraReport report = value as XtraReport;
                if (report != null && report.Document == null) report.CreateDocument();
                Text = report == null ? "" : string.Join(Environment.NewLine, report.Document);
            }
        }
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectDataSource
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}

// Stand-in for the commercial DevExpress report designer: each opened report gets a tab whose design
// panel shows its layout XML in a text box; Save, Save As and closing go as commands to the handlers
// of that panel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { NewReport, NewReportWizard, OpenFile, SaveFile, SaveFileAs, SaveAll, Closing }

    public enum ReportState { None, Changed, Saved }

    public enum CommandVisibility { None, All }

    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }

    public class DesignerLoadedEventArgs : EventArgs { }

    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    public class XRDesignPanel : Panel
    {
        private readonly TextBox layout = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        internal readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        private bool loading;

        public XRDesignPanel()
        {
            Controls.Add(layout);
            layout.TextChanged += Layout_TextChanged;
        }

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; set; }

        public void AddCommandHandler(ICommandHandler handler)
        {
            handlers.Insert(0, handler);
        }

        internal void Open(XtraReport report)
        {
            MemoryStream stream = new MemoryStream();
            report.SaveLayoutToXml(stream);
            stream.Position = 0;
            Report = report;
            ReportState = ReportState.None;
            loading = true;
            layout.Text = new StreamReader(stream).ReadToEnd();
            loading = false;
        }

        /// <summary>
        /// Each edit that parses puts a new report object in Report, with the old one's DataSource
        /// carried over; unlike the DevExpress designer, which edits the opened report itself, the
        /// object given to OpenReport never sees the changes. Any text change, parsed or not, marks
        /// the state Changed.
        /// </summary>
        private void Layout_TextChanged(object sender, EventArgs e)
        {
            if (loading) return;
            ReportState = ReportState.Changed;
            try
            {
                XtraReport report = XtraReport.FromStream(new MemoryStream(Encoding.UTF8.GetBytes(layout.Text)), true);
                report.DataSource = Report.DataSource;
                Report = report;
            }
            catch (Exception)
            {
                // An unfinished edit keeps the last layout that parsed.
            }
        }

        public void CloseReport()
        {
            Report = null;
        }
    }

    public class XRDesignMdiController
    {
        private readonly TabControl tabs;
        private readonly ToolStripItem save;
        private readonly ToolStripItem saveAs;

        internal XRDesignMdiController(TabControl tabs, ToolStripItem save, ToolStripItem saveAs)
        {
            this.tabs = tabs;
            this.save = save;
            this.saveAs = saveAs;
        }

        public event DesignerLoadedEventHandler DesignPanelLoaded;

        public XRDesignPanel ActiveDesignPanel
        {
            get
            {
                XRDesignPanel panel = tabs.SelectedTab == null ? null : (XRDesignPanel)tabs.SelectedTab.Controls[0];
                return panel == null || panel.Report == null ? null : panel;
            }
        }

        public void SetCommandVisibility(ReportCommand command, CommandVisibility visibility)
        {
            if (command == ReportCommand.SaveFile) save.Available = visibility != CommandVisibility.None;
            if (command == ReportCommand.SaveFileAs) saveAs.Available = visibility != CommandVisibility.None;
        }

        public void OpenReport(XtraReport report)
        {
            XRDesignPanel panel = new XRDesignPanel { Dock = DockStyle.Fill };
            TabPage page = new TabPage("Report " + (tabs.TabCount + 1));
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
            tabs.SelectedTab = page;
            panel.Open(report);
            DesignPanelLoaded?.Invoke(panel, new DesignerLoadedEventArgs());
        }

        public void OpenReport()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Report (*.repx)|*.repx" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                using (Stream stream = dialog.OpenFile()) OpenReport(XtraReport.FromStream(stream, true));
            }
        }

        internal void Execute(ReportCommand command)
        {
            XRDesignPanel panel = ActiveDesignPanel;
            if (panel == null) return;
            foreach (ICommandHandler handler in panel.handlers.ToArray())
            {
                bool useNextHandler = true;
                if (handler.CanHandleCommand(command, ref useNextHandler)) handler.HandleCommand(command, new object[0]);
                if (!useNextHandler) return;
            }
            if (command != ReportCommand.SaveFileAs) return;
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Report (*.repx)|*.repx" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                using (Stream stream = dialog.OpenFile()) panel.Report.SaveLayoutToXml(stream);
            }
        }
    }

    public class XRDesignForm : Form
    {
        private readonly ToolStrip toolbar = new ToolStrip { Name = "Toolbar" };
        private readonly TabControl tabs = new TabControl { Name = "Tabs", Dock = DockStyle.Fill };

        public XRDesignForm()
        {
            ToolStripButton save = new ToolStripButton("Save");
            ToolStripButton saveAs = new ToolStripButton("Save As");
            DesignMdiController = new XRDesignMdiController(tabs, save, saveAs);
            save.Click += (s, e) => DesignMdiController.Execute(ReportCommand.SaveFile);
            saveAs.Click += (s, e) => DesignMdiController.Execute(ReportCommand.SaveFileAs);
            toolbar.Items.AddRange(new ToolStripItem[] { save, saveAs });
            DesignBarManager.Bars["Toolbar"] = new Bar(toolbar);
            Controls.Add(tabs);
            Controls.Add(toolbar);
        }

        public BarManager DesignBarManager { get; } = new BarManager();
        public XRDesignMdiController DesignMdiController { get; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (TabPage page in tabs.TabPages)
            {
                tabs.SelectedTab = page;
                DesignMdiController.Execute(ReportCommand.Closing);
            }
            base.OnFormClosing(e);
        }
    }
}

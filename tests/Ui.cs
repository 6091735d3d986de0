using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev.ClsXtraRPT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XtraRPT.Tests
{
    /// <summary>
    /// Shared by all tests: a clean start, stored layouts, the printer files, and the answers that a
    /// test gives to the modal forms that the library opens.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        protected const string Module = "MODULE_XETNGHIEM";
        protected static readonly string DefaultPrinter = new PrinterSettings().PrinterName;
        protected static readonly string[] Printers = PrinterSettings.InstalledPrinters.Cast<string>().OrderBy(p => p).ToArray();
        protected static readonly string OtherPrinter = Printers.First(p => p != DefaultPrinter);
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "printers");
        private readonly List<Timer> timers = new List<Timer>();
        private readonly List<string> errors = new List<string>();

        protected Ui()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            CmdPgSQL.ExecuteSQL("TRUNCATE current.xtrareports, current.nhatky", null);
            Xtra.SetNew();
            Xtra.SetDataSource(Rows("An", "Bình"));
        }

        public virtual void Dispose()
        {
            timers.ForEach(t => t.Stop());
            Assert.Empty(errors);
        }

        protected static DataTable Rows(params string[] names)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Ten");
            foreach (string name in names) dt.Rows.Add(name);
            return dt;
        }

        /// <summary>
        /// A layout of one Detail label with that text, and these (text) parameters.
        /// </summary>
        protected static XtraReport Layout(string text, params string[] parameters)
        {
            XtraReport report = new XtraReport();
            foreach (string name in parameters) report.Parameters.Add(new Parameter { Name = name });
            report.Bands[BandKind.Detail].Controls.Add(new XRLabel { Name = "lbl", Text = text });
            return report;
        }

        protected static string LayoutText(XtraReport report)
        {
            MemoryStream stream = new MemoryStream();
            report.SaveLayoutToXml(stream);
            stream.Position = 0;
            return new StreamReader(stream).ReadToEnd();
        }

        /// <summary>
        /// Stores the layout as the designer's Save does.
        /// </summary>
        protected static void Store(string name, XtraReport report)
        {
            XtraDesignV2.LuuFILE(name, name, PELBETOR.Common.Module.MODULE_XETNGHIEM, "admin", report);
        }

        protected static string Sql(string sql, object name)
        {
            return CmdPgSQL.GetString(sql, new Hashtable { { "name", name } });
        }

        /// <summary>
        /// What the printer has printed since the test began.
        /// </summary>
        protected static string[] Paper(string printer)
        {
            string file = Path.Combine(Folder, printer + ".txt");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        /// <summary>
        /// Once a form whose type name holds typeName shows, answers it. Past 30 s it closes the
        /// modal forms instead, so that a test fails rather than hangs.
        /// </summary>
        protected Timer When(string typeName, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains(typeName));
                if (form == null && ++ticks < 300) return;
                timer.Stop();
                try
                {
                    if (form == null) throw new Exception(typeName + " did not open");
                    answer(form);
                }
                catch (Exception ex)
                {
                    errors.Add(ex.ToString());
                    Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                }
            };
            timers.Add(timer);
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Picks the printer and copies in the printer dialog, then clicks the button.
        /// </summary>
        protected void Choose(string printer, int copies, string button = "Đồng ý")
        {
            When("FrmPrintDia", f =>
            {
                Find<ComboBox>(f, "cboMayIn").SelectedItem = printer;
                Find<NumericUpDown>(f, "numTrangIn").Value = copies;
                Click(f, button);
            });
        }

        private static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            return All(root).OfType<T>().Single(c => c.Name == name);
        }

        protected static ToolStripItem Item(Control root, string text)
        {
            return All(root).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == text);
        }

        protected static void Click(Control root, string text)
        {
            ToolStripItem item = Item(root, text);
            if (item != null) item.PerformClick();
            else All(root).OfType<Button>().First(b => b.Text.Trim() == text).PerformClick();
        }

        protected static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>
        /// The layout text box of the designer's active tab.
        /// </summary>
        protected static TextBox LayoutBox(Form designer)
        {
            return ((XRDesignForm)designer).DesignMdiController.ActiveDesignPanel.Controls.OfType<TextBox>().Single();
        }

        /// <summary>
        /// The captions of the designer's toolbar buttons that show.
        /// </summary>
        protected static string[] Toolbar(Form designer)
        {
            return Find<ToolStrip>(designer, "Toolbar").Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
        }
    }
}

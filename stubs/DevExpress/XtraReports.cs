// Stand-in for the commercial DevExpress reporting engine (not served by any registry): a report
// keeps its parameters and Detail controls, stores them as plain XML of its own, and renders one
// line per data row. A printer is a file: <temp folder>/printers/<name>.txt.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum BandKind { Detail }

    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class XRLabel : XRControl { }

    public class XRBarCode : XRControl { }

    public class Band
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public class BandCollection
    {
        private readonly Dictionary<BandKind, Band> bands = new Dictionary<BandKind, Band>();

        /// <summary>
        /// Asking for a band kind the report lacks adds an empty band here and returns it, unlike
        /// DevExpress, where the indexer gives null for a band the report does not have.
        /// </summary>
        public Band this[BandKind kind]
        {
            get
            {
                if (!bands.ContainsKey(kind)) bands[kind] = new Band();
                return bands[kind];
            }
        }
    }

    public class XtraReport
    {
        internal List<string> Document;

        public List<Parameter> Parameters { get; } = new List<Parameter>();
        public BandCollection Bands { get; } = new BandCollection();
        public List<object> ComponentStorage { get; } = new List<object>();
        public object DataSource { get; set; }
        /// <summary>
        /// Only stored in this stub and never read, whereas in DevExpress it decides whether the
        /// preview asks the user for parameter values.
        /// </summary>
        public bool RequestParameters { get; set; } = true;

        public void CreateDocument()
        {
            DataTable table = DataSource as DataTable;
            DataSet set = DataSource as DataSet;
            if (set != null && set.Tables.Count > 0) table = set.Tables[0];
            IEnumerable<DataRow> rows = table != null ? table.Rows.Cast<DataRow>() : new DataRow[] { null };
            Document = rows.Select(row => string.Join(" ", Bands[BandKind.Detail].Controls.Select(c => Render(c.Text, row)))).ToList();
        }

        private string Render(string text, DataRow row)
        {
            return Regex.Replace(text ?? "", @"\[([^\]]+)\]", m =>
            {
                string name = m.Groups[1].Value;
                if (name.StartsWith("Parameters."))
                {
                    Parameter p = Parameters.Find(x => x.Name == name.Substring("Parameters.".Length));
                    return p == null ? "" : Convert.ToString(p.Value);
                }
                return row != null && row.Table.Columns.Contains(name) ? Convert.ToString(row[name]) : "";
            });
        }

        public void SaveLayoutToXml(Stream stream)
        {
            new XElement("XtraReport",
                Parameters.Select(p => new XElement("Parameter", new XAttribute("Name", p.Name ?? ""), new XAttribute("Description", p.Description ?? ""),
                    new XAttribute("Type", p.Type.FullName), p.Value == null ? null : new XAttribute("Value", Convert.ToString(p.Value, CultureInfo.InvariantCulture)))),
                Bands[BandKind.Detail].Controls.Select(c => new XElement("Control", new XAttribute("Kind", c.GetType().Name),
                    new XAttribute("Name", c.Name ?? ""), new XAttribute("Text", c.Text ?? ""))))
                .Save(stream);
        }

        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            XElement root = XElement.Load(stream);
            XtraReport report = new XtraReport();
            foreach (XElement e in root.Elements("Parameter"))
            {
                Type type = Type.GetType((string)e.Attribute("Type") ?? "System.String") ?? typeof(string);
                string value = (string)e.Attribute("Value");
                report.Parameters.Add(new Parameter
                {
                    Name = (string)e.Attribute("Name"),
                    Description = (string)e.Attribute("Description"),
                    Type = type,
                    Value = value == null ? null : Convert.ChangeType(value, type, CultureInfo.InvariantCulture)
                });
            }
            foreach (XElement e in root.Elements("Control"))
            {
                XRControl control = (string)e.Attribute("Kind") == "XRBarCode" ? new XRBarCode() : (XRControl)new XRLabel();
                control.Name = (string)e.Attribute("Name");
                control.Text = (string)e.Attribute("Text");
                report.Bands[BandKind.Detail].Controls.Add(control);
            }
            return report;
        }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();

        public void Print()
        {
            Print(PrinterSettings.PrinterName);
        }

        public void Print(string printerName)
        {
            if (report.Document == null) report.CreateDocument();
            string folder = Path.Combine(Path.GetTempPath(), "printers");
            Directory.CreateDirectory(folder);
            for (int i = 0; i < PrinterSettings.Copies; i++)
            {
                File.AppendAllLines(Path.Combine(folder, printerName + ".txt"), report.Document);
            }
        }
    }
}

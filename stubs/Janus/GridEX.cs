// Stand-in for the commercial Janus grid: a DataGridView whose columns come from the layout's plain
// XML (<Column Key="..." Caption="..."/>), with a filter box above it that keeps the rows
// containing its text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Janus.Windows.GridEX
{
    public enum FilterMode { None, Automatic }

    public enum FilterConditionOperator { Contains }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }

    public class GridEXColumn
    {
        public string Key { get; set; }
        public string Caption { get; set; }
    }

    public class GridEXTable
    {
        public List<GridEXColumn> Columns { get; } = new List<GridEXColumn>();
    }

    public class GridEX : UserControl, ISupportInitialize
    {
        private readonly TextBox filter = new TextBox { Dock = DockStyle.Top, Visible = false };
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false
        };
        private GridEXLayout designTimeLayout;
        private FilterMode filterMode;
        private object dataSource;

        public GridEX()
        {
            Controls.Add(grid);
            Controls.Add(filter);
            filter.TextChanged += (s, e) => ApplyFilter();
        }

        public GridEXTable RootTable { get; } = new GridEXTable();
        /// <summary>
        /// These settings are only stored here and change nothing on screen. In the Janus grid they
        /// set its built-in texts, column sizing, group-by box, record navigator and text drawing.
        /// </summary>
        public string BuiltInTextsData { get; set; }
        public bool ColumnAutoResize { get; set; }
        public FilterConditionOperator DefaultFilterRowComparison { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public bool RecordNavigator { get; set; }
        public bool UseCompatibleTextRendering { get; set; }

        public FilterMode FilterMode
        {
            get { return filterMode; }
            set { filterMode = value; filter.Visible = value == FilterMode.Automatic; }
        }

        public GridEXLayout DesignTimeLayout
        {
            get { return designTimeLayout; }
            set
            {
                designTimeLayout = value;
                RootTable.Columns.Clear();
                grid.Columns.Clear();
                foreach (XElement e in XElement.Parse(value.LayoutString).Elements("Column"))
                {
                    GridEXColumn column = new GridEXColumn { Key = (string)e.Attribute("Key"), Caption = (string)e.Attribute("Caption") };
                    RootTable.Columns.Add(column);
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column.Key, DataPropertyName = column.Key, HeaderText = column.Caption });
                }
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; grid.DataSource = value; ApplyFilter(); }
        }

        private void ApplyFilter()
        {
            DataTable table = dataSource as DataTable;
            if (table == null) return;
            string text = Regex.Replace(filter.Text.Replace("'", "''"), @"[\[\]\*%]", "[$0]");
            table.DefaultView.RowFilter = filter.Text == "" ? ""
                : string.Join(" OR ", RootTable.Columns.Select(c => "[" + c.Key + "] LIKE '%" + text + "%'"));
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

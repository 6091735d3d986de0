/*
 * Lists field names with their descriptions in a grid, one row per hashtable entry. The grid's
 * filter row matches by contains, and its one button closes the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;

using Janus.Windows.EditControls;

namespace XtraRPT.Forms
{
    public partial class FrmFieldList : Form
    {
        public FrmFieldList(Hashtable htFieldList)
        {
            InitializeComponent();

            DataTable dt = new DataTable();
            // The table takes the keys of the grid's first two layout columns, so it binds to
            // those columns.
            dt.Columns.Add(dgFieldList.RootTable.Columns[0].Key);
            dt.Columns.Add(dgFieldList.RootTable.Columns[1].Key);

            if (htFieldList != null && htFieldList.Count > 0)
            {
                foreach (DictionaryEntry field in htFieldList)
                {
                    // Adding an empty string turns a null value into an empty cell.
                    dt.Rows.Add(field.Key + "", field.Value + "");
                }
            }
            dgFieldList.DataSource = dt;

        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose(true);
        }
    }
}

// Stand-in for the commercial DevExpress toolbar manager: each bar item added to a bar is a button
// on that bar's ToolStrip, and a change to the item after that shows on its button.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem
    {
        internal ToolStripButton Button;
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;

        public int Id { get; set; }
        public string Name { get; set; }
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return caption; }
            set { caption = value; Show(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Show(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Show(); }
        }

        internal void Show()
        {
            if (Button == null) return;
            Button.Name = Name;
            Button.Text = caption;
            Button.Enabled = enabled;
            Button.Available = visibility != BarItemVisibility.Never;
        }

        internal void Click()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem { }

    public class Bar
    {
        private readonly ToolStrip toolStrip;

        internal Bar(ToolStrip toolStrip)
        {
            this.toolStrip = toolStrip;
        }

        public void AddItem(BarItem item)
        {
            item.Button = new ToolStripButton();
            item.Button.Click += (s, e) => item.Click();
            item.Show();
            toolStrip.Items.Add(item.Button);
        }
    }

    /// <summary>
    /// Unlike the DevExpress BarManager, this one draws nothing and is tied to no form; Bars holds
    /// only what code puts there, and Items is a plain list that nothing here turns into buttons.
    /// </summary>
    public class BarManager
    {
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Dictionary<string, Bar> Bars { get; } = new Dictionary<string, Bar>();
    }
}

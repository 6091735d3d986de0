// Stand-in for the commercial Janus group box and button: plain WinForms controls that take the
// visual style, the button showing its icon as its image.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.UI
{
    public enum VisualStyle { Office2010 }
}

namespace Janus.Windows.UI.Dock
{
    public enum PanelVisualStyle { Office2010 }
}

namespace Janus.Windows.EditControls
{
    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        public PanelVisualStyle VisualStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class UIButton : Button
    {
        private Icon icon;

        public Icon Icon
        {
            get { return icon; }
            set { icon = value; Image = value?.ToBitmap(); }
        }

        public VisualStyle VisualStyle { get; set; }
    }
}

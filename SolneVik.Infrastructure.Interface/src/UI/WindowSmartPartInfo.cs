using System.Drawing;
using System.Windows.Forms;

namespace SolneVik.Infrastructure.Interface.UI
{
    /// <summary>
    /// Window settings for a view shown in a window workspace, beyond the framework's own.
    /// </summary>
    public class WindowSmartPartInfo : Microsoft.Practices.CompositeUI.WinForms.WindowSmartPartInfo
    {
        public string ViewId { get; set; }

        public FormStartPosition StartPosition { get; set; }

        public FormBorderStyle FormBorderStyle { get; set; }

        public bool TopMost { get; set; }

        public Color BackColor { get; set; }
    }
}

// Stand-in for the Infragistics UltraWinToolTip library: a tooltip manager that shows a text near
// the mouse over a control, on a Windows Forms ToolTip. Written from this project's calls; it is
// not the vendor's code.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            Title = toolTipTitle;
        }

        public string ToolTipText { get; set; }

        internal string Title { get; private set; }
    }

    public class UltraToolTipManager : System.ComponentModel.Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> _infos = new Dictionary<Control, UltraToolTipInfo>();
        private Control _shownOver;

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            _infos[control] = info;
        }

        /// <summary>Shows the control's tooltip text just below the mouse.</summary>
        public void ShowToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (!_infos.TryGetValue(control, out info) || info == null || string.IsNullOrEmpty(info.ToolTipText)) return;
            HideToolTip();
            _toolTip.ToolTipTitle = info.Title ?? string.Empty;
            Point point = control.PointToClient(Cursor.Position);
            _toolTip.Show(info.ToolTipText, control, point.X + 8, point.Y + 20, 5000);
            _shownOver = control;
        }

        public void HideToolTip()
        {
            if (_shownOver == null) return;
            _toolTip.Hide(_shownOver);
            _shownOver = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

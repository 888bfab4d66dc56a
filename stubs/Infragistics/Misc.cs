// Stand-in for the Infragistics Misc library (button, label, group box): WinForms controls that
// take an Appearance. Written from this project's calls; it is not the vendor's code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance _appearance;

        public Appearance Appearance
        {
            get { return _appearance; }
            set { _appearance = value; UltraLabel.Apply(this, value); }
        }
    }

    public class UltraLabel : Label
    {
        private Appearance _appearance;

        public Appearance Appearance
        {
            get { return _appearance; }
            set
            {
                _appearance = value;
                Apply(this, value);
                if (value != null && value.TextHAlignAsString != null)
                {
                    TextAlign = value.TextHAlignAsString == "Right" ? ContentAlignment.MiddleRight
                        : value.TextHAlignAsString == "Center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                }
            }
        }

        /// <summary>
        /// Colors are copied once, when Appearance is set. Later changes to the same Appearance
        /// object do not reach the control in this stub, whereas the library follows them.
        /// </summary>
        internal static void Apply(Control control, Appearance appearance)
        {
            if (appearance == null)
            {
                return;
            }

            if (appearance.BackColorAlpha == Alpha.Transparent)
            {
                control.BackColor = Color.Transparent;
            }
            else if (!appearance.BackColor.IsEmpty)
            {
                control.BackColor = appearance.BackColor;
            }

            if (!appearance.ForeColor.IsEmpty)
            {
                control.ForeColor = appearance.ForeColor;
            }
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

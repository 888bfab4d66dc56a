using System.Windows.Forms;

namespace SolneVik.Infrastructure.Interface.Services
{
    /// <summary>
    /// Shows a help page in the shell's help pane.
    /// </summary>
    public interface IDynamicHelp
    {
        void ShowHelp(Control control, string url);
    }
}

/*
 * Keeps a help address per control in a dictionary. It hooks each control's HelpRequested event
 * once, and on F1 passes that control's address to the dynamic help service.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// A help provider whose F1 shows the control's help address through the dynamic help
    /// service instead of a help file.
    /// </summary>
    public class HelpProviderExtend : HelpProvider
    {
        private readonly IDynamicHelp _dynamicHelp;
        private readonly Dictionary<Control, string> _urls = new Dictionary<Control, string>();

        public HelpProviderExtend(IDynamicHelp dynamicHelp)
        {
            _dynamicHelp = dynamicHelp;
        }

        public override void SetHelpKeyword(Control ctl, string keyword)
        {
            // The handler is attached only the first time a control is seen, so setting its
            // address again does not add another handler.
            if (!_urls.ContainsKey(ctl))
                ctl.HelpRequested += OnHelpRequested;
            // A null or empty address is stored too, and it turns F1 help off for the control in
            // OnHelpRequested.
            _urls[ctl] = keyword;
        }

        public override string GetHelpKeyword(Control ctl)
        {
            string url;
            return _urls.TryGetValue(ctl, out url) ? url : null;
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            string url = GetHelpKeyword((Control)sender);
            // Returning without setting Handled leaves the request to the control's normal help
            // handling.
            if (string.IsNullOrEmpty(url) || _dynamicHelp == null)
                return;
            _dynamicHelp.ShowHelp((Control)sender, url);
            // Marking the request handled stops it from being passed on to parent controls.
            e.Handled = true;
        }
    }
}

/*
 * Replaces the toolbar manager's built-in tooltips with tooltips from its own UltraToolTipManager.
 * When the mouse enters a UI element that belongs to a tool, the built-in tooltips are switched
 * off. The tool's caption is then shown as a tooltip on ContainerToBindToolTip. Leaving a tool's
 * element hides that tooltip. Both constructors create the tooltip manager, and Dispose releases
 * it.
 */
namespace SolneVik.Infrastructure.Layout
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinToolTip;

    public class ExtendedUltraToolbarsManager : UltraToolbarsManager
    {
        #region Properties

        public UltraToolTipManager ToolTipManager { get; private set; }

        /// <summary>
        /// While this is null, entering a tool shows no tooltip. Leaving a tool still calls
        /// HideToolTip.
        /// </summary>
        public Control ContainerToBindToolTip { get; set;}

        #endregion

        #region Constructors and Destructors

        public ExtendedUltraToolbarsManager()
        {
            this.ToolTipManager = new UltraToolTipManager();
        }

        public ExtendedUltraToolbarsManager(IContainer container):
            base(container)
        {
            this.ToolTipManager = new UltraToolTipManager();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ToolTipManager.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region methods
        protected override void OnMouseEnterElement(Infragistics.Win.UIElementEventArgs e)
        {
            base.OnMouseEnterElement(e);

            // Cleared on every entry so the built-in tooltip never appears next to the custom one.
            if (this.ShowToolTips)
            {
                this.ShowToolTips = false;
            }

            var context = e.Element.GetContext(typeof(ToolBase));
            var toolBase = context as ToolBase;
            if (null != toolBase)
            {
                // Every ampersand is removed because ampersands mark mnemonic keys in captions, so
                // "&File" is shown as "File".
                var toolTipInfo = new UltraToolTipInfo(toolBase.CaptionResolved.Replace("&",string.Empty),
                    Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);

                if(null != this.ContainerToBindToolTip)
                {
                    this.ToolTipManager.SetUltraToolTip(this.ContainerToBindToolTip, toolTipInfo);
                    ToolTipManager.ShowToolTip(this.ContainerToBindToolTip);
                }           
            }     
        }

        protected override void OnMouseLeaveElement(Infragistics.Win.UIElementEventArgs e)
        {
            base.OnMouseLeaveElement(e);

            object context = e.Element.GetContext(typeof(ToolBase));
            var toolBase = context as ToolBase;
            if (null != toolBase)
            {
                this.ToolTipManager.HideToolTip();

            }
        }
        #endregion
    }
}

namespace SolneVik.Infrastructure.Layout.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>Strongly typed access to Properties/Resources.resx (written by hand).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SolneVik.Infrastructure.Layout.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Word
        {
            get { return (Bitmap)ResourceManager.GetObject("Word"); }
        }

        internal static Bitmap Excel
        {
            get { return (Bitmap)ResourceManager.GetObject("Excel"); }
        }

        internal static Bitmap Command
        {
            get { return (Bitmap)ResourceManager.GetObject("Command"); }
        }

        internal static Bitmap Comments
        {
            get { return (Bitmap)ResourceManager.GetObject("Comments"); }
        }

        internal static Bitmap News
        {
            get { return (Bitmap)ResourceManager.GetObject("News"); }
        }

        internal static Bitmap Date
        {
            get { return (Bitmap)ResourceManager.GetObject("Date"); }
        }

        internal static Bitmap Help
        {
            get { return (Bitmap)ResourceManager.GetObject("Help"); }
        }

        internal static Bitmap Computer
        {
            get { return (Bitmap)ResourceManager.GetObject("Computer"); }
        }

        internal static Bitmap Repair
        {
            get { return (Bitmap)ResourceManager.GetObject("Repair"); }
        }

        internal static Bitmap IEPIC
        {
            get { return (Bitmap)ResourceManager.GetObject("IEPIC"); }
        }
    }
}

namespace JalleRel.Anavise.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("JalleRel.Anavise.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap page_copy { get { return (Bitmap)ResourceManager.GetObject("page_copy", Culture); } }
        internal static Bitmap cursor { get { return (Bitmap)ResourceManager.GetObject("cursor", Culture); } }
        internal static Bitmap BreakpointHS { get { return (Bitmap)ResourceManager.GetObject("BreakpointHS", Culture); } }
        internal static Bitmap magnifier { get { return (Bitmap)ResourceManager.GetObject("magnifier", Culture); } }
        internal static Bitmap arrow_undo { get { return (Bitmap)ResourceManager.GetObject("arrow_undo", Culture); } }
        internal static Bitmap arrow_refresh { get { return (Bitmap)ResourceManager.GetObject("arrow_refresh", Culture); } }
        internal static Bitmap chart_curve_edit { get { return (Bitmap)ResourceManager.GetObject("chart_curve_edit", Culture); } }
    }
}

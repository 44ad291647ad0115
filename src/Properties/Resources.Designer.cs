namespace VELRORA.Properties
{
    /// <summary>
    /// The pictures of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("VELRORA.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _4_01
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_4_01"); }
        }

        internal static global::System.Drawing.Bitmap _5_01
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_5_01"); }
        }

        internal static global::System.Drawing.Bitmap _6_01
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_6_01"); }
        }

        internal static global::System.Drawing.Bitmap calendar
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("calendar"); }
        }
    }
}

namespace XtraRPT.Properties
{
    /// <summary>
    /// The images of Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("XtraRPT.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap cancel
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cancel"); }
        }

        internal static global::System.Drawing.Bitmap default_printer
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("default_printer"); }
        }

        internal static global::System.Drawing.Bitmap tick_button
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("tick_button"); }
        }
    }
}

namespace AboutBox.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of the about box and the splash screen (Properties/Resources.resx).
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
                    resourceMan = new ResourceManager("AboutBox.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap icon
        {
            get { return (Bitmap)ResourceManager.GetObject("icon"); }
        }

        internal static Bitmap logoaboutbox
        {
            get { return (Bitmap)ResourceManager.GetObject("logoaboutbox"); }
        }

        internal static Bitmap logosplashscreen
        {
            get { return (Bitmap)ResourceManager.GetObject("logosplashscreen"); }
        }
    }
}

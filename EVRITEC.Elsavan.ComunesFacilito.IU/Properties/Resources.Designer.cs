namespace EVRITEC.Elsavan.ComunesFacilito.IU.Properties
{
    /// <summary>
    /// Clase de recursos fuertemente tipada (imágenes que leen los diseñadores).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("EVRITEC.Elsavan.ComunesFacilito.IU.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap SplashScreenLogos
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SplashScreenLogos", Culture))); }
        }
    }
}

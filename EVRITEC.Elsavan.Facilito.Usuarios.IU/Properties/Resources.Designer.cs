namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap WIZARD
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("WIZARD", Culture))); }
        }

        internal static global::System.Drawing.Bitmap MisDatos_icon
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MisDatos_icon", Culture))); }
        }
    }
}

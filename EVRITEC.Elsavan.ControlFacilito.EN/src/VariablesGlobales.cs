namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Reflection;
    
    /// <summary>
    /// Path properties are rebuilt on every read and never cached. The settable members are
    /// process-wide state, null or zero until assigned.
    /// </summary>
    public static class VariablesGlobales
    {
        /// <summary>Variable publica que posee la ruta del archivo donde se gestiona los usarios</summary>
        public static string XpathUsuarios
        {
            // There is no trailing separator, unlike XpathBackups, so callers must add one before
            // a file name such as UsuariosAplicativo.
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Facilito"; }
        }
        /// <summary>Variable publica que almacena la ruta del archvio donde se gestiona los datos del usuario</summary>
        public static string XpathUsuarioLogueado { get; set; }
        public static string XpathFormulariosUsuarioLogueado { get; set; }
        /// <summary>Guarda la descripcion del contribuyente que esta logueado</summary>
        public static string UsuarioLogueado { get; set; }
        /// <summary>Variable pública donde almacena el regimen del individuo o empresa </summary>
        public static long RegimenContribuyente { get; set; }
        /// <summary>Variable pública donde almacena el tipo de contribuyente </summary>
        public static long TipoContribuyente { get; set; }
        /// <summary>Ruta publica donde se almacena de forma temporar los resultados de la app</summary>
        public static string ServerNotas
        {
            // AppSettings returns null when the key is missing from the config file, so callers
            // get null rather than an exception.
            get { return ConfigurationManager.AppSettings["RutaServerNotas"]; }
        }
        /// <summary>lista de los formularios instalados</summary>
        public static System.Collections.Generic.List<Plantilla> FormulariosInstalados { get; set; }
        /// <summary>Variable Pública que posee la ruta del archvio donde se gestiona los datos del usuario</summary>
        public static string XpathPrincipal
        {
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); }
        }
        /// <summary>Variable donde se almacena las imagenes de de la aplicacion</summary>
        public static string XpathImagenes
        {
            // GetCallingAssembly resolves to the assembly whose code reads this property, so a
            // caller loaded from another folder gets a different base path.
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), "Imagenes") + Path.DirectorySeparatorChar; }
        }
        /// <summary>Variable donde se almacena las plantillas pdf encriptadas del aplicativo</summary>
        public static string XpathPlantillas
        {
            get { return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\Plantillas\\"; }
        }
        /// <summary>Variable donde posee la ruta del app.exe</summary>
        public static string XpathRootApp
        {
            // There is no trailing separator here, unlike the subfolder paths that end in a
            // backslash.
            get { return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location); }
        }
        /// <summary>Variable Pública donde se almacena la localización de los backups de los usuarios</summary>
        public static string XpathBackups
        {
            // It ends with a separator, so a file name can be appended directly.
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\BackupsFacilito\\"; }
        }
        /// <summary>Ruta de las paramétricas del aplicativo</summary>
        public static string XpathParametricas
        {
            get { return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\Parametricas\\"; }
        }
        /// <summary>Ruta del menu en la aplicación</summary>
        public static string XpathMenus
        {
            get { return Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), "Menus") + Path.DirectorySeparatorChar; }
        }
        /// <summary>Nombre del archivo del menu gráfico</summary>
        public static string NombeArchivoMenuGrafico
        {
            get { return "menuGrafico.xml"; }
        }
        /// <summary>Nombre del archivo del menu superior</summary>
        public static string NombeArchivoMenuSuperior
        {
            get { return "menuSuperior.xml"; }
        }
        /// <summary>Nombre del archivo del menu superior personalizado</summary>
        public static string NombeArchivoMenuSuperiorPersonalizado
        {
            get { return "menuSuperiorPersonalizado.xml"; }
        }
        /// <summary>Nombre del archivo que contiene la información sobre Paramétricas</summary>
        public static string NombeArchivoParametricas
        {
            get { return "Parametricas.xml"; }
        }
        /// <summary>Nombre del archivo de actualización</summary>
        public static string NombeArchivoActualización
        {
            get { return "ArchivoActualizacion.zip"; }
        }
        /// <summary>Cadena magica que permite la encriptación de los recursos y plantillas del aplicativo</summary>
        public static string CadenaMagica
        {
            get { return "CADENA_MAGICA_PLACEHOLDER"; }
        }
        /// <summary>Ruta de la url del servicio WCF EndPoint</summary>
        public static string RutaServicio
        {
            // The same null-on-missing-key behaviour applies to every AppSettings lookup in this
            // class.
            get { return ConfigurationManager.AppSettings["RutaServer"]; }
        }
        /// <summary>Ruta de la url del servicio WCF EndPoint</summary>
        public static string RutaServicioEnvioDEC
        {
            get { return ConfigurationManager.AppSettings["RutaServerEnvioDEC"]; }
        }
        /// <summary>Ruta del archivo de usuarios autorizados</summary>
        public static string UsuariosAplicativo
        {
            // This is only a file name, so it must be joined to a folder such as XpathUsuarios
            // before it can be opened.
            get { return "USR_Management.evritec"; }
        }
        /// <summary>Ruta de la url del servicio WCF EndPoint para el circuito 8</summary>
        public static string ServerCircuito8
        {
            get { return ConfigurationManager.AppSettings["RutaServerCircuito8"]; }
        }
        /// <summary>Ruta del archivo de ayudas del aplicativo</summary>
        public static string XpathAyudas
        {
            get { return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\Ayudas\\Ayudas.xml"; }
        }
        /// <summary>Version de archivo del aplicativo principal</summary>
        public static string principalAgenteFileVersion { get; set; }
        /// <summary>Version de ensamblado del aplicativo principal</summary>
        public static string principalAgenteAssemblyVersion { get; set; }
        /// <summary>Versión interna del aplicativo</summary>
        public static string VersionInterna
        {
            // It is read from config and is separate from the VersionInterna of each Plantilla.
            get { return ConfigurationManager.AppSettings["VersionInterna"]; }
        }
    }
}

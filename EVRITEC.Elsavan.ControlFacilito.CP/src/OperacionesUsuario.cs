/*
 * Manages taxpayer accounts stored on disk as one folder per identifier, each holding an encrypted
 * XML record and a Formularios subfolder, plus an encrypted list of application users in the root
 * folder. New taxpayers are staged with AdicionarContribuyente in two static lists shared by every
 * instance, optionally updated from a downloaded update file, and then written out by
 * PersistirContribuyente, which empties the lists. Each write also registers or refreshes the
 * account's hash entry through RegistrarUsuarioAplicativo. Other methods list, load and prune
 * account folders, create and date backups of the logged-in user's folder, and call the "Agente"
 * web service. Most methods report failure by returning false or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.EN.Servicio;
using System.IO;
using System.Security.Cryptography;

namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    /// <summary>
    /// Instances hold no taxpayer state of their own; they only own a UtilitariosCP helper, and
    /// every instance reads and writes the same static lists.
    /// </summary>
    public class OperacionesUsuario
    {
        /// <summary>
        /// Pending dependent taxpayers waiting to be written to disk; static, so items added
        /// through one instance are persisted by whichever instance next calls
        /// PersistirContribuyente().
        /// </summary>
        public static List<Dependiente> ListaDependientes;
        /// <summary>
        /// Pending independent taxpayers, keyed in practice by Nit; the update-file loaders can
        /// only update a taxpayer that is still in this list.
        /// </summary>
        public static List<Contribuyente> ListaIndependientes;
        private UtilitariosCP utilitarios;

        /// <summary>
        /// Creates the shared lists only on first construction, so later instances keep the items
        /// already staged instead of replacing them.
        /// </summary>
        public OperacionesUsuario()
        {
            if (ListaDependientes == null)
            {
                ListaDependientes = new List<Dependiente>();
            }
            if (ListaIndependientes == null)
            {
                ListaIndependientes = new List<Contribuyente>();
            }
            utilitarios = new UtilitariosCP();
        }
        /// <summary>
        /// Routes the user into one of the two pending lists by its DescripcionContribuyente text;
        /// any other description adds nothing yet still returns true, and a failed cast is caught
        /// and returns false.
        /// </summary>
        public bool AdicionarContribuyente(Usuario contribuyente)
        {
            try
            {
                switch (contribuyente.DescripcionContribuyente)
                {
                    case "DEPENDIENTE":
                        Dependiente dependiente = (Dependiente)contribuyente;
                        OperacionesUsuario.ListaDependientes.Add(dependiente);
                        break;
                    case "INDEPENDIENTE":
                        Contribuyente independiente = (Contribuyente)contribuyente;
                        OperacionesUsuario.ListaIndependientes.Add(independiente);
                        break;
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// ListarContribuyentes returns null when it fails, which makes Count throw; that exception
        /// is caught here, so both failure and an empty folder give false.
        /// </summary>
        public bool ExisteContribuyentes()
        {
            try
            {
                Dictionary<string, string> listaContribuyentes = ListarContribuyentes();
                if (listaContribuyentes.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        /// <summary>
        /// A taxpayer counts as existing when its folder exists; the XML file inside is not
        /// checked.
        /// </summary>
        public bool ExisteContribuyente(string path)
        {
            try
            {
                return Directory.Exists(path);
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Writes every pending taxpayer and then clears both lists, so each staged item is saved
        /// at most once; xPath keeps the last folder touched so the catch block can remove it.
        /// </summary>
        public bool PersistirContribuyente()
        {
            string xPath = string.Empty;
            bool persistido = true;
            try
            {
                // Dependents are stored under their DocumentoIdentidad, independents under their
                // Nit; the same value names both the folder and the .xml file, which
                // ObtenerContribuyente relies on to rebuild the path.
                foreach (Dependiente dependiente in ListaDependientes)
                {
                    xPath = Path.Combine(VariablesGlobales.XpathUsuarios, dependiente.DocumentoIdentidad);
                    // The &= keeps the loop going after a failed write while still making the
                    // final result false; for example, results true, false and true give false.
                    persistido &= utilitarios.PersistirObjetoToXmlCifrado<Dependiente>(dependiente, xPath, dependiente.DocumentoIdentidad + ".xml");
                    // The Formularios subfolder must exist, because ListarContribuyentes deletes
                    // any account folder that lacks it.
                    utilitarios.CrearDirectorio(xPath + "\\Formularios");
                    // The registration result is not folded into persistido, so only the XML
                    // writes decide the return value.
                    RegistrarUsuarioAplicativo(dependiente.DocumentoIdentidad, dependiente.ClaveFacilito);
                }
                ListaDependientes.Clear();
                foreach (Contribuyente independiente in ListaIndependientes)
                {
                    xPath = Path.Combine(VariablesGlobales.XpathUsuarios, independiente.Nit.ToString());
                    persistido &= utilitarios.PersistirObjetoToXmlCifrado<Contribuyente>(independiente, xPath, independiente.Nit + ".xml");
                    utilitarios.CrearDirectorio(xPath + "\\Formularios");
                    RegistrarUsuarioAplicativo(independiente.Nit, independiente.ClaveFacilito);
                }
                ListaIndependientes.Clear();
                return persistido;
            }
            catch (Exception)
            {
                // An exception skips the remaining Clear calls, so items not yet cleared stay
                // pending for a later attempt.
                utilitarios.BorrarArchivo(xPath);
            }
            return false;
        }
        /// <summary>
        /// Sends the three values positionally to the service's GuardarDatosAdicionales operation;
        /// there is no try block, so service errors reach the caller.
        /// </summary>
        public void PersistirDatosNitTelefonoCorreo(long nit, string correoElectronico, long numeroCelular)
        {

            Object[] parametros = new Object[] { nit, correoElectronico, numeroCelular };
            object datos = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio,
                                   "Agente", "GuardarDatosAdicionales", parametros);
            
        }
        /// <summary>
        /// Saves a single user without touching the pending lists; any description other than
        /// "DEPENDIENTE" is treated as an independent Contribuyente.
        /// </summary>
        public bool PersistirContribuyente(Usuario usuario)
        {
            try
            {
                if (usuario.DescripcionContribuyente == "DEPENDIENTE")
                {
                    Dependiente dependiente = (Dependiente)usuario;
                    string path = Path.Combine(VariablesGlobales.XpathUsuarios, dependiente.DocumentoIdentidad);
                    // The Formularios folder and the application-user entry are created only after
                    // the encrypted XML is written; if that write fails, the method returns false
                    // and neither is created.
                    if (utilitarios.PersistirObjetoToXmlCifrado<Dependiente>(dependiente, path, dependiente.DocumentoIdentidad + ".xml"))
                    {
                        utilitarios.CrearDirectorio(path + "\\Formularios");
                        return RegistrarUsuarioAplicativo(dependiente.DocumentoIdentidad, usuario.ClaveFacilito);
                    }
                }
                else
                {
                    Contribuyente independiente = (Contribuyente)usuario;
                    string path = Path.Combine(VariablesGlobales.XpathUsuarios, independiente.Nit.ToString());
                    if (utilitarios.PersistirObjetoToXmlCifrado<Contribuyente>(independiente, path, independiente.Nit + ".xml"))
                    {
                        utilitarios.CrearDirectorio(path + "\\Formularios");
                        return RegistrarUsuarioAplicativo(independiente.Nit, usuario.ClaveFacilito);
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Returns folder name to full path for each account folder, after first deleting folders
        /// that do not look like complete accounts, so calling it has side effects on disk.
        /// </summary>
        public Dictionary<string, string> ListarContribuyentes()
        {
            Dictionary<string, string> listaContribuyentes = new Dictionary<string, string>();
            try
            {
                if (Directory.Exists(VariablesGlobales.XpathUsuarios))
                {
                    DirectoryInfo xPath = new DirectoryInfo(VariablesGlobales.XpathUsuarios);
                    DirectoryInfo[] usuarios = xPath.GetDirectories();
                    foreach (DirectoryInfo usuario in usuarios)
                    {
                        // Pattern such as "*123*" for folder 123 matches any entry whose name
                        // contains the folder name, normally the 123.xml record.
                        string patterpath = "*" + usuario.Name + "*";
                        string localpath = usuario.FullName + "\\";
                        string[] listacontros = Directory.GetFileSystemEntries(localpath, patterpath).ToArray();
                        string[] formularios = Directory.GetFileSystemEntries(localpath, "Formularios").ToArray();
                        // si no existe la carpeta de formularios se borra el usuario
                        if (listacontros.Length < 1 || formularios.Length != 1)
                        {
                            Directory.Delete(usuario.FullName, true);
                        }
                        else if (Directory.GetFileSystemEntries(usuario.FullName).Length == 0) Directory.Delete(usuario.FullName, true);
                    }
                    // Uses the array taken before deletion, so Directory.Exists re-checks each
                    // folder and skips the ones just removed.
                    foreach (DirectoryInfo usuario in usuarios)
                    {
                        if (Directory.Exists(usuario.FullName))
                        {
                            listaContribuyentes.Add(usuario.Name, usuario.FullName);
                        }
                    }
                }
                return listaContribuyentes;
            }
            catch (Exception)
            {
            }
            // Any I/O failure gives null rather than an empty dictionary, so callers must check
            // for null separately from Count.
            return null;
        }
        /// <summary>
        /// Copies the downloaded file into the taxpayer's folder, reads it, and if its Nit matches,
        /// updates the staged independent taxpayer and persists all pending taxpayers.
        /// </summary>
        public bool CargarArchivoActualizacionManual(string archivo, string nit, out string mensaje)
        {
            mensaje = string.Empty;
            try
            {
                if (!Directory.Exists(VariablesGlobales.XpathUsuarios + "\\" + nit))
                {
                    utilitarios.CrearDirectorio(VariablesGlobales.XpathUsuarios + "\\" + nit);
                }
                string xPath;
                // If the copy fails, control falls through to the message about the file not
                // matching the taxpayer.
                if (UtilitariosCP.CopiarArchivo(archivo, VariablesGlobales.XpathUsuarios + "\\" + nit, out xPath))
                {
                    string directorio = Path.GetDirectoryName(xPath);
                    // The content is read from the original file path together with the nit, not
                    // from the copied file.
                    string contenido = utilitarios.RecuperarArchivoDatos(archivo, nit);
                    ArchivoActualizacion archivoActualizacion = utilitarios.MapearXmlToObject<ArchivoActualizacion>(contenido);
                    // Guards against loading a file downloaded for a different taxpayer; a
                    // mismatch ends at the message set below.
                    if (archivoActualizacion.Contribuyente.Nit == nit)
                    {
                        // The taxpayer must still be pending, that is, added through
                        // AdicionarContribuyente and not yet persisted, since
                        // PersistirContribuyente empties this list.
                        var contribuyenteAValidar = OperacionesUsuario.ListaIndependientes.FirstOrDefault(i => i.Nit == nit);
                        if (contribuyenteAValidar != null)
                        {
                            Contribuyente nuevoContribuyente = archivoActualizacion.Contribuyente;
                            contribuyenteAValidar.ActividadesSecundarias = nuevoContribuyente.ActividadesSecundarias;
                            contribuyenteAValidar.ActividadPrincipal = nuevoContribuyente.ActividadPrincipal;
                            contribuyenteAValidar.GranActividad = nuevoContribuyente.GranActividad;
                            contribuyenteAValidar.Direccion = nuevoContribuyente.Direccion;
                            contribuyenteAValidar.MesCierre = nuevoContribuyente.MesCierre;
                            contribuyenteAValidar.SectorEconomico = nuevoContribuyente.SectorEconomico;
                            contribuyenteAValidar.Caracteristicas = nuevoContribuyente.Caracteristicas;
                            contribuyenteAValidar.Nit = nuevoContribuyente.Nit;
                            contribuyenteAValidar.Razon = nuevoContribuyente.Razon;
                            contribuyenteAValidar.CodigoRegimenContribuyente = nuevoContribuyente.CodigoRegimenContribuyente;
                            contribuyenteAValidar.CodigoTipoContribuyente = nuevoContribuyente.CodigoTipoContribuyente;
                            //Eliminar el archivo de datos del formulario cuando se descarga manualmente.
                            string xPathArchivo = Path.Combine(VariablesGlobales.XpathUsuarioLogueado, "DatosFormularios.xml");
                            if (File.Exists(xPathArchivo))
                            {
                                utilitarios.EliminarArchivoFormulario(xPathArchivo);
                            }
                        }
                        else
                        {
                            mensaje = "No existe el contribuyente en la lista.";
                            return false;
                        }
                        // Persists every pending taxpayer, not only this one, and clears both
                        // lists on success.
                        if (!PersistirContribuyente())
                        {
                            mensaje = "Los datos del contribuyente no pudieron guardarse, intente nuevamente.";
                            return false;
                        }
                        return true;
                    }
                }
                mensaje = "El archivo descargado no corresponde con el contribuyente que intenta registrar";
            }
            catch (Exception)
            {
                mensaje = "El archivo descargado no puede cargarse correctamente, descarguelo una vez mas e intente nuevamente";
            }
            return false;
        }
        /// <summary>
        /// Same update as the manual load but reads the file in place without copying it, and first
        /// requires all three sections of the file to be present.
        /// </summary>
        public bool CargarArchivoActualizacionAutomatica(string archivo, string nit, out string mensaje)
        {
            mensaje = string.Empty;
            try
            {
                string contenido = utilitarios.RecuperarArchivoDatos(archivo, nit);
                ArchivoActualizacion archivoActualizacion = utilitarios.MapearXmlToObject<ArchivoActualizacion>(contenido);
                // Non-short-circuit | evaluates all three null checks; a file missing any section
                // is deleted so it is not loaded again.
                if ((archivoActualizacion.Contribuyente == null) | (archivoActualizacion.Parametricas == null) | (archivoActualizacion.VectorObligaciones == null))
                {
                    mensaje = "El archivo descargado no puede cargarse correctamente, descarguelo una vez mas e intente nuevamente";
                    utilitarios.BorrarArchivo(archivo);
                }
                else
                {
                    if (archivoActualizacion.Contribuyente.Nit == nit)
                    {
                        var contribuyenteAValidar = OperacionesUsuario.ListaIndependientes.FirstOrDefault(i => i.Nit == nit);
                        if (contribuyenteAValidar != null)
                        {
                            Contribuyente nuevoContribuyente = archivoActualizacion.Contribuyente;
                            contribuyenteAValidar.ActividadesSecundarias = nuevoContribuyente.ActividadesSecundarias;
                            contribuyenteAValidar.ActividadPrincipal = nuevoContribuyente.ActividadPrincipal;
                            contribuyenteAValidar.GranActividad = nuevoContribuyente.GranActividad;
                            contribuyenteAValidar.Direccion = nuevoContribuyente.Direccion;
                            contribuyenteAValidar.MesCierre = nuevoContribuyente.MesCierre;
                            contribuyenteAValidar.SectorEconomico = nuevoContribuyente.SectorEconomico;
                            contribuyenteAValidar.Caracteristicas = nuevoContribuyente.Caracteristicas;
                            contribuyenteAValidar.Nit = nuevoContribuyente.Nit;
                            contribuyenteAValidar.Razon = nuevoContribuyente.Razon;
                            contribuyenteAValidar.CodigoRegimenContribuyente = nuevoContribuyente.CodigoRegimenContribuyente;
                            contribuyenteAValidar.CodigoTipoContribuyente = nuevoContribuyente.CodigoTipoContribuyente;
                        }
                        else
                        {
                            mensaje = "NO existe el contribuyente en la lista.";
                            return false;
                        }
                        // As in the manual path, this saves and clears every pending taxpayer.
                        if (!PersistirContribuyente())
                        {
                            mensaje = "Los datos del contribuyente no pudieron guardarse, intente nuevamente.";
                            return false;
                        }
                        return true;

                    }
                    else
                    {
                        mensaje = "El archivo descargado no corresponde con el contribuyente que intenta registrar";
                    }
                }
            }
            catch (Exception)
            {
                mensaje = "El archivo descargado no puede cargarse correctamente, descarguelo una vez mas e intente nuevamente";
            }
            return false;
        }
        /// <summary>
        /// Loads a stored account by its folder name and tries the dependent type first, falling
        /// back to the independent type when that deserialization throws.
        /// </summary>
        public Usuario ObtenerContribuyente(string documento)
        {
            if (!string.IsNullOrEmpty(documento))
            {
                Dictionary<string, string> listado = ListarContribuyentes();
                // Dictionary keys are unique folder names, so filtro is either 0 or 1; a null
                // listing counts as not found.
                int filtro = listado == null ? 0 : listado.Where(x => x.Key.Equals(documento)).ToList().Count;
                if (filtro != 0)
                {
                    // The path is folder\documento.xml, matching the layout written by
                    // PersistirContribuyente.
                    string xPath = listado[documento] + "\\" + documento + ".xml";
                    try
                    {
                        Dependiente dependiente = utilitarios.RecuperarXmlCrifradoToObjeto<Dependiente>(xPath);
                        return dependiente;
                    }
                    catch (Exception)
                    {
                        try
                        {
                            Contribuyente contribuyente = utilitarios.RecuperarXmlCrifradoToObjeto<Contribuyente>(xPath);
                            return contribuyente;
                        }
                        catch (Exception)
                        {
                        }
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Dates the newest Backup_*.zip under the logged-in user's backup folder, including
        /// subfolders, by file creation time.
        /// </summary>
        public DateTime? ObtenerFechaUltimoBackup()
        {
            try
            {
                if (Directory.Exists(VariablesGlobales.XpathBackups))
                {
                    // Only the root backup folder is checked for existence; a missing user
                    // subfolder throws and the catch returns null.
                    string[] files = Directory.GetFiles(VariablesGlobales.XpathBackups + "\\" + VariablesGlobales.UsuarioLogueado, "Backup_*.zip", SearchOption.AllDirectories);
                    List<FileInfo> infofiles = new List<FileInfo>();
                    foreach (var archivo in files)
                    {
                        infofiles.Add(new FileInfo(archivo));
                    }
                    // Max on an empty sequence throws InvalidOperationException, so having no
                    // backups also returns null.
                    DateTime ultimoBackup = infofiles.Max(f => f.CreationTime);
                    return ultimoBackup;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Compresses the logged-in user's whole folder into ruta, with a name built from the
        /// current time to the minute, so two backups in the same minute get the same name.
        /// </summary>
        public bool CrearBackup(string ruta)
        {
            try
            {
                if (!Directory.Exists(ruta))
                {
                    utilitarios.CrearDirectorio(ruta);
                }
                string[] carpetaBackup = new string[] { VariablesGlobales.XpathUsuarioLogueado };
                // ObtenerFechaUltimoBackup only finds this archive if ruta is the backup root plus
                // the logged-in user and the file ends in .zip.
                bool access = UtilitariosCP.Comprimir(carpetaBackup, ruta + "\\" + "Backup_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm"), VariablesGlobales.CadenaMagica);
                return access;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Requests the tax board from the "Agente" service and maps the XML string it returns into
        /// a Pizarra; any failure, including a non-numeric logged-in user, gives null.
        /// </summary>
        public Pizarra RecuperarPizarra(string usuario, string clave, string nit)
        {
            try
            {
                // Positional arguments: the logged-in user as Int64, then the given user and key.
                Object[] credenciales = new Object[]
                { 
                    Convert.ToInt64(VariablesGlobales.UsuarioLogueado),
                    usuario,
                    clave
                };
                string datos = (string)OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio,
                                       "Agente", "ObtenerPizarraTributaria", credenciales);
                Pizarra listado = utilitarios.MapearXmlToObject<Pizarra>(datos);
                return listado;
            } 
            catch (Exception)
            {
            }
            return null;
        }
        
        /// <summary>
        /// Reads the encrypted application-user list from the app root; returns null both when the
        /// file is absent and when it cannot be read, and callers treat both as an empty list.
        /// </summary>
        public List<UsuarioAplicativo> ObtenerUsuariosAplicativo()
        {
            try
            {
                string xPathArchivoUsuarios = Path.Combine(VariablesGlobales.XpathRootApp, VariablesGlobales.UsuariosAplicativo);
                if (File.Exists(xPathArchivoUsuarios))
                {
                    List<UsuarioAplicativo> usuariosApp =
                        utilitarios.RecuperarXmlCrifradoToObjeto<List<UsuarioAplicativo>>(xPathArchivoUsuarios);
                    return usuariosApp;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Adds or updates the hash entry for one taxpayer and rewrites the whole user list file.
        /// </summary>
        public bool RegistrarUsuarioAplicativo(string identificadorContribuyente, string password)
        {
            try
            {
                List<UsuarioAplicativo> usuariosApp = ObtenerUsuariosAplicativo();
                if (usuariosApp == null)
                {
                    usuariosApp = new List<UsuarioAplicativo>();
                }
                MD5 md5Hash = MD5.Create();
                var comerciante = usuariosApp.FirstOrDefault(u => u.IdentificadorContribuyente == identificadorContribuyente);
                if (comerciante == null)
                {
                    usuariosApp.Add(new UsuarioAplicativo()
                    {
                        IdentificadorContribuyente = identificadorContribuyente,
                        ConPassword = (password == EncriptarClave(string.Empty) ? false : true),
                        Hash = UtilitariosCP.ObtenerHash(md5Hash,identificadorContribuyente + password),
                        Fecha = DateTime.Now.ToString()
                    });
                }
                else
                {
                    // On update, Fecha keeps the first registration time; only ConPassword and
                    // Hash change.
                    comerciante.ConPassword = (password == EncriptarClave(string.Empty) ? false : true);
                    comerciante.Hash = UtilitariosCP.ObtenerHash(md5Hash,identificadorContribuyente + password);
                }
                return utilitarios.PersistirObjetoToXmlCifrado<List<UsuarioAplicativo>>(usuariosApp, VariablesGlobales.XpathRootApp, VariablesGlobales.UsuariosAplicativo);
            }
            catch (Exception)
            {
            }
            return false;
        }  

        /// <summary>
        /// Returns true when there is nothing to remove, including when the user file is missing;
        /// otherwise it returns the result of rewriting the list.
        /// </summary>
        public bool EliminarUsuarioAplicativo(string identificadorContribuyente)
        {
            List<UsuarioAplicativo> usuariosApp = ObtenerUsuariosAplicativo();
            if (usuariosApp != null)
            {
                UsuarioAplicativo comerciante = usuariosApp.FirstOrDefault(u => u.IdentificadorContribuyente == identificadorContribuyente);
                if (comerciante != null)
                {
                    usuariosApp.Remove(comerciante);
                    return utilitarios.PersistirObjetoToXmlCifrado<List<UsuarioAplicativo>>(usuariosApp, VariablesGlobales.XpathRootApp, VariablesGlobales.UsuariosAplicativo);
                }
            }
            return true;
        }

        /// <summary>
        /// Produces 64 hex characters: the MD5 hex of the input followed by the MD5 hex of that
        /// first 32-character half. It is deterministic, so equal inputs give equal strings for the
        /// comparison in RegistrarUsuarioAplicativo.
        /// </summary>
        public string EncriptarClave(string clave)
        {
            MD5 md5Hash = MD5.Create();
            string sData = ObtenerHash(md5Hash,clave);
            sData += ObtenerHash(md5Hash,sData);
            return sData;
        }  
        /// <summary>
        /// Hashes the UTF-8 bytes and writes each of the 16 bytes as two lowercase hex digits, for
        /// 32 characters.
        /// </summary>
        public string ObtenerHash(MD5 md5Hash,string clave)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(clave));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        /// <summary>
        /// Loads stored accounts as plain XML into the pending lists, trying the dependent type
        /// first; continue skips the independent attempt after a success, and files that fit
        /// neither type are skipped.
        /// </summary>
        [Obsolete]
        public bool RecuperarContribuyentes()
        {
            Dictionary<string, string> listado = ListarContribuyentes();
            foreach (var directorio in listado)
            {
                string path = directorio.Value + "\\" + directorio.Key + ".xml";
                try
                {
                    Dependiente dependiente = utilitarios.RecuperarXmlToObjeto<Dependiente>(path);
                    ListaDependientes.Add(dependiente);
                    continue;
                }
                catch (Exception)
                {
                }
                try
                {
                    Contribuyente contribuyente = utilitarios.RecuperarXmlToObjeto<Contribuyente>(path);
                    ListaIndependientes.Add(contribuyente);
                }
                catch (Exception)
                {
                }
            }
            // Returns true whenever the loop completes, whether or not any file loaded.
            return true;
        }
    }
}

/*
 * Serves as the layer the forms call for taxpayer accounts: registering and saving taxpayers,
 * loading update files, backups, the message board, parameter lists and local app-user passwords.
 * Most methods pass straight through to one of three helpers. The update flows chain several steps
 * instead: authenticate with the server, download the update, load it into the user's folder, then
 * send phone and e-mail back. Shared state lives in static members, namely the pending taxpayer
 * lists on OperacionesUsuario and the paths and logged-in user in VariablesGlobales. The logged-in
 * user must therefore be set before the backup and update methods that read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using CalneLix.ControlAgente.CP;
using CalneLix.ControlAgente.EN;
using CalneLix.ControlAgente.Utilitarios;

namespace CalneLix.Usuarios.CP
{
    public class UsuariosCp
    {
        /// <summary>
        /// Helpers built once per instance: operacionesGenerales makes the server calls,
        /// operacionesUsuario handles local storage and utilitariosCp does connection checks and
        /// string encryption.
        /// </summary>
        private readonly OperacionesUsuario operacionesUsuario;
        private readonly OperacionesGenerales operacionesGenerales;
        private readonly UtilitariosCP utilitariosCp;
        public UsuariosCp()
        {
            this.operacionesUsuario = new OperacionesUsuario();
            this.utilitariosCp = new UtilitariosCP();
            this.operacionesGenerales = new OperacionesGenerales();
        }

        public void AdicionarContribuyente(Usuario contribuyente)
        {
            // The pending lists are static and shared by every OperacionesUsuario. Clearing them
            // first leaves only this taxpayer for the parameterless PersistirContribuyente to
            // save, so adding a second taxpayer replaces the first rather than queueing both.
            OperacionesUsuario.ListaDependientes.Clear();
            OperacionesUsuario.ListaIndependientes.Clear();
            this.operacionesUsuario.AdicionarContribuyente(contribuyente);
        }


        public bool ExisteContribuyentes()
        {
            return this.operacionesUsuario.ExisteContribuyentes();
        }

        /// <summary>
        /// Saves whatever AdicionarContribuyente left in the shared pending lists; the overload
        /// below saves the given user instead.
        /// </summary>
        public bool PersistirContribuyente()
        {
            return this.operacionesUsuario.PersistirContribuyente();
        }

        public bool PersistirContribuyente(Usuario usuario)
        {
            return this.operacionesUsuario.PersistirContribuyente(usuario);
        }

        public Dictionary<string, string> ListarContribuyentes()
        {
            return this.operacionesUsuario.ListarContribuyentes();
        }


        /// <summary>
        /// Chooses the loader by whether the update file already sits in the user's folder under
        /// the fixed name, not by the archivo argument. For nit 123 it checks
        /// XpathUsuarios\123\123_ArchivoActualizacion.zip and takes the automatic loader if that
        /// file exists, the manual one otherwise. On failure resultado carries the loader's
        /// message. Any exception is swallowed and yields false with resultado left empty.
        /// </summary>
        public bool CargarArchivoActualizacion(string archivo, string nit, out string resultado)
        {
            var msj = string.Empty;
            resultado = string.Empty;
            try
            {
                if (File.Exists(string.Concat(VariablesGlobales.XpathUsuarios, "\\", nit, "\\", nit, "_ArchivoActualizacion.zip")))
                {
                    if (!this.operacionesUsuario.CargarArchivoActualizacionAutomatica(archivo, nit, out msj))
                    {
                        resultado = msj;
                        return false;
                    }
                    return true;
                }
                if (!this.operacionesUsuario.CargarArchivoActualizacionManual(archivo, nit, out msj))
                {
                    resultado = msj;
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// A fresh OperacionesParametricas is built on each call, so the list returned is the one
        /// it has just filled.
        /// </summary>
        public List<ParametricaAgente> RecuperarParametricasGenerales()
        {
            OperacionesParametricas op = new OperacionesParametricas();
            op.RecuperarParametricasGenericas();
            return op.parametricasGenerales;
        }

        public Usuario ObtenerUsuario(string documento)
        {
            return this.operacionesUsuario.ObtenerContribuyente(documento);
        }

        public bool VerificarConexion()
        {
            return this.utilitariosCp.VerificarConexion();
        }

        /// <summary>
        /// Runs the first-time chain and stops at the first failing step: authenticate, download
        /// the update using the credential returned by authentication (not the typed password),
        /// load it, then send phone and e-mail. Only the authentication and download failures get
        /// fixed messages here. A load failure reports the loader's message, and a failure of the
        /// last call leaves whatever that call wrote to msj. Needs a taxpayer at index 0 of
        /// OperacionesUsuario.ListaIndependientes, as AdicionarContribuyente leaves it, because the
        /// local folder is taken from its Nit.
        /// </summary>
        public bool InvocarServicioArchivoActualizacionNuevoUsuario(string usuario, string clave, string nit, string telefono, string correoElectronico, out string msj)
        {
            var respuesta = this.InvocarServicioAutenticacion(usuario, clave, nit);
            msj = string.Empty;
            var descripcion = string.Empty;
            if (respuesta.Success)
            {
                var clave2 = respuesta.Clave;
                if (this.operacionesGenerales.InvocarServicioArchivoActualizacion(nit, usuario, clave2))
                {
                    // The path combines two values: the folder comes from the pending taxpayer's
                    // Nit and the file name from the nit argument, giving XpathUsuarios\<pending
                    // Nit>\<nit>_<NombeArchivoActualización>.
                    if (this.CargarArchivoActualizacion(VariablesGlobales.XpathUsuarios + "\\" + OperacionesUsuario.ListaIndependientes[0].Nit + "\\" + nit + "_" + VariablesGlobales.NombeArchivoActualización, OperacionesUsuario.ListaIndependientes[0].Nit, out descripcion))
                    {
                        if (this.operacionesGenerales.InvocarServicioGuardadoDatosAdicionales(nit, usuario, clave2, telefono,  correoElectronico, out msj))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        msj = descripcion;
                    }
                }
                else
                {
                    msj = "Ocurrió un error al actualizar. Por favor verifique sus credenciales.";
                }
            }
            else
            {
                msj = "Ocurrió un error al autenticar. Por favor verifique sus credenciales.";
            }
            return false;
        }

        public AutenticarResponse InvocarServicioAutenticacion(string usuario, string clave, string nit)
        {
            return this.operacionesGenerales.InvocarServicioAutenticacion(nit, usuario, clave);
        }

        /// <summary>
        /// Update chain for an already registered user. Unlike the first-time variant, it passes
        /// the given clave directly to the download and save calls and reads the file from the
        /// logged-in user's folder. The stored record for nit must be a Contribuyente, because its
        /// phone and e-mail are kept encrypted and are decrypted before being sent. Each step
        /// overwrites msj, so on false it holds the message of the step that failed.
        /// </summary>
        public bool InvocarServicioArchivoActualizacion(string usuario, string clave, string nit, out string msj)
        {
            msj = string.Empty;
            OperacionesGenerales operaciones = new OperacionesGenerales();
            OperacionesUsuario operacionesusuario = new OperacionesUsuario();
            Contribuyente c = operacionesusuario.ObtenerContribuyente(nit) as Contribuyente;
            if (operaciones.InvocarServicioArchivoActualizacion(nit, usuario, clave, out msj))
            {
                if (this.CargarArchivoActualizacion(VariablesGlobales.XpathUsuarioLogueado + "\\" + VariablesGlobales.UsuarioLogueado + "_" + VariablesGlobales.NombeArchivoActualización, nit, out msj))
                {
                    if (this.operacionesGenerales.InvocarServicioGuardadoDatosAdicionales(nit, usuario, clave,DesencriptarCadena(c.Telefono), DesencriptarCadena(c.CorreoElectronico), out msj))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unzips into a map of entry name to bytes and accepts the file only if the entry
        /// &lt;nit&gt;.bin decodes as UTF-16 to non-empty text. A zip without that entry raises a
        /// missing-key exception, which is caught and returns false, as does any other failure.
        /// </summary>
        public bool VerificarArchivoActualización(string ruta, string nit)
        {
            try
            {
                var archivo = Path.GetFileName(ruta);
                var xml = string.Empty;
                Dictionary<string, byte[]> descomprimir = new Dictionary<string, byte[]>();
                if (UtilitariosCP.Descomprimir(ruta, out descomprimir))
                {
                    xml = System.Text.ASCIIEncoding.Unicode.GetString(descomprimir[nit + ".bin"]);
                }
                if (xml != string.Empty)
                {
                    return true;
                }
            }
            catch (Exception)
            {

                return false;
            }
            return false;
        }

        /// <summary>
        /// Checks the name only. The extension must be exactly .zip, compared case-sensitively, and
        /// the name must start with Backup_. Backup_5.zip passes; Backup_5.ZIP and backup_5.zip do
        /// not.
        /// </summary>
        public bool VerificarArchizoBackupZip(string file)
        {
            var archivo = Path.GetFileName(file);
            if (Path.GetExtension(file) == ".zip" && archivo.StartsWith("Backup_", StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }
        public bool CrearBackup(string ruta)
        {
            return this.operacionesUsuario.CrearBackup(ruta);
        }

        /// <summary>
        /// Refuses a backup whose embedded identifier is not the logged-in user's before touching
        /// any file. Otherwise the backup is copied into XpathUsuarios and extracted there, and the
        /// copy is deleted only after a successful extraction. A failed copy or extraction returns
        /// false with error left empty.
        /// </summary>
        public bool RestaurarBackup(string archivo, out string error)
        {
            error = string.Empty;
            if (!ValidarArchivoPorUsuario(archivo, VariablesGlobales.UsuarioLogueado))
            {
                error = "El archivo no corresponde al usuario.";
                return false;
            }
            var destino = string.Empty;
            if (!UtilitariosCP.CopiarArchivo(archivo, VariablesGlobales.XpathUsuarios, out destino))
            {
                return false;
            }
            if (UtilitariosCP.Descomprimir(destino, VariablesGlobales.XpathUsuarios, VariablesGlobales.CadenaMagica, true))
            {
                UtilitariosCP.EliminarArchivo(destino);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every tag from each message using a pattern that matches from &lt; to the next
        /// &gt;, so '&lt;b&gt;Pago&lt;/b&gt; hoy' becomes 'Pago hoy'. A null board is returned as
        /// is.
        /// </summary>
        public Pizarra RecuperarPizarra(string usuario, string clave, string nit)
        {
            var pizarra = this.operacionesUsuario.RecuperarPizarra(usuario, clave, nit);

            if (pizarra != null)
            {
                int i = 0;
                // i follows the position of item, so the cleaned text is written back to the same
                // element of the list.
                foreach (MensajePizarra item in pizarra.Comunicados)
                {
                    pizarra.Comunicados[i].Mensaje = Regex.Replace(item.Mensaje, "<[^>]*>", string.Empty);
                    i++;
                }
            }
            return pizarra;
        }

        public string EncriptarClave(string clave)
        {
            return this.operacionesUsuario.EncriptarClave(clave);
        }



        /// <summary>
        /// Hashes the plain password with EncriptarClave and compares the result with the stored
        /// value ignoring case, so values that differ only in letter case still match.
        /// </summary>
        public bool VerificarHash(string password, string clave)
        {
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            if (0 == comparer.Compare(EncriptarClave(password), clave))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string EncriptarCadena(string cadena)
        {
            return this.utilitariosCp.EncriptarCadena(cadena);
        }

        public string DesencriptarCadena(string cadena)
        {
            return this.utilitariosCp.DesencriptarCadena(cadena);
        }

        /// <summary>
        /// Reads the identifier stored in the backup using CadenaMagica and requires it to equal
        /// the given identifier exactly, case included.
        /// </summary>
        private bool ValidarArchivoPorUsuario(string archivo, string identificador)
        {
            var identificadorArchivo = UtilitariosCP.ObtenerIdentificadorDesdeBackup(archivo, VariablesGlobales.CadenaMagica);
            return (identificadorArchivo.ToString().Equals(identificador));
        }

        /// <summary>
        /// Also acts as registration: when there is no app-user list, or no entry for this
        /// identifier, the identifier is registered with the encrypted password and true is
        /// returned. For a known user, an account marked without password rejects any non-empty
        /// password. Otherwise the hash computed by ObtenerHash with MD5 over the identifier
        /// followed by the encrypted password must equal the stored hash.
        /// </summary>
        public bool VerificarUsuarioAplicativo(string identificador, string password)
        {
            var usuarios = this.operacionesUsuario.ObtenerUsuariosAplicativo();
            if (usuarios != null)
            {
                var usuario = usuarios.FirstOrDefault(u => u.IdentificadorContribuyente == identificador);
                if (usuario != null)
                {
                    if (!usuario.ConPassword && password.Length > 0)
                    {
                        return false;
                    }
                    var md5Hash = System.Security.Cryptography.MD5.Create();
                    string hash = UtilitariosCP.ObtenerHash(md5Hash, identificador + this.operacionesUsuario.EncriptarClave(password));
                    if (hash != usuario.Hash)
                    {
                        return false;
                    }
                }
                else
                {
                    this.operacionesUsuario.RegistrarUsuarioAplicativo(identificador, this.operacionesUsuario.EncriptarClave(password));
                }
            }
            else
            {
                this.operacionesUsuario.RegistrarUsuarioAplicativo(identificador, this.operacionesUsuario.EncriptarClave(password));
            }
            return true;
        }

        public bool EliminarUsuarioAplicativo(string identificadorContribuyente)
        {
            return this.operacionesUsuario.EliminarUsuarioAplicativo(identificadorContribuyente);
        }
    }
}

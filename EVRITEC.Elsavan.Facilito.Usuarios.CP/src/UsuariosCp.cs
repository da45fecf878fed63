/*
 * Acts as a facade that the rest of the program calls for taxpayer records, update archives,
 * backups, the message board and local application logins, passing most work on to
 * OperacionesUsuario, OperacionesGenerales and UtilitariosCP. Taxpayer registration and the flow
 * for a new user share the static lists on OperacionesUsuario, so the taxpayer added last decides
 * which folder later update loads use. The remote update flows run in a fixed order: authenticate
 * or take the given key, download the update, load the archive from disk, then send the phone and
 * email. Backups are restored only when the identifier read from the archive matches the logged-in
 * user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace EVRITEC.Elsavan.Facilito.Usuarios.CP
{
    public class UsuariosCp
    {
        /// <summary>
        /// Each instance creates its own helpers in the constructor; the static lists on
        /// OperacionesUsuario are still shared across all instances.
        /// </summary>
        private OperacionesUsuario operacionesUsuario;
        private OperacionesGenerales operacionesGenerales;
        private UtilitariosCP utilitariosCp;
        public UsuariosCp()
        {
            operacionesUsuario = new OperacionesUsuario();
            utilitariosCp = new UtilitariosCP();
            operacionesGenerales = new OperacionesGenerales();
        }        

        /// <summary>
        /// Método utilizado para almacenar a los contribuyentes dependientes e independientes usadas en el script
        /// </summary>
        /// <param name="contribuyente"></param>
        public void AdicionarContribuyente(Usuario contribuyente)
        {
            // Both static lists are emptied before delegating, so entries left by an earlier call
            // on any instance do not stay in them.
            OperacionesUsuario.ListaDependientes.Clear();
            OperacionesUsuario.ListaIndependientes.Clear();
            operacionesUsuario.AdicionarContribuyente(contribuyente);
        }

        public bool ExisteContribuyentes()
        {
            return operacionesUsuario.ExisteContribuyentes();
        }

        public bool PersistirContribuyente()
        {
            return operacionesUsuario.PersistirContribuyente();
        }

        public bool PersistirContribuyente(Usuario usuario)
        {
            return operacionesUsuario.PersistirContribuyente(usuario);
        }

        public Dictionary<string, string> ListarContribuyentes()
        {
            return operacionesUsuario.ListarContribuyentes();
        }

        /// <summary>
        /// Picks the automatic or the manual loader depending on whether a downloaded zip is
        /// already in the taxpayer's folder; resultado is set only when the chosen loader reports
        /// failure.
        /// </summary>
        public bool CargarArchivoActualizacion(string archivo, string nit, out string resultado)
        {
            string resultadoActualizacion = String.Empty;
            resultado = String.Empty;
            try
            {
                // For nit "123" the path checked is
                // XpathUsuarios\123\123_ArchivoActualizacion.zip.
                if (File.Exists(VariablesGlobales.XpathUsuarios + @"\" + nit + @"\" + nit + "_ArchivoActualizacion.zip"))
                {
                    if (!operacionesUsuario.CargarArchivoActualizacionAutomatica(archivo, nit, out resultadoActualizacion))
                    {
                        resultado = resultadoActualizacion;
                        return false;
                    }
                    return true;
                }
                else
                {
                    if (!operacionesUsuario.CargarArchivoActualizacionManual(archivo, nit, out resultadoActualizacion))
                    {
                        resultado = resultadoActualizacion;
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception)
            {
            }
            // Reached only after an exception, which is swallowed, so the caller gets false with
            // resultado still empty.
            return false;
        }

        public List<ParametricaFacilito> RecuperarParametricasGenerales()
        {
            // A new OperacionesParametricas is built on every call, so the list returned is loaded
            // fresh each time and is not cached here.
            OperacionesParametricas operar = new OperacionesParametricas();
            operar.RecuperarParametricasGenericas();
            return operar.parametricasGenerales;
        }

        public Usuario ObtenerUsuario(string documento)
        {
            return operacionesUsuario.ObtenerContribuyente(documento);
        }

        public bool VerificarConexion()
        {
            return utilitariosCp.VerificarConexion();
        }   
        
        /// <summary>
        /// On success each step passes on to the next: authentication, the update download using
        /// the key returned by authentication, loading the archive, then sending phone and email.
        /// msj holds the message of the step that failed, or what the saving service wrote.
        /// </summary>
        public bool InvocarServicioArchivoActualizacionNuevoUsuario(string usuario, string clave, string nit,
            string telefono, string correoElectronico, out string msj)
        {
            AutenticarResponse resultadoAutenticacion = InvocarServicioAutenticacion(usuario, clave, nit);
            msj = string.Empty;
            string resultado = string.Empty;
            if (resultadoAutenticacion.Success)
            {
                string claveEncriptada = resultadoAutenticacion.Clave;
                if (operacionesGenerales.InvocarServicioArchivoActualizacion(nit, usuario, claveEncriptada))
                {
                    // Needs at least one entry in ListaIndependientes, as filled by
                    // AdicionarContribuyente. The folder comes from that entry's Nit while the
                    // file prefix comes from the nit argument, so the two must agree for the file
                    // to be found.
                    if (CargarArchivoActualizacion(VariablesGlobales.XpathUsuarios + @"\"
                                                    + OperacionesUsuario.ListaIndependientes[0].Nit + @"\" + nit + "_" +
                                                    VariablesGlobales.NombeArchivoActualización,
                        OperacionesUsuario.ListaIndependientes[0].Nit, out resultado))
                    {
                        if (operacionesGenerales.InvocarServicioGuardadoDatosAdicionales(nit, usuario, claveEncriptada,
                                telefono, correoElectronico, out msj))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        msj = resultado;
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
            return operacionesGenerales.InvocarServicioAutenticacion(nit, usuario, clave);
        }

        /// <summary>
        /// Unlike the new-user flow, no authentication call is made here and clave is sent as
        /// given. msj is overwritten by each step, so it holds the message of the last step
        /// reached.
        /// </summary>
        public bool InvocarServicioArchivoActualizacion(string usuario, string clave, string nit, out string msj)
        {
            msj = string.Empty;
            OperacionesGenerales operaciones = new OperacionesGenerales();
            OperacionesUsuario operacionesUsuario = new OperacionesUsuario();
            // A local OperacionesUsuario hides the field here; the stored phone and email read
            // from it are decrypted and sent again in the last step.
            Contribuyente contribuyente =
                operacionesUsuario.ObtenerContribuyente(nit) as Contribuyente;
            if (operaciones.InvocarServicioArchivoActualizacion(nit, usuario, clave, out msj))
            {
                // The archive is read from the logged-in user's folder, built as
                // XpathUsuarioLogueado\UsuarioLogueado_NombeArchivoActualización.
                if (CargarArchivoActualizacion(VariablesGlobales.XpathUsuarioLogueado + @"\" + VariablesGlobales.UsuarioLogueado + "_" +
                                               VariablesGlobales.NombeArchivoActualización, nit, out msj))
                {
                    if (operacionesGenerales.InvocarServicioGuardadoDatosAdicionales(nit, usuario, clave,
                            DesencriptarCadena(contribuyente.Telefono), DesencriptarCadena(contribuyente.CorreoElectronico),
                            out msj))
                    {
                        return true;
                    }
                }               
            }
            return false;
        }

        /// <summary>
        /// Unzips the file into a map from entry name to bytes and reads entry "&lt;nit&gt;.bin" as
        /// UTF-16 text; the file counts as valid only if that text is not empty.
        /// </summary>
        public bool VerificarArchivoActualización(string ruta, string nit)
        {
            try
            {
                string result = Path.GetFileName(ruta);
                string resultado = String.Empty;
                Dictionary<string, byte[]> paquetesDescomprimidos = new Dictionary<string, byte[]>();
                if (UtilitariosCP.Descomprimir(ruta, out paquetesDescomprimidos))
                {
                    // If the archive has no entry for this nit the dictionary lookup throws, and
                    // the catch turns that into false.
                    resultado = Encoding.Unicode.GetString(paquetesDescomprimidos[nit + ".bin"]);
                }
                if (resultado != string.Empty)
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
        /// Checks the name only, not the contents: "Backup_123.zip" passes, while "Backup_123.ZIP"
        /// and "backup_123.zip" fail, because both comparisons are case-sensitive.
        /// </summary>
        public bool VerificarArchizoBackupZip(string file)
        {
            string resutl = Path.GetFileName(file);
            if ((Path.GetExtension(file) == ".zip") && resutl.StartsWith("Backup_", StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }

        public bool CrearBackup(string ruta)
        {
            return operacionesUsuario.CrearBackup(ruta);
        }

        /// <summary>
        /// The zip is copied into XpathUsuarios first, and the copy is unpacked and then deleted
        /// only when unpacking succeeds. error is filled only when the owner check fails; other
        /// failures return false with error empty.
        /// </summary>
        public bool RestaurarBackup(string archivo, out string error)
        {
            error = string.Empty;
            string resultado;
            if (!ValidarArchivoPorUsuario(archivo, VariablesGlobales.UsuarioLogueado))
            {
                error = "El archivo no corresponde al usuario.";
                return false;
            }
            if (UtilitariosCP.CopiarArchivo(archivo, VariablesGlobales.XpathUsuarios, out resultado))
            {
                if (UtilitariosCP.Descomprimir(resultado, VariablesGlobales.XpathUsuarios, VariablesGlobales.CadenaMagica,
                    true))
                {
                    UtilitariosCP.EliminarArchivo(resultado);
                    return true;
                }
                return false;
            }
            return false;
        }

        public Pizarra RecuperarPizarra(string usuario, string clave, string nit)
        {
            Pizarra pizarra = operacionesUsuario.RecuperarPizarra(usuario, clave, nit);
            int i = 0;
            if (pizarra != null)
            {
                foreach (MensajePizarra rec in pizarra.Comunicados)
                {
                    // Strips anything between angle brackets, so "<b>Hola</b> mundo" becomes "Hola
                    // mundo"; i follows the foreach position so each message is written back to
                    // its own slot.
                    pizarra.Comunicados[i].Mensaje = Regex.Replace(rec.Mensaje, "<[^>]*>", string.Empty);
                    i++;
                }
            }
            // A null board from the lower layer is passed back unchanged.
            return pizarra;
        }

        public string EncriptarClave(string clave)
        {
            return operacionesUsuario.EncriptarClave(clave);
        }

        /// <summary>
        /// Encrypts the plain password and compares it with the stored value ignoring case, so
        /// "ABC123" and "abc123" count as equal.
        /// </summary>
        public bool VerificarHash(String password, string clave)
        {
            string hashOfPassword = EncriptarClave(password);
            var comparer = StringComparer.OrdinalIgnoreCase;
            if (0 == comparer.Compare(hashOfPassword, clave))
            {
                return true;    
            }
            return false;
        }

        public string EncriptarCadena(string cadena)
        {
            return utilitariosCp.EncriptarCadena(cadena);
        }

        public string DesencriptarCadena(string cadena)
        {
            return utilitariosCp.DesencriptarCadena(cadena);
        }

        private bool ValidarArchivoPorUsuario(string archivo, string identificador)
        {
            // The identifier is read from inside the backup using CadenaMagica and must equal the
            // logged-in user exactly, case included.
            string resultado = UtilitariosCP.ObtenerIdentificadorDesdeBackup(archivo, VariablesGlobales.CadenaMagica);
            return resultado.ToString().Equals(identificador);
        }

        /// <summary>
        /// A taxpayer with no stored application user is registered with the encrypted password
        /// given and accepted at once, so the first login for an identifier always returns true.
        /// </summary>
        public bool VerificarUsuarioAplicativo(string identificador, string password)
        {
            List<UsuarioAplicativo> usuarios = operacionesUsuario.ObtenerUsuariosAplicativo();
            if (usuarios != null)
            {
                UsuarioAplicativo user = usuarios.FirstOrDefault(u => u.IdentificadorContribuyente == identificador);
                if (user != null)
                {
                    // A user saved without a password is refused if any password is typed; an
                    // empty password still goes on to the hash check below.
                    if (!user.ConPassword && password.Length>0)
                    {
                        return false;
                    }
                    MD5 md5Hash = MD5.Create();
                    var claveEncriptada = operacionesUsuario.EncriptarClave(password);
                    // Obtener el hash del texto de entrada
                    string hash = UtilitariosCP.ObtenerHash(md5Hash, identificador + claveEncriptada);
                    if (hash != user.Hash)
                    {
                        return false;
                    }
                }
                else
                {
                    operacionesUsuario.RegistrarUsuarioAplicativo(identificador, operacionesUsuario.EncriptarClave(password));
                }
            }
            else
            {
                operacionesUsuario.RegistrarUsuarioAplicativo(identificador, operacionesUsuario.EncriptarClave(password));
            }
            return true;
        }

        /// <summary>
        /// Delegates removal of the stored application user for this taxpayer and returns the lower
        /// layer's result.
        /// </summary>
        public bool EliminarUsuarioAplicativo(string identificadorContribuyente)
        {
            return operacionesUsuario.EliminarUsuarioAplicativo(identificadorContribuyente);
        }
    }
}

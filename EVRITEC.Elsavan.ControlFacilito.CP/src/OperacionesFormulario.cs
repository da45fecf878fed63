/*
 * Manages tax form packages on disk. InstalarFormulario expands a downloaded zip into a folder
 * under XpathPlantillas. CargarLibrerias then loads that folder's DLLs and rebuilds the shared
 * VariablesGlobales.FormulariosInstalados list from its "Form_" XML files. The Desinstalar and
 * Borrar methods remove XML files, rule DLLs or folders left without XML. Other methods call the
 * "Agente" web service to list or download forms, read installed forms back from Form_*.xml files,
 * and read obligations and the download date from the logged-in user's update file. Most public
 * methods catch exceptions and report failure as null, false, a partial list or an out message
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.EN.Servicio;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;

namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    public class OperacionesFormulario
    {
        /// <summary>
        /// Shared helper used for all XML reading and mapping in this class.
        /// </summary>
        private UtilitariosCP utilitarios;
        private OperacionesUsuario operacionesUsuario;
        
        public OperacionesFormulario()
        {
            utilitarios = new UtilitariosCP();
            operacionesUsuario = new OperacionesUsuario();
        }
        /// <summary>
        /// Metodo que elimina los archivos xml del formulario instalado
        /// </summary>
        /// <param name="zipFileName"> nombre del archivo comprimido del formulario </param>
        /// <param name="resultado"> mensaje de error en caso de fallar </param>
        public bool DesinstalarFormulario(string zipFileName, out string resultado)
        {
            resultado = string.Empty;
            try
            {
                string nombreArchivo;
                // Deletes every .xml file in the form's folder and its subfolders. The folder is
                // named after the zip without its extension, so "Form_AB10_3-0.zip" targets
                // XpathPlantillas + "Form_AB10_3-0". DLLs and the folders themselves stay, and a
                // folder left with no top-level XML is what BorrarLibreriasBasura later removes.
                string[] lstArchivos = Directory.GetFiles(VariablesGlobales.XpathPlantillas + Path.GetFileNameWithoutExtension(zipFileName), "*.xml", SearchOption.AllDirectories);
                foreach (string archivo in lstArchivos)
                {
                    nombreArchivo = archivo;
                    File.Delete(archivo);
                }
                return true;
            }
            catch (Exception e)
            {
                // A missing folder or a locked file ends here with false; files deleted before the
                // failure stay deleted.
                resultado = e.Message;
                return false;
            }
        }
        /// <summary>
        /// Metodo que realize la descompresion del archivo y la instalacion del formulario
        /// </summary>
        public Plantilla InstalarFormulario(string zipFileName, out string resultado)
        {
            resultado = string.Empty;
            try
            {
                // Descomprimir must succeed before anything else; when it returns false, the
                // module is reported as existing or damaged and the installed list is left
                // untouched.
                if (UtilitariosCP.Descomprimir(zipFileName, VariablesGlobales.XpathPlantillas, VariablesGlobales.CadenaMagica, true))
                {
                    // The zip is expected to contain a folder with its own base name; without it
                    // the install is reported as failed.
                    if (!Directory.Exists(VariablesGlobales.XpathPlantillas + Path.GetFileNameWithoutExtension(zipFileName)))
                    {
                        resultado = "Los archivos no se descomprimieron correctamente";
                        return null;
                    }
                    // Keeps a reference to the current list because CargarLibrerias replaces the
                    // global with a new list holding only this folder's forms. The two are then
                    // merged: with 3 forms already installed and 1 in the new package, AddRange
                    // leaves 4 in the original list, which is put back into the global. If the
                    // global was null, only the new folder's forms remain.
                    List<Plantilla> instalados = VariablesGlobales.FormulariosInstalados;
                    CargarLibrerias(VariablesGlobales.XpathPlantillas + Path.GetFileNameWithoutExtension(zipFileName), SearchOption.AllDirectories);
                    if (instalados != null)
                    {
                        instalados.AddRange(VariablesGlobales.FormulariosInstalados);
                        VariablesGlobales.FormulariosInstalados = instalados;
                    }
                    // The returned Plantilla comes from the XML named like the zip inside its
                    // folder, e.g. Form_AB10_3-0\Form_AB10_3-0.xml. A missing or invalid file is
                    // caught below and returns null with the exception message.
                    string archivo = VariablesGlobales.XpathPlantillas + Path.GetFileNameWithoutExtension(zipFileName) + "\\" + Path.GetFileNameWithoutExtension(zipFileName) + ".xml";
                    Plantilla plantilla = utilitarios.RecuperarXmlToObjeto<Plantilla>(archivo);
                    return plantilla;
                }
                else
                {
                    resultado = "Ocurrió un problema al realizar la instalación. El módulo ya existe ó por favor verifique si el archivo esta dañado.";
                    return null;
                }
            }
            catch (Exception e)
            {
                resultado = e.Message;
                return null;
            }
        }
        /// <summary>
        /// Borra las librerias anteriormente cargadas (ReglaEspecifica_10_3-0.dll)
        /// </summary>
        public bool BorrarLibreriasGeneradas(string rutaArchivos, SearchOption busqueda)
        {
            string nombreArchivo;
            // Deletes every ReglaEspecifica*.dll under the path one by one. A file that cannot be
            // deleted is skipped silently, so the rest are still attempted. A missing root folder
            // throws out of the method; otherwise it returns true.
            string[] lstArchivosFormulario = Directory.GetFiles(rutaArchivos, "ReglaEspecifica*.dll", SearchOption.AllDirectories);
            foreach (string archivo in lstArchivosFormulario)
            {
                nombreArchivo = archivo;
                try
                {
                    File.Delete(archivo);
                }
                catch { } 
            }
            return true;
        }
        public bool BorrarLibreriasBasura(string rutaArchivos, SearchOption busqueda)
        {
            string nombreCarpeta;
            string[] lstArchivosFormulario;
            // Only the direct subfolders of rutaArchivos are checked, and only their own top level
            // is searched for XML. A subfolder with no XML directly inside is deleted with all its
            // contents, even if deeper levels hold XML files.
            string[] lstCarpetas = Directory.GetDirectories(rutaArchivos);
            foreach (string carpeta in lstCarpetas)
            {
                nombreCarpeta = carpeta;
                lstArchivosFormulario = Directory.GetFiles(carpeta, "*.xml", SearchOption.TopDirectoryOnly);
                if (lstArchivosFormulario.Length == 0)
                {
                    Directory.Delete(carpeta, true);
                }
            }
            return true;
        }

        /// <summary>
        /// Eliminar formularios instalados con anterioridad (Form_10_3-0.xml)
        /// </summary>
        public bool EliminarLibrerias(string rutaPlantilla, SearchOption busqueda)
        {
            // Replaces the shared installed-forms list with a new empty one.
            VariablesGlobales.FormulariosInstalados = new List<Plantilla>();

            string nombreArchivo;

            string[] lstArchivosFormulario = Directory.GetFiles(rutaPlantilla, "*.xml", SearchOption.AllDirectories);
            foreach (string archivo in lstArchivosFormulario)
            {
                nombreArchivo = archivo;
                if (Path.GetFileName(archivo).Substring(0, 5) == "Form_")
                {
                    VariablesGlobales.FormulariosInstalados.Remove(utilitarios.RecuperarXmlToObjeto<Plantilla>(archivo));
                }
            }

            return true;
        }
        public bool CargarLibrerias(string rutaPlantilla, SearchOption busqueda)
        {
            List<Assembly> listaAssembly = new List<Assembly>();
            string nombreArchivo;
            
            #region Cargar assembly(librerias)

            // Every DLL under the folder tree is loaded with Assembly.LoadFrom, so its types
            // become visible through AppDomain.GetAssemblies, which is where
            // OperacionesGenerales.Instancia looks first for form types. A file that fails to load
            // is skipped and the rest continue.
            string[] lstArchivos = Directory.GetFiles(rutaPlantilla, "*.dll", SearchOption.AllDirectories);
            foreach (string archivo in lstArchivos)
            {
                nombreArchivo = archivo;
                try
                {
                    listaAssembly.Add(Assembly.LoadFrom(archivo));
                }
                catch(Exception ex)
                {
                    string message = ex.Message.ToString();  
                }
            }
            #endregion

            #region Cargar Formularios 

            // The global list is rebuilt from scratch here, so it ends up holding only the forms
            // found under rutaPlantilla; InstalarFormulario relies on this to merge new forms into
            // the previous list.
            VariablesGlobales.FormulariosInstalados = new List<Plantilla>();

            string nombreArchivo2;

            string[] lstArchivosFormulario = Directory.GetFiles(rutaPlantilla, "*.xml", SearchOption.AllDirectories);
            foreach (string archivo in lstArchivosFormulario)
            {
                nombreArchivo2 = archivo;
                // Only XML files whose name starts with "Form_" become Plantilla entries. A file
                // name shorter than five characters makes Substring throw, which leaves the method
                // and skips the remaining files.
                if (Path.GetFileName(archivo).Substring(0, 5) == "Form_")
                {
                    VariablesGlobales.FormulariosInstalados.Add(utilitarios.RecuperarXmlToObjeto<Plantilla>(archivo));
                }
            }
            #endregion

            return true;
        }
        /// <summary>
        /// Recupera las obligaciones que estan guardadas localmente
        /// </summary>
        public List<Obligacion> RecuperarVectorObligaciones()
        {
            try
            {
                // The update file is located by the logged-in NIT as XpathUsuarioLogueado + "\\" +
                // nit + "_" + NombeArchivoActualización. It is read through RecuperarArchivoDatos
                // with the same NIT and mapped to ArchivoActualizacion. RecuperarFechaDescarga and
                // OperacionesParametricas.RecuperarParametricasUsuario read the same file.
                string nit = VariablesGlobales.UsuarioLogueado;

                string archivoConfiguracion = utilitarios.RecuperarArchivoDatos(VariablesGlobales.XpathUsuarioLogueado + "\\" + nit + "_" +VariablesGlobales.NombeArchivoActualización, nit);

                ArchivoActualizacion archivo = utilitarios.MapearXmlToObject<ArchivoActualizacion>(archivoConfiguracion);

                return archivo.VectorObligaciones;
            }
            catch (Exception)
            {
                // A missing file or a failed mapping gives null, so callers must check for it.
                return null;
            }
        }
        /// <summary>
        /// Este método invoca a un WebService y retorna una lista de objetos Plantilla
        /// </summary>
        /// <param name="tipoUsuario"></param>
        public List<Plantilla> RecuperarFormulariosServicio(string tipoUsuario)
        {
            List<Plantilla> formularios = new List<Plantilla>();
            try
            {
                #region Recuperar formularios sevicio web
                string[] EnumVector = null;
                
                object[] parametros;
                string metodo=string.Empty;

                // Only the exact string "INDEPENDIENTE" selects ObtenerParametricas, which takes
                // the NIT as a number, two empty strings and the parametric name. Every other
                // value, including null, calls ObtenerParametricasDependiente with the name alone.
                // A non-numeric UsuarioLogueado throws in Convert.ToInt64 and yields the empty
                // list.
                if (tipoUsuario == "INDEPENDIENTE")
                {
                    EnumVector = new string[] { Enum.GetName(typeof(TipoParametrica), TipoParametrica.FORMULARIOSDISPONIBLES) };
                    metodo = "ObtenerParametricas";
                    parametros = new object[]  { Convert.ToInt64(VariablesGlobales.UsuarioLogueado),string.Empty, string.Empty, EnumVector };
                }
                else
                {
                    EnumVector = new string[] { Enum.GetName(typeof(TipoParametrica), TipoParametrica.FORMULARIOSDEPENDIENTES) };
                    metodo = "ObtenerParametricasDependiente";
                    parametros = new object[]  { EnumVector };
                }

                // The service reply must be an XML string; only the first ParametricaFacilito in
                // it is read.
                object response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", metodo, parametros);
                List<ParametricaFacilito> parametricas = utilitarios.MapearXmlToObject<List<ParametricaFacilito>>((string)response);

                #endregion

                #region Llenar Objeto Plantilla

                // Each Item.Parametro is a positional object array: 0 identifier, 1 form number, 2
                // tax abbreviation, 3 tax description, 4 form description, 5 version, 6 internal
                // version, 7 TipoArchivo name, 8 TipoDeclaracion name, 9 state, 10 start date, 13
                // size. Positions 11 and 12 are not read, and the array needs at least 14 entries.
                foreach (Item objItem in parametricas[0].Items)
                {
                    formularios.Add(new Plantilla
                    {
                        Identificador = Convert.ToInt32(((object[])objItem.Parametro)[0].ToString()),
                        Formulario = Convert.ToInt32(((object[])objItem.Parametro)[1].ToString()),
                        DescripcionFormulario = ((object[])objItem.Parametro)[4].ToString(),
                        SiglaImpuesto = ((object[])objItem.Parametro)[2].ToString(),
                        DescripcionImpuesto = ((object[])objItem.Parametro)[3].ToString(),
                        Version = ((object[])objItem.Parametro)[5].ToString(),
                        VersionInterna = ((object[])objItem.Parametro)[6].ToString(),
                        Estado = ((object[])objItem.Parametro)[9].ToString(),
                        TipoArchivo = (TipoArchivo)Enum.Parse(typeof(TipoArchivo), ((object[])objItem.Parametro)[7].ToString()),
                        TipoFormulario = (TipoDeclaracion)Enum.Parse(typeof(TipoDeclaracion), ((object[])objItem.Parametro)[8].ToString()),
                        FechaDesde = DateTime.Parse(((object[])objItem.Parametro)[10].ToString()),
                        Tamanio = String.Format("{0:0.000}", ((object[])objItem.Parametro)[13].ToString())
                    });
                }
                #endregion

                return formularios;
            }
            catch (Exception)
            {
                // Items parsed before a failure are kept: if the third of five items has an
                // unknown enum name, the first two are returned.
                return formularios;
            }
        }
        /// <summary>
        /// Descarga los formularios desde el ws
        /// </summary>
        /// <param name="formularios"></param>
        /// <param name="usuario"></param>
        /// <param name="clave"></param>
        /// <param name="nit"></param>
        public List<Plantilla> DescargarFormulario(List<int> formularios, string usuario,string clave, string nit)
        {
            try
            {
                // The form identifiers are sent as strings, in the same order as the input list.
                string[] arrformularios = new string[formularios.Count];
                int indice=0;
                foreach (int formulario in formularios)
                {
                    arrformularios[indice++] = formulario.ToString();
                }

                 object response;
                 
                // Both usuario and clave must be non-null to call DescargarFormulario with the NIT
                // and credentials; if either is null, the dependent method is called with the
                // identifiers alone.
                if (usuario!=null && clave!=null)
                {
                    object[] parametros = new object[] { Convert.ToInt64(VariablesGlobales.UsuarioLogueado), usuario, clave, arrformularios };
                    response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "DescargarFormulario", parametros);
                }
                else
                {
                    object[] parametros = new object[] { arrformularios };
                    response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "DescargarFormularioDepediente", parametros);
                }   

                List<Plantilla> formulariosServicioArchivos = utilitarios.MapearXmlToObject<List<Plantilla>>((string)response);


                string archivoPlantilla = string.Empty;
                foreach (Plantilla f in formulariosServicioArchivos)
                {
                    // Only packages whose VersionInterna equals the application's VersionInterna
                    // are written to disk; the others are still returned in the list, with no file
                    // saved.
                    if (f.VersionInterna==VariablesGlobales.VersionInterna)
                    {

                        // The zip name is built from the abbreviation, the form number (left out
                        // when it is 0) and the internal version. Abbreviation "AB", form 10 and
                        // version "3-0" give Form_AB10_3-0.zip, while form 0 gives
                        // Form_AB_3-0.zip. InstalarFormulario later expects a folder with this
                        // base name.
                        archivoPlantilla = VariablesGlobales.XpathPlantillas + "Form_" + f.SiglaImpuesto + (f.Formulario==0?string.Empty:f.Formulario.ToString()) + "_" + f.VersionInterna + ".zip";
                        if (!utilitarios.GuardarArchivos(f.ArchivoFormulario, archivoPlantilla))
                        {
                            // A failed save is thrown so the catch below turns it into a null
                            // result; files saved for earlier entries stay on disk.
                            throw new Exception();
                        }

                        if (!File.Exists(archivoPlantilla))
                        {
                            return null;
                        }
                    }
                }
                return formulariosServicioArchivos;   
            }
            catch (Exception)
            {
                return null;
            }
        }
        public List<Plantilla> RecuperarPlantillas(List<int> formularios)
        {
            List<Plantilla> plantillas = new List<Plantilla>();
            try
            {
                Plantilla objplantilla;
                string nombreArchivo;
                // Reads every Form_*.xml at any depth below XpathPlantillas and keeps those whose
                // Identificador appears in formularios; two files with the same identifier both
                // end up in the result.
                string[] lstArchivos = Directory.GetFiles(VariablesGlobales.XpathPlantillas, "Form_*.xml", SearchOption.AllDirectories);
                foreach (string archivo in lstArchivos)
                {
                    nombreArchivo = archivo;

                    objplantilla = utilitarios.RecuperarXmlToObjeto<Plantilla>(archivo);

                    if (formularios.IndexOf(objplantilla.Identificador) != -1)
                        plantillas.Add(objplantilla);
                }
                return plantillas;
            }
            catch(Exception)
            {
                // A file that cannot be read ends the scan and returns what was collected up to
                // then.
                return plantillas;
            }
        }
        public List<Plantilla> RecuperarFormulariosInstalados()
        {
            List<Plantilla> plantillas = new List<Plantilla>();

            try
            {
                Plantilla objplantilla;
                string nombreArchivo;
                // Same scan as RecuperarPlantillas but without filtering, so it reflects the files
                // on disk rather than the global FormulariosInstalados list.
                string[] lstArchivos = Directory.GetFiles(VariablesGlobales.XpathPlantillas, "Form_*.xml", SearchOption.AllDirectories);
                foreach (string archivo in lstArchivos)
                {
                    nombreArchivo = archivo;


                    objplantilla = utilitarios.RecuperarXmlToObjeto<Plantilla>(archivo);
                    plantillas.Add(objplantilla);
                }
                return plantillas;
            }
            catch (Exception)
            {
                return plantillas; 
            }
        }
        /// <summary>
        /// Obtiene la fecha de descarga
        /// </summary>
        public DateTime RecuperarFechaDescarga()
        {
            try
            {
                string nit = VariablesGlobales.UsuarioLogueado;

                string archivoConfiguracion = utilitarios.RecuperarArchivoDatos(VariablesGlobales.XpathUsuarioLogueado + "\\" + nit + "_" + VariablesGlobales.NombeArchivoActualización, nit);

                ArchivoActualizacion archivo = utilitarios.MapearXmlToObject<ArchivoActualizacion>(archivoConfiguracion);

                return archivo.FechaDescarga;
            }
            catch (Exception)
            {
                // DateTime.MinValue marks that the update file could not be read or mapped.
                return DateTime.MinValue;
            }
        }
    }
}

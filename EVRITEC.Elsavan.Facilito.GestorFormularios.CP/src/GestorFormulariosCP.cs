using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.Facilito.GestorFormularios.CP
{
    public class GestorFormulariosCP
    {
        #region Propiedades

        /// <summary>
        /// Saved-forms grid. Each PermiteX flag is paired with an icon column X, which shows the
        /// action icon when the flag is true and a shared offline icon otherwise.
        /// </summary>
        public DataTable dtFormularios;
        /// <summary>
        /// Due-dates grid, filled by ActualizaTablaVencimientos from the obligations in the user's
        /// update file.
        /// </summary>
        public DataTable dtVencimientos;
        /// <summary>
        /// Shared by the installed list and the download list; each Recuperar* method clears it
        /// before refilling, so only the last one called is shown.
        /// </summary>
        public DataTable dtPlantillas;

        /// <summary>
        /// Appended to the logged user's folder to find the saved FORM_*.zip files, so changing it
        /// moves where ObtenerFormulariosUsuario looks.
        /// </summary>
        public string subXpath = "\\Formularios";

        private OperacionesUsuario operacionesUsuario;
        private OperacionesFormulario operacionesFormulario;
        private OperacionesMenu operacionesMenu;
        private UtilitariosCP utilitarios;
        private OperacionesGenerales operacionesGenerales;

        #endregion

        #region Constructor

        public GestorFormulariosCP()
        {
            operacionesUsuario = new OperacionesUsuario();
            utilitarios = new UtilitariosCP();
            operacionesMenu = new OperacionesMenu();
            operacionesFormulario = new OperacionesFormulario();
            operacionesGenerales = new OperacionesGenerales();

            // The row-filling methods write cells by column name, so any renamed column here must
            // be renamed there too, or the assignment throws.
            dtFormularios = new DataTable(); // Formato de la tabla a mostrar.
            dtFormularios.Columns.Add("Id", typeof(string));
            dtFormularios.Columns.Add("Periodo", typeof(string));
            dtFormularios.Columns.Add("Impuesto", typeof(string));
            dtFormularios.Columns.Add("Formulario", typeof(string));
            dtFormularios.Columns.Add("NumeroOrden", typeof(string));
            dtFormularios.Columns.Add("NumeroTramite", typeof(string));
            dtFormularios.Columns.Add("FechaPago", typeof(string));
            dtFormularios.Columns.Add("Monto", typeof(string));
            dtFormularios.Columns.Add("Estado", typeof(string));
            dtFormularios.Columns.Add("Libreria", typeof(string));
            dtFormularios.Columns.Add("Instancia", typeof(string));
            dtFormularios.Columns.Add("XpathGuardado", typeof(string));
            dtFormularios.Columns.Add("PermiteEditar", typeof(bool));
            dtFormularios.Columns.Add("Editar", typeof(Bitmap));
            dtFormularios.Columns.Add("PermiteEliminar", typeof(bool));
            dtFormularios.Columns.Add("Eliminar", typeof(Bitmap));
            dtFormularios.Columns.Add("PermiteEnviar", typeof(bool));
            dtFormularios.Columns.Add("Enviar", typeof(Bitmap));
            dtFormularios.Columns.Add("PermiteGenerar", typeof(bool));
            dtFormularios.Columns.Add("Generar", typeof(Bitmap));
            dtFormularios.Columns.Add("PermiteVer", typeof(bool));
            dtFormularios.Columns.Add("Ver", typeof(Bitmap));
            dtFormularios.Columns.Add("PermiteImprimir", typeof(bool));
            dtFormularios.Columns.Add("Imprimir", typeof(Bitmap));
            dtFormularios.Columns.Add("TipoEnlace", typeof(string));

            dtVencimientos = new DataTable();
            dtVencimientos.Columns.Add("Id", typeof(string));
            dtVencimientos.Columns.Add("Periodo", typeof(string));
            dtVencimientos.Columns.Add("Impuesto", typeof(string));
            dtVencimientos.Columns.Add("Formulario", typeof(string));
            dtVencimientos.Columns.Add("FechaPlazo", typeof(string));
            dtVencimientos.Columns.Add("Estado", typeof(string));
            dtVencimientos.Columns.Add("PermiteDeclarar", typeof(bool));
            dtVencimientos.Columns.Add("Declarar", typeof(Bitmap));

            dtPlantillas = new DataTable();
            dtPlantillas.Columns.Add("Identificador", typeof(int));
            dtPlantillas.Columns.Add("TipoDeclaracion", typeof(string));
            dtPlantillas.Columns.Add("Formulario", typeof(string));
            dtPlantillas.Columns.Add("SiglaImpuesto", typeof(string));
            dtPlantillas.Columns.Add("Version", typeof(string));
            dtPlantillas.Columns.Add("DescripcionImpuesto", typeof(string));
            dtPlantillas.Columns.Add("DescripcionFormulario", typeof(string));
            dtPlantillas.Columns.Add("Instalado", typeof(bool));
            dtPlantillas.Columns.Add("Instalar", typeof(bool));
            dtPlantillas.Columns.Add("Tamanio", typeof(string));
        }
        #endregion

        #region Metodos publicos
        public void ActualizaTablaFormularios(EstadoFormulario filtro, string ordenacionPeriodo)
        {
            dtFormularios.Clear(); // Limpiar tabla
            // Counts only the rows actually added, so Ids stay consecutive: with three forms where
            // the second is filtered out, the rows get Ids 0 and 1.
            int i = 0;
            // Recupera el usuario logueado.
            string UsuarioLogueado = VariablesGlobales.UsuarioLogueado;
            OperacionesUsuario operaciones = new OperacionesUsuario();
            OperacionesFormulario operacionesF = new OperacionesFormulario();
            // Obtener el usuario logueado.          
            Contribuyente cont = operaciones.ObtenerContribuyente(UsuarioLogueado) as Contribuyente;
            Dependiente dep = operaciones.ObtenerContribuyente(UsuarioLogueado) as Dependiente;
            string nombreContribuyente = string.Empty;
            if (cont == null)
            {
                nombreContribuyente = dep.DescripcionContribuyente;
            }
            else
            {
                nombreContribuyente = cont.DescripcionContribuyente;
            }
            // Se recupera el vector con los formularios.
            try
            {
                List<CabeceraFormulario> vectorFormularios = new List<CabeceraFormulario>();
                // Only the exact text "Ascending" gives oldest-first; any other value, null
                // included, sorts newest-first by year and then month.
                if (ordenacionPeriodo == "Ascending")
                    vectorFormularios = ObtenerFormulariosUsuario(EstadoFormulario.Todos)
                                          .OrderBy(order => order.AnioPeriodo)
                                          .ThenBy(order => order.MesPeriodo)
                                          .ToList();
                else
                    vectorFormularios = ObtenerFormulariosUsuario(EstadoFormulario.Todos)
                                          .OrderByDescending(order => order.AnioPeriodo)
                                          .ThenByDescending(order => order.MesPeriodo)
                                          .ToList();

                foreach (CabeceraFormulario unFormulario in vectorFormularios)
                {
                    DataRow unRow = dtFormularios.NewRow();
                    unRow["Id"] = i.ToString();
                    unRow["Periodo"] = unFormulario.Periodo;
                    unRow["Impuesto"] = unFormulario.Impuesto;
                    unRow["Formulario"] = unFormulario.Formulario;
                    unRow["NumeroOrden"] = unFormulario.NumeroOrden;
                    unRow["NumeroTramite"] = unFormulario.NumeroTramite;
                    unRow["FechaPago"] = unFormulario.FechaPago.ToShortDateString();
                    unRow["Monto"] = unFormulario.Monto;
                    string ext = Path.GetFileNameWithoutExtension(unFormulario.XpathFormulario);
                    // The saved file name is split on underscores; a name with exactly seven
                    // parts, such as FORM_a_b_c_d_e_f, gets its last part (f) appended to the
                    // state text, as in "Generado - f".
                    string[] validador = ext.Split(new char[] { '_' });
                    if (validador.Count() == 7)
                        unRow["Estado"] = unFormulario.Estado.ToString() + " - " + validador.Last();
                    else
                        unRow["Estado"] = unFormulario.Estado;

                    unRow["Libreria"] = unFormulario.Libreria;
                    unRow["Instancia"] = unFormulario.Instancia;
                    unRow["XpathGuardado"] = unFormulario.XpathFormulario;
                    unRow["PermiteEditar"] = unFormulario.PropiedadEditar;
                    // Each icon is loaded from disk once per row and per column; a missing icon
                    // file throws and ends the refresh through the catch below.
                    unRow["Editar"] = unFormulario.PropiedadEditar ? Image.FromFile(VariablesGlobales.XpathImagenes + "Apps-text-editor.ico") : Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                    unRow["PermiteEliminar"] = unFormulario.PropiedadEliminar;
                    unRow["Eliminar"] = unFormulario.PropiedadEliminar ? Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-stop.ico") : Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                    unRow["PermiteEnviar"] = unFormulario.PropiedadEnviar;
                    unRow["Enviar"] = unFormulario.PropiedadEnviar ? Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-mail-forward.ico") : Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                    unRow["PermiteGenerar"] = unFormulario.PropiedadGenerar;
                    unRow["Generar"] = unFormulario.PropiedadGenerar ? Image.FromFile(VariablesGlobales.XpathImagenes + "Folder-new.ico") : Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                    unRow["PermiteVer"] = unFormulario.PropiedadVer;
                    unRow["Ver"] = unFormulario.PropiedadVer ? Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-document-find.ico") : Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                    unRow["PermiteImprimir"] = unFormulario.PropiedadImprimir;
                    unRow["Imprimir"] = unFormulario.PropiedadImprimir ? Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-print-preview.ico") : Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                    unRow["TipoEnlace"] = unFormulario.TipoEnlace;
                    // Matching on the state text, not the enum, lets a row whose Estado carries a
                    // file-name suffix still pass, because "Generado - f" contains "Generado".
                    if (unRow["Estado"].ToString().Contains(filtro.ToString()) || filtro == EstadoFormulario.Todos)
                    {
                        dtFormularios.Rows.Add(unRow);
                        i++;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Rebuilds dtVencimientos from the obligations in the user's update file, pairing each
        /// with the first saved form of the same period, tax and form code. When the file does not
        /// exist the table is left empty. Unlike the forms refresh there is no try here, so read,
        /// mapping or icon errors reach the caller.
        /// </summary>
        public void ActualizaTablaVencimientos()
        {
            dtVencimientos.Clear(); // Limpiar tabla
            int i = 0;
            // Recupera el usuario logueado.
            string UsuarioLogueado = VariablesGlobales.UsuarioLogueado;
            // Recuperar archivo de actualizacion.
            string XpathArchivoActualizacion = VariablesGlobales.XpathUsuarioLogueado + "\\" + UsuarioLogueado + "_" + VariablesGlobales.NombeArchivoActualización;
            // Verificar la existencia del archivo obligaciones
            if (File.Exists(XpathArchivoActualizacion))
            {
                // desencriptar y deserializar el archivo.
                string stringArchivoActualizacion = utilitarios.RecuperarArchivoDatos(XpathArchivoActualizacion, UsuarioLogueado);
                // The update file is decrypted for the logged user and then deserialized from XML
                // before its obligations are read.
                ArchivoActualizacion archivoActualizacion = utilitarios.MapearXmlToObject<ArchivoActualizacion>(stringArchivoActualizacion);
                List<CabeceraFormulario> formularios = ObtenerFormulariosUsuario(EstadoFormulario.Todos);

                foreach (Obligacion obligacion in archivoActualizacion.VectorObligaciones)
                {
                    // Obligations without a period are skipped and do not use up an Id.
                    if (obligacion.PeriodoAPresentar != null)
                    {
                        DataRow unRow = dtVencimientos.NewRow();
                        unRow["Id"] = i.ToString();
                        unRow["Periodo"] = obligacion.PeriodoAPresentar;
                        unRow["Impuesto"] = obligacion.SiglaImpuesto;
                        unRow["Formulario"] = obligacion.CodFormulario;
                        unRow["FechaPlazo"] = obligacion.ProximoVencimiento.ToShortDateString();
                        // If more than one saved form has the same period, tax and form code,
                        // the first one found is used.
                        var detalleForm = formularios.FirstOrDefault(form => form.Periodo == obligacion.PeriodoAPresentar && form.Impuesto == obligacion.SiglaImpuesto && form.Formulario == obligacion.CodFormulario);
                        if (detalleForm != null && formularios.Contains(detalleForm))
                        {
                            // The three checks run in order and a later match overwrites an
                            // earlier one. For a due date tomorrow with a Generado form, Estado
                            // first becomes PENDIENTE and then INCOMPLETO. Comparing with today's
                            // midnight treats a due date of today as not yet past.
                            if (obligacion.ProximoVencimiento >= DateTime.Now.Date)
                            {
                                unRow["Estado"] = "PENDIENTE";
                            }

                            if (obligacion.ProximoVencimiento >= DateTime.Now.Date && detalleForm.Estado == EstadoFormulario.Generado)
                            {
                                unRow["Estado"] = "INCOMPLETO";
                            }

                            if (obligacion.ProximoVencimiento < DateTime.Now.Date && detalleForm.Estado == EstadoFormulario.Generado)
                            {
                                unRow["Estado"] = "VENCIDO";
                            }

                            // Declaring is offered only when a matching saved form exists;
                            // otherwise the row stays PENDIENTE with the offline icon.
                            unRow["PermiteDeclarar"] = true;
                            unRow["Declarar"] = Image.FromFile(VariablesGlobales.XpathImagenes + "Apps-text-editor.ico");
                        }
                        else
                        {
                            unRow["PermiteDeclarar"] = false;
                            unRow["Estado"] = "PENDIENTE";
                            unRow["Declarar"] = Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                        }
                        dtVencimientos.Rows.Add(unRow);
                        i++;
                    }
                }
            }
        }

        public List<CabeceraFormulario> ObtenerFormulariosUsuario(EstadoFormulario filtro)
        {
            List<CabeceraFormulario> vectorFormularios = new List<CabeceraFormulario>();
            try
            {
                // Paso 1: Recuperar formularios desde el directorio del usuario en su sesion, con formato FORM_
                DirectoryInfo directorio = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado + subXpath);
                string[] files = Directory.GetFiles(directorio.ToString(), "FORM_" + "*.zip");

                Dictionary<string, byte[]> unaLista = new Dictionary<string, byte[]>();

                // Paso 2: Por lista recuperada, descomprimir para obtener las cabeceras de los formularios binarios
                foreach (string uno in files)
                {
                    bool resultado = UtilitariosCP.Descomprimir(uno, out unaLista);

                    // The header entry is decoded as UTF-16; a zip with no Cabecera.bin makes the
                    // dictionary lookup throw, which ends the scan.
                    string strCab = Encoding.Unicode.GetString(unaLista["Cabecera.bin"]);

                    CabeceraFormulario unaCabecera = utilitarios.MapearXmlToObject<CabeceraFormulario>(strCab);
                    // The period must be in month/year form: "03/2024" gives MesPeriodo 3 and
                    // AnioPeriodo 2024, which the forms grid uses for sorting.
                    string[] mesAnio = unaCabecera.Periodo.Split(new char[] { '/' });
                    unaCabecera.MesPeriodo = Convert.ToInt16(mesAnio[0]);
                    unaCabecera.AnioPeriodo = Convert.ToInt16(mesAnio[1]);

                    // Aplicar filtros de estado
                    if (filtro == EstadoFormulario.Todos)
                        vectorFormularios.Add(unaCabecera);
                    else
                    {
                        if (unaCabecera.Estado == filtro)
                            vectorFormularios.Add(unaCabecera);
                    }

                    unaLista.Clear();
                }

                return vectorFormularios;
            }
            catch (Exception)
            {
                return vectorFormularios;
            }
        }

        public bool VerificarConexion()
        {
            return utilitarios.VerificarConexion();
        }

        /// <summary>
        /// Installs a downloaded template zip and then registers it in the menu. The zip is deleted
        /// only after both steps succeed, so a failed install leaves it in place. On an exception
        /// the method returns false with an empty message.
        /// </summary>
        public bool InstalarFormulario(string fileName, out string resultado)
        {
            string mensaje = string.Empty;
            resultado = string.Empty;
            try
            {
                Plantilla plantillaFormulario = operacionesFormulario.InstalarFormulario(fileName, out mensaje);
                if (plantillaFormulario == null)
                {
                    // A null template means the install failed; the installer's own message is
                    // passed back to the caller.
                    resultado = mensaje;
                    return false;
                }

                if (!ActualizarMenu(plantillaFormulario))
                {
                    resultado = "Error al Actualizar el menu.";
                    return false;
                }
                File.Delete(fileName); // Eliminar archivo luego de instalacion.
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uninstalls the template and then removes its menu entry. If the menu step fails, the
        /// template has already been uninstalled.
        /// </summary>
        public bool DesinstalarFormulario(Plantilla plantilla, string fileName, out string resultado)
        {
            string mensaje = string.Empty;
            resultado = string.Empty;
            try
            {
                if (!operacionesFormulario.DesinstalarFormulario(fileName, out mensaje))
                {
                    resultado = mensaje;
                    return false;
                }

                if (!QuitarMenu(plantilla))
                {
                    resultado = "Error al eliminar el menu.";
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every top-level menu entry whose name equals the template's menu name and
        /// rewrites the menu file only when a match exists. It returns true when nothing matched as
        /// well, so it can be repeated without harm.
        /// </summary>
        public bool QuitarMenu(Plantilla plantillaFormulario)
        {
            OpcionCompuesta unMenu;
            try
            {
                // Paso 1: Recuperar menu XML
                unMenu = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico);
                // Paso 2: validar existencia
                if (unMenu.subOpciones.Exists(x => x.Nombre.Equals(plantillaFormulario.OpcionMenu.Nombre)))
                {
                    unMenu.subOpciones.RemoveAll(item => item.Nombre.Equals(plantillaFormulario.OpcionMenu.Nombre));
                    utilitarios.PersistirObjetoToXml<OpcionCompuesta>(unMenu, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuGrafico);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the template's entry to the top level of the menu, or refreshes the entry with the
        /// same name, and then rewrites the menu file. Only direct children of the root option are
        /// searched.
        /// </summary>
        public bool ActualizarMenu(Plantilla plantillaFormulario)
        {
            OpcionCompuesta unMenu;
            string identificador;
            OpcionMenu elemento;
            try
            {
                // Paso 1: Recuperar menu XML
                unMenu = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico);
                // Paso 2: validar existencia
                if (!unMenu.subOpciones.Exists(x => x.Nombre == plantillaFormulario.OpcionMenu.Nombre))
                {
                    identificador = operacionesMenu.ObtenerSiguienteIndentificador(unMenu);

                    // An empty identifier means no new entry is added, but the method still
                    // returns true.
                    if (identificador != string.Empty)
                    {
                        plantillaFormulario.OpcionMenu.Identificador = identificador;
                        // New entries always hang from ROOT. An existing entry takes its parent
                        // from the template instead, and it keeps its own Identificador.
                        plantillaFormulario.OpcionMenu.IdentificadorPadre = "ROOT";
                        // Links the menu entry to the template's record identifier, which is set
                        // on both the add and the update path.
                        plantillaFormulario.OpcionMenu.IdentificadorBD = plantillaFormulario.Identificador;

                        unMenu.Agregar(plantillaFormulario.OpcionMenu);
                        utilitarios.PersistirObjetoToXml<OpcionCompuesta>(unMenu, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuGrafico);
                    }
                }
                else
                {
                    elemento = unMenu.subOpciones.Find(x => x.Nombre == plantillaFormulario.OpcionMenu.Nombre);
                    elemento.IdentificadorPadre = plantillaFormulario.OpcionMenu.IdentificadorPadre;
                    elemento.Nombre = plantillaFormulario.OpcionMenu.Nombre;
                    elemento.Descripcion = plantillaFormulario.OpcionMenu.Descripcion;
                    elemento.Imagen = plantillaFormulario.OpcionMenu.Imagen;
                    elemento.Libreria = plantillaFormulario.OpcionMenu.Libreria;
                    elemento.Intancia = plantillaFormulario.OpcionMenu.Intancia;
                    elemento.VersionLibreria = plantillaFormulario.OpcionMenu.VersionLibreria;
                    elemento.TipoEnlace = plantillaFormulario.OpcionMenu.TipoEnlace;
                    elemento.Habilitado = plantillaFormulario.OpcionMenu.Habilitado;
                    elemento.Modal = plantillaFormulario.OpcionMenu.Modal;
                    elemento.RecuperarDeCache = plantillaFormulario.OpcionMenu.RecuperarDeCache;
                    elemento.Fondo = plantillaFormulario.OpcionMenu.Fondo;
                    elemento.DescripcionContribuyente = plantillaFormulario.OpcionMenu.DescripcionContribuyente;
                    elemento.Guardar = plantillaFormulario.OpcionMenu.Guardar;
                    elemento.IdentificadorBD = plantillaFormulario.Identificador;

                    utilitarios.PersistirObjetoToXml<OpcionCompuesta>(unMenu, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuGrafico);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Relaunches the executable with two arguments: the zip name without extension, then the
        /// full path in single quotes. For C:\p\Form_X200_3.zip they are Form_X200_3 and
        /// 'C:\p\Form_X200_3.zip'. It returns false on every path, so its result cannot signal
        /// success.
        /// </summary>
        public bool ActualizarFormulario(string fileName, out string resultado)
        {
            string mensaje = string.Empty;
            resultado = string.Empty;
            try
            {
                string exePath = Path.GetFileNameWithoutExtension(fileName);
                // Application.Exit only closes the forms and message loops, so the following
                // Process.Start still runs and launches the new instance. Called from a modal window
                // under Mono, Exit ends only that window's loop: the main window ends the process
                // when it returns.
                Application.Exit();
                // The arguments are joined into one string, so a path with spaces relies on the
                // quotes for the receiving side to keep it together.
                Process.Start(Application.ExecutablePath, exePath + " '" + fileName + "'");
            }
            catch (Exception)
            {

            }
            return false;
        }

        public List<Obligacion> RecuperarVectorObligaciones()
        {
            List<Obligacion> vector = operacionesFormulario.RecuperarVectorObligaciones();
            return vector;
        }

        /// <summary>
        /// Fills dtPlantillas with the installed templates, each marked Instalado; TipoDeclaracion
        /// and Instalar are left empty here. Errors are swallowed and leave whatever rows were
        /// added.
        /// </summary>
        public void RecuperarFormulariosInstalados()
        {
            try
            {
                dtPlantillas.Clear();
                List<Plantilla> plantillas = operacionesFormulario.RecuperarFormulariosInstalados();
                foreach (Plantilla unaPlantilla in plantillas)
                {
                    DataRow unRow = dtPlantillas.NewRow();
                    unRow["Identificador"] = unaPlantilla.Identificador;
                    unRow["Formulario"] = unaPlantilla.Formulario;
                    unRow["SiglaImpuesto"] = unaPlantilla.SiglaImpuesto;
                    unRow["Version"] = unaPlantilla.Version;
                    unRow["DescripcionImpuesto"] = unaPlantilla.DescripcionImpuesto;
                    unRow["DescripcionFormulario"] = unaPlantilla.DescripcionFormulario;
                    unRow["Instalado"] = true;
                    unRow["Tamanio"] = unaPlantilla.Tamanio;
                    dtPlantillas.Rows.Add(unRow);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the service's templates for the user type and marks which are already installed.
        /// It does this with a left outer join on form, tax code and internal version. Only
        /// templates built for this application's internal version are kept.
        /// </summary>
        public void RecuperarFormulariosADescargar(string tipoUsuario)
        {
            try
            {
                dtPlantillas.Clear();
                List<Plantilla> plantillas = operacionesFormulario.RecuperarFormulariosServicio(tipoUsuario);
                List<Plantilla> plantillasInstaladas = operacionesFormulario.RecuperarFormulariosInstalados();
                // GroupJoin followed by SelectMany over DefaultIfEmpty is the LINQ left join. A
                // service template with no installed match yields one row with form null
                // (Instalado false). One that matches two installed entries yields two rows.
                var resultado = plantillas.GroupJoin(plantillasInstaladas,
                                servicio => new { servicio.Formulario, servicio.SiglaImpuesto, servicio.VersionInterna },
                                instalada => new { instalada.Formulario, instalada.SiglaImpuesto, instalada.VersionInterna },
                                (servicio, Aux) => new { servicio, Aux })
                                .SelectMany(f => f.Aux.DefaultIfEmpty(), (f, form) => new { f, form })
                                .Where(f => f.f.servicio.VersionInterna == VariablesGlobales.VersionInterna)
                                .Select(f => new
                                {
                                    f.f.servicio.Identificador,
                                    f.f.servicio.DescripcionFormulario,
                                    f.f.servicio.DescripcionImpuesto,
                                    f.f.servicio.Formulario,
                                    f.f.servicio.SiglaImpuesto,
                                    TipoDeclaracion = f.f.servicio.TipoFormulario,
                                    f.f.servicio.Version,
                                    f.f.servicio.OpcionMenu,
                                    Instalado = f.form == null ? false : true,
                                    f.f.servicio.Tamanio
                                }).ToList();
                foreach (var uno in resultado)
                {
                    DataRow unRow = dtPlantillas.NewRow();
                    unRow["Identificador"] = uno.Identificador;
                    unRow["TipoDeclaracion"] = uno.TipoDeclaracion;
                    unRow["Formulario"] = uno.Formulario;
                    unRow["SiglaImpuesto"] = uno.SiglaImpuesto;
                    unRow["Version"] = uno.Version;
                    unRow["DescripcionImpuesto"] = uno.DescripcionImpuesto;
                    unRow["DescripcionFormulario"] = uno.DescripcionFormulario;
                    unRow["Instalado"] = uno.Instalado;
                    unRow["Tamanio"] = uno.Tamanio;
                    dtPlantillas.Rows.Add(unRow);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uninstalls the selected templates one by one and stops at the first failure. Templates
        /// processed before it stay uninstalled, and the failure message is returned.
        /// </summary>
        public bool DesinstalarFormularios(List<int> formularios, out string resultado)
        {
            string fileName = string.Empty;
            string msgResultado;
            List<Plantilla> plantillasF = operacionesFormulario.RecuperarPlantillas(formularios);
            foreach (Plantilla item in plantillasF)
            {
                // The name is built as Form_ + tax code + form number + _ + internal version, with
                // the number left out when it is 0. Tax X, form 200, version 3 gives Form_X200_3,
                // and form 0 gives Form_X_3. No .zip is added here.
                fileName = VariablesGlobales.XpathPlantillas + "Form_" + item.SiglaImpuesto + (item.Formulario == 0 ? string.Empty : item.Formulario.ToString()) + "_" + item.VersionInterna;
                if (!DesinstalarFormulario(item, fileName, out msgResultado))
                {
                    resultado = msgResultado;
                    return false;
                }
            }

            resultado = string.Empty;
            return true;
        }

        /// <summary>
        /// Downloads the selected templates and installs each one. A null list from the download
        /// step means the copy failed. The loop stops at the first template of another internal
        /// version or the first failed install, and templates installed before that point stay
        /// installed.
        /// </summary>
        public bool DescargarFormularios(List<int> formularios, string usuario, string clave, out string resultado)
        {
            List<Plantilla> lUnaLista = operacionesFormulario.DescargarFormulario(formularios, usuario, clave, VariablesGlobales.UsuarioLogueado);
            if (!(lUnaLista is null))
            {
                string strfileName = string.Empty,
                        strResultadoInstall;
                foreach (Plantilla i in lUnaLista)
                {
                    if (i.VersionInterna == VariablesGlobales.VersionInterna)
                    {
                        // The same naming rule as the uninstall path, with .zip appended because
                        // this is the downloaded archive.
                        strfileName = VariablesGlobales.XpathPlantillas + "Form_" + i.SiglaImpuesto + (i.Formulario == 0 ? string.Empty : i.Formulario.ToString()) + "_" + i.VersionInterna + ".zip";
                        if (!InstalarFormulario(strfileName, out strResultadoInstall))
                        {
                            resultado = strResultadoInstall;
                            return false;
                        }
                    }
                    else
                    {
                        resultado = string.Format("La versión que está intentando instalar del módulo {0} {1} {2}\nno es compatible con la versión del aplicativo Agentes.", i.SiglaImpuesto, i.Formulario, i.Version);
                        return false;
                    }
                }
            }
            else
            {
                resultado = "No se pudo copiar el archivo zip a la ruta especificada.";
                return false;
            }
            resultado = string.Empty;
            return true;
        }

        /// <summary>
        /// After a successful download the application restarts in update mode with the downloaded
        /// module (one at a time) so the new template is applied on startup.
        /// </summary>
        public void DescargarFormulariosActualizacion(List<int> formularios, string usuario, string clave)
        {
            try
            {
                List<Plantilla> lUnaLista = operacionesFormulario.DescargarFormulario(formularios, usuario, clave, VariablesGlobales.UsuarioLogueado);
                if (!(lUnaLista is null) ) 
                {
                    string resultado;
                    // Only the first downloaded template is used for the restart; an empty list
                    // throws here and surfaces through the catch below.
                    ActualizarFormulario(VariablesGlobales.XpathPlantillas + "Form_" + lUnaLista[0].SiglaImpuesto + (lUnaLista[0].Formulario == 0 ? string.Empty : lUnaLista[0].Formulario.ToString()) + "_" + lUnaLista[0].VersionInterna + ".zip", out resultado);
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the original message, so callers see
                // neither the original type nor its stack.
                throw new Exception(ex.Message);
            }
        }

        public DateTime RecuperarFechaDescarga()
        {
            DateTime resultado = operacionesFormulario.RecuperarFechaDescarga();

            return resultado;
        }

        /// <summary>
        /// The parameter order differs from the callee's: nit is passed first, then usuario and
        /// clave.
        /// </summary>
        public AutenticarResponse InvocarServicioAutenticacion(string usuario, string clave, string nit)
        {
            return operacionesGenerales.InvocarServicioAutenticacion(nit, usuario, clave);
        }
        #endregion
    }
}

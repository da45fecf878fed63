/*
 * Fills three DataTables that back the form grids: the logged-in user's saved forms, their tax
 * deadlines and the templates offered for download. Saved forms come from the "FORM_*.zip" files
 * in the user's forms folder. The "Cabecera.bin" entry of each zip is read and mapped to a
 * CabeceraFormulario, and both the saved-forms table and the deadline matching use that list.
 * Installing a template goes through DescargarFormularios, then InstalarFormulario, then
 * ActualizarMenu, which adds or refreshes the form's option in two XML menu files. The update
 * paths call Application.Exit and start the executable again, passing the form library and zip
 * path as arguments.
 */
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.Facilito.GestorFormularios.CP
{
    /// <summary>
    /// Holds the table instances for its whole life: each refresh method clears the table and
    /// refills it rather than replacing it, so a grid bound to one of these fields stays bound.
    /// </summary>
    public class GestorFormulariosCP
    {
        #region Campos

        /// <summary>
        /// Filled by ActualizaTablaFormularios with one row per saved form that passes the state
        /// filter.
        /// </summary>
        public DataTable dtFormularios;
        /// <summary>
        /// Filled by ActualizaTablaVencimientos with one row per obligation that has a period to
        /// present.
        /// </summary>
        public DataTable dtVencimientos;

        /// <summary>
        /// Filled by RecuperarFormulariosADescargar with one row per service template and
        /// installed-match pairing.
        /// </summary>
        public DataTable dtPlantillas; 

        /// <summary>
        /// Appended to VariablesGlobales.XpathUsuarioLogueado to locate the folder scanned for
        /// saved form zips.
        /// </summary>
        public string subXpath = @"\Formularios";

        private OperacionesUsuario operacionesUsuario;

        private OperacionesFormulario operacionesFormulario;

        private OperacionesMenu operacionesMenu;

        private UtilitariosCP utilitarios;

        private OperacionesGenerales operacionesGenerales;

        #endregion

        #region Constructor
        /// <summary>
        /// Creates the helpers and defines the column schemas. The refresh methods write by column
        /// name, and a DataRow indexer throws for an unknown column, so a renamed column here must
        /// be renamed there too.
        /// </summary>
        public GestorFormulariosCP()
        {
            operacionesUsuario = new OperacionesUsuario();
            utilitarios = new UtilitariosCP();
            operacionesMenu = new OperacionesMenu();
            operacionesFormulario = new OperacionesFormulario();
            operacionesGenerales = new OperacionesGenerales();

            #region DataTable Formularios
            dtFormularios = new DataTable();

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

            // Each Permite* flag is paired with an image column whose icon is picked from that
            // flag when the row is filled.
            dtFormularios.Columns.Add("PermiteEditar", typeof(bool));

            dtFormularios.Columns.Add("Editar", typeof(System.Drawing.Bitmap));

            dtFormularios.Columns.Add("PermiteEliminar", typeof(bool));

            dtFormularios.Columns.Add("Eliminar", typeof(System.Drawing.Bitmap));

            dtFormularios.Columns.Add("PermiteEnviar", typeof(bool));

            dtFormularios.Columns.Add("Enviar", typeof(System.Drawing.Bitmap));

            dtFormularios.Columns.Add("PermiteGenerar", typeof(bool));

            dtFormularios.Columns.Add("Generar", typeof(System.Drawing.Bitmap));

            dtFormularios.Columns.Add("PermiteVer", typeof(bool));

            dtFormularios.Columns.Add("Ver", typeof(System.Drawing.Bitmap));

            dtFormularios.Columns.Add("PermiteImprimir", typeof(bool));

            dtFormularios.Columns.Add("Imprimir", typeof(System.Drawing.Bitmap));

            dtFormularios.Columns.Add("TipoEnlace", typeof(string));
            #endregion

            #region DataTable Vencimientos
            dtVencimientos = new DataTable();

            dtVencimientos.Columns.Add("Id", typeof(string));

            dtVencimientos.Columns.Add("Periodo", typeof(string));

            dtVencimientos.Columns.Add("Impuesto", typeof(string));

            dtVencimientos.Columns.Add("Formulario", typeof(string));

            dtVencimientos.Columns.Add("FechaPlazo", typeof(string));

            dtVencimientos.Columns.Add("Estado", typeof(string));

            dtVencimientos.Columns.Add("PermiteDeclarar", typeof(bool));

            dtVencimientos.Columns.Add("Declarar", typeof(System.Drawing.Bitmap));
            #endregion

            #region DataTable Plantillas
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
            #endregion

        } 
        #endregion

        #region Métodos
        /// <summary>
        /// Rebuilds dtFormularios. It loads every saved form, sorts it by period, and keeps only
        /// the rows whose state text matches filtro. Any exception ends the loop and leaves the
        /// rows added so far.
        /// </summary>
        public void ActualizaTablaFormularios(EstadoFormulario filtro, string ordenacionPeriodo)
        {

            dtFormularios.Clear();

            int i = 0;

            string usuarioLogueado = VariablesGlobales.UsuarioLogueado;

            OperacionesUsuario op = new OperacionesUsuario();

            OperacionesFormulario of = new OperacionesFormulario();

            // The same lookup is cast two ways. With as, c is null unless the result is a
            // Contribuyente, and d is null unless it is a Dependiente.
            Contribuyente c = op.ObtenerContribuyente(usuarioLogueado) as Contribuyente;

            Dependiente d = op.ObtenerContribuyente(usuarioLogueado) as Dependiente;

            string descripcion = string.Empty;

            if (c == null)
            {

                descripcion = d.DescripcionContribuyente;

            }
            else
            {
                descripcion = c.DescripcionContribuyente;

            }

            try
            {
                List<CabeceraFormulario> listaFormulariosUsuario = new List<CabeceraFormulario>();

                // Ascending order is used only when the argument is exactly "Ascending", and any
                // other value sorts newest first. Sorting is by year and then by month, so
                // "12/2022" comes before "03/2023" in ascending order.
                if (ordenacionPeriodo == "Ascending")
                {
                    listaFormulariosUsuario = ObtenerFormulariosUsuario(EstadoFormulario.TODOS).OrderBy(order => order.AnioPeriodo).ThenBy(order => order.MesPeriodo).ToList();
                }
                else
                {
                    listaFormulariosUsuario = ObtenerFormulariosUsuario(EstadoFormulario.TODOS).OrderByDescending(order => order.AnioPeriodo).ThenByDescending(order => order.MesPeriodo).ToList();
                }



                foreach (CabeceraFormulario itemFormularios in listaFormulariosUsuario)
                {
                    DataRow dr = dtFormularios.NewRow();

                    // i only advances when a row passes the filter, so the Ids of the kept rows
                    // run 0, 1, 2 with no gaps.
                    dr["Id"] = i.ToString();

                    dr["Periodo"] = itemFormularios.Periodo;

                    dr["Impuesto"] = itemFormularios.Impuesto;

                    dr["Formulario"] = itemFormularios.Formulario;

                    dr["NumeroOrden"] = itemFormularios.NumeroOrden;

                    dr["NumeroTramite"] = itemFormularios.NumeroTramite;

                    // ToShortDateString formats with the current culture, so this column's text
                    // depends on the machine's regional settings.
                    dr["FechaPago"] = itemFormularios.FechaPago.ToShortDateString();

                    dr["Monto"] = itemFormularios.Monto;

                    // The saved file name, without its extension, is split on underscores. A name
                    // such as "FORM_a_b_c_d_e_f" gives seven parts, so " - f" is appended to the
                    // state. Any other count shows the state alone.
                    string name = Path.GetFileNameWithoutExtension(itemFormularios.XpathFormulario);
                    string[] partsName = name.Split('_');

                    if (partsName.Count() == 7)
                        dr["Estado"] = itemFormularios.Estado + " - " + partsName.Last();
                    else
                        dr["Estado"] = itemFormularios.Estado;

                    dr["Libreria"] = itemFormularios.Libreria;

                    dr["Instancia"] = itemFormularios.Instancia;

                    dr["XpathGuardado"] = itemFormularios.XpathFormulario;

                    dr["PermiteEditar"] = itemFormularios.PropiedadEditar;

                    // Each icon is loaded from disk with Image.FromFile for every row, and
                    // "offline.ico" is shown when the action is not allowed. A missing icon file
                    // throws and ends the refresh through the catch below.
                    dr["Editar"] = itemFormularios.PropiedadEditar ? System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Apps-text-editor.ico") : System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");

                    dr["PermiteEliminar"] = itemFormularios.PropiedadEliminar;

                    dr["Eliminar"] = itemFormularios.PropiedadEliminar ? System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-stop.ico") : System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");

                    dr["PermiteEnviar"] = itemFormularios.PropiedadEnviar;

                    dr["Enviar"] = itemFormularios.PropiedadEnviar ? System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-mail-forward.ico") : System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");

                    dr["PermiteGenerar"] = itemFormularios.PropiedadGenerar;

                    dr["Generar"] = itemFormularios.PropiedadGenerar ? System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Folder-new.ico") : System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");

                    dr["PermiteVer"] = itemFormularios.PropiedadVer;

                    dr["Ver"] = itemFormularios.PropiedadVer ? System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-document-find.ico") : System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");

                    dr["PermiteImprimir"] = itemFormularios.PropiedadImprimir;

                    dr["Imprimir"] = itemFormularios.PropiedadImprimir ? System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Actions-print-preview.ico") : System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");

                    dr["TipoEnlace"] = itemFormularios.TipoEnlace;
                   
                    if (dr["Estado"].ToString().Contains(filtro.ToString()) || filtro == EstadoFormulario.TODOS)
                    {
                        dtFormularios.Rows.Add(dr);

                        i++;
                    }


                }

            }
            catch (Exception ex)
            {

            }



        }

        /// <summary>
        /// Rebuilds dtVencimientos from the user's update file, named "&lt;user&gt;_" plus
        /// VariablesGlobales.NombeArchivoActualización. When the file does not exist, the table is
        /// left empty. Obligations whose PeriodoAPresentar is null are skipped. This method has no
        /// catch, so a failure to read or map the file reaches the caller.
        /// </summary>
        public void ActualizaTablaVencimientos()
        {
            dtVencimientos.Clear();

            int i = 0;

            string usuarioLogueado = VariablesGlobales.UsuarioLogueado;

            string xpath = VariablesGlobales.XpathUsuarioLogueado + @"\" + usuarioLogueado + "_" + VariablesGlobales.NombeArchivoActualización;

            if (File.Exists(xpath))
            {
                string xmlDatos = utilitarios.RecuperarArchivoDatos(xpath, usuarioLogueado);

                ArchivoActualizacion archivoObjeto = utilitarios.MapearXmlToObject<ArchivoActualizacion>(xmlDatos);

                // All saved forms are loaded once, so each obligation below is matched against the
                // same in-memory list.
                List<CabeceraFormulario> listaFormulariosUsuario = ObtenerFormulariosUsuario(EstadoFormulario.TODOS);

                foreach (var itemObligaciones in archivoObjeto.VectorObligaciones)
                {
                    if (itemObligaciones.PeriodoAPresentar != null)
                    {

                        DataRow dr = dtVencimientos.NewRow();

                        dr["Id"] = i.ToString();

                        dr["Periodo"] = itemObligaciones.PeriodoAPresentar;

                        dr["Impuesto"] = itemObligaciones.SiglaImpuesto;

                        dr["Formulario"] = itemObligaciones.CodFormulario;

                        dr["FechaPlazo"] = itemObligaciones.ProximoVencimiento.ToShortDateString();



                        // A match needs the same period, tax and form code. If several saved forms
                        // share all three, the first one found is used.
                        CabeceraFormulario objetoFormularios = listaFormulariosUsuario.FirstOrDefault(f => f.Periodo == itemObligaciones.PeriodoAPresentar && f.Impuesto == itemObligaciones.SiglaImpuesto && f.Formulario == itemObligaciones.CodFormulario);

                        // When a matching saved form exists, the later checks overwrite earlier
                        // ones. Suppose today is the 10th. Due on the 12th gives PENDIENTE, or
                        // INCOMPLETO if the form is incomplete. Due on the 8th with an incomplete
                        // form gives VENCIDO. Due on the 8th with any other state leaves Estado
                        // empty.
                        if (objetoFormularios != null && listaFormulariosUsuario.Contains(objetoFormularios))
                        {

                            if (itemObligaciones.ProximoVencimiento >= DateTime.Now.Date)
                            {
                                dr["Estado"] = "PENDIENTE";
                            }
                            if (itemObligaciones.ProximoVencimiento >= DateTime.Now.Date && objetoFormularios.Estado == EstadoFormulario.INCOMPLETO)
                            {
                                dr["Estado"] = "INCOMPLETO";
                            }
                            if (itemObligaciones.ProximoVencimiento < DateTime.Now.Date && objetoFormularios.Estado == EstadoFormulario.INCOMPLETO)
                            {
                                dr["Estado"] = "VENCIDO";
                            }

                            // Declaring is offered only for obligations that already have a saved
                            // form.
                            dr["PermiteDeclarar"] = true;

                            dr["Declarar"] = System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "Apps-text-editor.ico");

                        }
                        else
                        {
                            dr["PermiteDeclarar"] = false;

                            dr["Estado"] = "PENDIENTE";

                            dr["Declarar"] = System.Drawing.Image.FromFile(VariablesGlobales.XpathImagenes + "offline.ico");
                        }



                        dtVencimientos.Rows.Add(dr);

                        i++;


                    }




                }
            }


        }

        public List<CabeceraFormulario> ObtenerFormulariosUsuario(EstadoFormulario filtro)
        {
            List<CabeceraFormulario> listaCabeceraFormularios = new List<CabeceraFormulario>();

            try
            {
                DirectoryInfo directorio = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado + subXpath);

                // On Windows the search pattern ignores case, so names starting with "Form_" match
                // as well as "FORM_".
                string[] files = System.IO.Directory.GetFiles(directorio.ToString(), "FORM_*.zip");

                Dictionary<string, byte[]> contenidoZip = new Dictionary<string, byte[]>();

                foreach (var itemFormulario in files)
                {
                    // Descomprimir fills the dictionary with entry name to bytes. The header entry
                    // is then decoded as UTF-16, which is what Encoding.Unicode reads.
                    bool resultado = UtilitariosCP.Descomprimir(itemFormulario, ref contenidoZip);

                    string xml = System.Text.Encoding.Unicode.GetString(contenidoZip["Cabecera.bin"]);

                    CabeceraFormulario cabecera = utilitarios.MapearXmlToObject<CabeceraFormulario>(xml);

                    // Periodo is read as month then year around a slash, so "07/2021" sets
                    // MesPeriodo to 7 and AnioPeriodo to 2021. These are the sort keys used by
                    // ActualizaTablaFormularios.
                    string[] periodo = cabecera.Periodo.Split('/');

                    cabecera.MesPeriodo = Convert.ToInt16(periodo[0]);

                    cabecera.AnioPeriodo = Convert.ToInt16(periodo[1]);

                    if (filtro != EstadoFormulario.TODOS)
                    {
                        if (cabecera.Estado == filtro)
                        {
                            listaCabeceraFormularios.Add(cabecera);
                        }
                    }
                    else
                    {
                        listaCabeceraFormularios.Add(cabecera);
                    }

                    // The dictionary is reused for every zip. Clearing it keeps one file's entries
                    // from being read as another's.
                    contenidoZip.Clear();

                }

                return listaCabeceraFormularios;
            }
            catch (Exception ex)
            {
                return listaCabeceraFormularios;
            }


        }

        public bool VerificarConexion()
        {
            return utilitarios.VerificarConexion();
        }

        /// <summary>
        /// Installs one template zip and registers it in the menus. A null template means the
        /// installer failed, and the text it returned through fileNameBin becomes resultado. If the
        /// menu update fails, a fixed message is returned. If an exception is thrown, the result is
        /// false and resultado stays empty.
        /// </summary>
        public bool InstalarFormulario(string fileName, out string resultado)
        {
            string fileNameBin = string.Empty;

            resultado = string.Empty;

            try
            {
                Plantilla plantillaFormulario = operacionesFormulario.InstalarFormulario(fileName, ref fileNameBin);

                if (plantillaFormulario == null)
                {
                    resultado = fileNameBin;

                    return false;
                }


                if (!ActualizarMenu(plantillaFormulario))
                {
                    resultado = "Error al Actualizar el menu.";

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {

                return false;
            }
        }

        /// <summary>
        /// Adds or refreshes the template's option under a parent in the top menu: "OP-1-1" for
        /// Sustantiva forms and "OP-1-2" for the rest. It then does the same under "OP-1" in the
        /// graphic menu. Options are matched by Nombre, so installing again updates the existing
        /// option instead of adding a second one. Any exception, including a failed cast, returns
        /// false. The top menu may already be saved by then.
        /// </summary>
        public bool ActualizarMenu(Plantilla plantillaFormulario)
        {
            string identificadorOpcion = string.Empty;

            if (plantillaFormulario.TipoFormulario == TipoDeclaracion.Sustantiva)
                identificadorOpcion = "OP-1-1";
            else
                identificadorOpcion = "OP-1-2";

            try
            {
                #region Menu Superior
                OpcionCompuesta menu = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuSuperior);

                OpcionMenu opcionEncontrada = null;

                OpcionCompuesta opcionBuscar = (OpcionCompuesta)operacionesMenu.BuscarMenu(menu, identificadorOpcion);

                if (!opcionBuscar.subOpciones.Exists(x => x.Nombre == plantillaFormulario.OpcionMenu.Nombre))
                {
                    // A new option is added and saved only when the menu helper supplies a next
                    // identifier. An empty result leaves the menu unchanged and still counts as
                    // success.
                    string resultado = operacionesMenu.ObtenerSiguienteIndentificador(opcionBuscar);

                    if (resultado != string.Empty)
                    {
                        plantillaFormulario.OpcionMenu.Identificador = resultado;

                        opcionBuscar.Agregar(plantillaFormulario.OpcionMenu);

                        utilitarios.PersistirObjetoToXml(menu, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuSuperior);
                    }
                }
                else
                {
                    // Every copied field except Identificador is updated, so the existing option
                    // keeps its place and id.
                    opcionEncontrada = opcionBuscar.subOpciones.Find(x => x.Nombre == plantillaFormulario.OpcionMenu.Nombre);

                    opcionEncontrada.DescripcionContribuyente = plantillaFormulario.OpcionMenu.DescripcionContribuyente;

                    opcionEncontrada.Fondo = plantillaFormulario.OpcionMenu.Fondo;

                    opcionEncontrada.Habilitado = plantillaFormulario.OpcionMenu.Habilitado;

                    opcionEncontrada.Imagen = plantillaFormulario.OpcionMenu.Imagen;

                    opcionEncontrada.Intancia = plantillaFormulario.OpcionMenu.Intancia;

                    opcionEncontrada.Libreria = plantillaFormulario.OpcionMenu.Libreria;

                    opcionEncontrada.Modal = plantillaFormulario.OpcionMenu.Modal;

                    opcionEncontrada.Nombre = plantillaFormulario.OpcionMenu.Nombre;

                    opcionEncontrada.ServerEnvioNotas = plantillaFormulario.OpcionMenu.ServerEnvioNotas;

                    opcionEncontrada.VersionLibreria = plantillaFormulario.OpcionMenu.VersionLibreria;

                    utilitarios.PersistirObjetoToXml(menu, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuSuperior);
                }

                #endregion

                #region Menu Grafico
                
                OpcionCompuesta menuGrafico = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico);

                //Declaraciones
                identificadorOpcion = "OP-1";

                OpcionCompuesta opcionBuscarGrafico = (OpcionCompuesta)operacionesMenu.BuscarMenu(menuGrafico, identificadorOpcion);

                if (!opcionBuscarGrafico.subOpciones.Exists(x => x.Nombre == plantillaFormulario.OpcionMenu.Nombre))
                {
                    string resultado = operacionesMenu.ObtenerSiguienteIndentificador(opcionBuscarGrafico);

                    if (resultado != string.Empty)
                    {
                        // This overwrites the Identificador set for the top menu on the same
                        // OpcionMenu object. The top menu file was already written above, so what
                        // it saved is not affected.
                        plantillaFormulario.OpcionMenu.Identificador = resultado;

                        plantillaFormulario.OpcionMenu.IdentificadorPadre = "OP-1";

                        opcionBuscarGrafico.Agregar(plantillaFormulario.OpcionMenu);

                        utilitarios.PersistirObjetoToXml(menuGrafico, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuGrafico);
                    }
                }
                else
                {
                    opcionEncontrada = opcionBuscarGrafico.subOpciones.Find(x => x.Nombre == plantillaFormulario.OpcionMenu.Nombre);

                    opcionEncontrada.DescripcionContribuyente = plantillaFormulario.OpcionMenu.DescripcionContribuyente;

                    opcionEncontrada.Fondo = plantillaFormulario.OpcionMenu.Fondo;

                    opcionEncontrada.Habilitado = plantillaFormulario.OpcionMenu.Habilitado;

                    opcionEncontrada.Imagen = plantillaFormulario.OpcionMenu.Imagen;

                    opcionEncontrada.Intancia = plantillaFormulario.OpcionMenu.Intancia;

                    opcionEncontrada.Libreria = plantillaFormulario.OpcionMenu.Libreria;

                    opcionEncontrada.Modal = plantillaFormulario.OpcionMenu.Modal;

                    opcionEncontrada.Nombre = plantillaFormulario.OpcionMenu.Nombre;

                    opcionEncontrada.ServerEnvioNotas = plantillaFormulario.OpcionMenu.ServerEnvioNotas;

                    opcionEncontrada.VersionLibreria = plantillaFormulario.OpcionMenu.VersionLibreria;

                    utilitarios.PersistirObjetoToXml(menuGrafico, VariablesGlobales.XpathMenus, VariablesGlobales.NombeArchivoMenuGrafico);
                }
                #endregion

                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Asks the application to close, then starts the same executable with the library name and
        /// the quoted zip path. For example, "C:\p\Form_AB100_3.zip" gives the arguments
        /// "Form_AB100_3 'C:\p\Form_AB100_3.zip'". Application.Exit only signals the message loops
        /// to close and returns, so Process.Start still runs. The result is always false.
        /// </summary>
        public bool ActualizarFormulario(string fileName, out string resultado)
        {
            string fileNameBin = string.Empty;

            resultado = string.Empty;

            try
            {
                string libreria = Path.GetFileNameWithoutExtension(fileName);

                Application.Exit();

                Process.Start(Application.ExecutablePath, libreria + " '" + fileName + "'");

            }
            catch (Exception)
            {

            }


            return false;
        }

        public List<Obligacion> RecuperarVectorObligaciones()
        {
            List<Obligacion> Lstobligaciones = operacionesFormulario.RecuperarVectorObligaciones();

            return Lstobligaciones;
        }

        /// <summary>
        /// Rebuilds dtPlantillas by left-joining the service templates with the installed ones on
        /// form, tax abbreviation and internal version. A template with no installed match gives
        /// one row with Instalado false. Each installed match gives its own row with Instalado
        /// true. An exception leaves the rows added before it.
        /// </summary>
        public void RecuperarFormulariosADescargar(string tipoUsuario)
        {
            try
            {
                dtPlantillas.Clear();

                List<Plantilla> plantillasServicio = operacionesFormulario.RecuperarFormulariosServicio(tipoUsuario);

                List<Plantilla> plantillasInstaladas = operacionesFormulario.RecuperarFormulariosInstalados();

                var listaPlantillas = (from form in plantillasServicio
                             join Aux in plantillasInstaladas on new { form.Formulario, form.SiglaImpuesto, form.VersionInterna } equals new { Formulario = Aux.Formulario, SiglaImpuesto = Aux.SiglaImpuesto, VersionInterna = Aux.VersionInterna } into ps
                             from x in ps.DefaultIfEmpty()
                             select new { servicio = form, noEstaInstalado = x }).ToList();

                foreach (var item in listaPlantillas)
                {
                    DataRow dr = dtPlantillas.NewRow();

                    dr["Identificador"] = item.servicio.Identificador;

                    dr["TipoDeclaracion"] = item.servicio.TipoFormulario;

                    dr["Formulario"] = item.servicio.Formulario;

                    dr["SiglaImpuesto"] = item.servicio.SiglaImpuesto;

                    dr["Version"] = item.servicio.Version;

                    dr["DescripcionImpuesto"] = item.servicio.DescripcionImpuesto;

                    dr["DescripcionFormulario"] = item.servicio.DescripcionFormulario;

                    // noEstaInstalado holds the matched installed template, or null when the left
                    // join found none.
                    dr["Instalado"] = (item.noEstaInstalado != null) ? true : false;

                    dr["Tamanio"] = item.servicio.Tamanio;

                    dtPlantillas.Rows.Add(dr);
                }


            }
            catch (Exception exs)
            {

            }
        }

        /// <summary>
        /// Downloads the selected templates with the given credentials and installs each one in
        /// list order. The first failure stops the loop, and templates installed before it stay
        /// installed. A template whose VersionInterna differs from VariablesGlobales.VersionInterna
        /// is rejected with a compatibility message. An empty download list returns true with
        /// nothing installed.
        /// </summary>
        public bool DescargarFormularios(List<int> formularios, string usuario, string clave, out string resultado)
        {
            List<Plantilla> archivosBajados = operacionesFormulario.DescargarFormulario(formularios, usuario, clave, VariablesGlobales.UsuarioLogueado);

            resultado = string.Empty;

            if (archivosBajados != null)
            {
                string fileName = string.Empty;

                string resultadoInstalacion = string.Empty;

                foreach (var item in archivosBajados)
                {
                    if (item.VersionInterna == VariablesGlobales.VersionInterna)
                    {
                        // The installed path is rebuilt from the template fields, so the download
                        // must have saved the zip under this name. Tax "AB", form "100" and
                        // version 3 give "Form_AB100_3.zip" in XpathPlantillas.
                        fileName = VariablesGlobales.XpathPlantillas + "Form_" + item.SiglaImpuesto + item.Formulario + "_" + item.VersionInterna + ".zip";

                        if (!InstalarFormulario(fileName, out resultadoInstalacion))
                        {
                            resultado = resultadoInstalacion;
                            return false;
                        }
                    }
                    else
                    {
                        resultado = "La versión que está intentando instalar del formulario " + item.SiglaImpuesto + " " + item.Formulario + " " + item.Version + "\nno es compatible con el núcleo FACILITO.";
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
        /// Downloads templates for an update but uses only the first one returned, restarting the
        /// application with its name and zip path as ActualizarFormulario does. A null download
        /// does nothing. An empty list fails on index 0, and that error is rethrown as a new
        /// Exception that carries only the message.
        /// </summary>
        public void DescargarFormulariosActualizacion(List<int> formularios, string usuario, string clave)
        {
            List<Plantilla> archivosBajados = operacionesFormulario.DescargarFormulario(formularios, usuario, clave, VariablesGlobales.UsuarioLogueado);

            if (archivosBajados != null)
            {
                try
                {
                    string fileName = "Form_" + archivosBajados[0].SiglaImpuesto + archivosBajados[0].Formulario + "_" + archivosBajados[0].VersionInterna;

                    string fileNameZip = VariablesGlobales.XpathPlantillas + "Form_" + archivosBajados[0].SiglaImpuesto + archivosBajados[0].Formulario + "_" + archivosBajados[0].VersionInterna + ".zip";

                    Application.Exit();

                    Process.Start(Application.ExecutablePath, fileName + " '" + fileNameZip + "'");

                }
                catch (Exception ex)
                {

                    throw new Exception(ex.Message);
                }
            }
        }

        public DateTime RecuperarFechaDescarga()
        {
            DateTime fechaDescarga = operacionesFormulario.RecuperarFechaDescarga();

            return fechaDescarga;
        }

        /// <summary>
        /// The helper takes nit first, so the arguments are reordered here from this method's own
        /// order.
        /// </summary>
        public AutenticarResponse InvocarServicioAutenticacion(string usuario, string clave, string nit)
        {
            return operacionesGenerales.InvocarServicioAutenticacion(nit, usuario, clave);
        }
        #endregion
    }
}

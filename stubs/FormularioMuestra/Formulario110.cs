// Stand-in for a tax form plug-in (the program's forms are downloaded from the tax administration and
// can't be had): a sample "Formulario 110" (RC-IVA, invoices of a dependent worker). Its grid comes from
// its own encrypted "Grilla" template (Plantillas\F110Detalle.xml beside this assembly in the installed
// package), its rules run through CompiladorReglas and CriteriosValidacion, Guardar writes the declaration
// with Utilitarios.GenerarArchivoDatosFormulario and Generar the DEC file with MelriZo.GenerarDEC.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.CN;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.EN;
using MelriZo.GenerarDEC;

namespace FormularioMuestra
{
    public class Formulario110 : Form, IFormularios
    {
        #region Variables privadas
        private const string Impuesto = "RCIVA";
        private const int NumeroFormulario = 110;
        private const string Grilla = "F110Detalle";

        private ComboBox comboMes = new ComboBox { Name = "comboMes", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left };
        private ComboBox comboGestion = new ComboBox { Name = "comboGestion", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left };
        // Mono's own new-row line adds two rows to the bound table and loses what is typed into it: the form adds the rows (GridDetalleKeyDown).
        private DataGridView gridDetalle = new DataGridView { Name = "gridDetalle", Dock = DockStyle.Fill, AllowUserToAddRows = false };
        // Without a new-row line: Mono's grid does not show the first row added to an empty bound table.
        private DataGridView gridErrores = new DataGridView { Name = "gridErrores", Dock = DockStyle.Bottom, ReadOnly = true, AllowUserToAddRows = false, Height = 120 };

        private DataSet datosFormulario = new DataSet("F110");
        private DataTable datos;
        private DataTable tablaErrores;
        private Tabla tabla;
        private Dictionary<string, List<ReglaEspecifica>> reglasEspecificas;
        private Dictionary<string, Tabla> reglasGenerales;
        private Dictionary<string, List<string>> columnasLlaves;
        private CompiladorReglas compiladorReglas;
        private Utilitarios manejador = new Utilitarios();
        private EstadoFormulario estado;
        #endregion

        public Formulario110()
        {
            Panel panelPeriodo = new Panel { Dock = DockStyle.Top, Height = 24 };
            panelPeriodo.Controls.Add(comboGestion);
            panelPeriodo.Controls.Add(comboMes);
            panelPeriodo.Controls.Add(new Label { Text = "Periodo:", Dock = DockStyle.Left, Width = 60 });
            Controls.Add(gridDetalle);
            Controls.Add(gridErrores);
            Controls.Add(panelPeriodo);
            Text = "Formulario 110";
            gridDetalle.CellValidating += GridDetalleCellValidating;
            gridDetalle.DataError += GridDetalleDataError;
            gridDetalle.KeyDown += GridDetalleKeyDown;
            gridDetalle.EditingControlShowing += (sender, e) => { e.Control.PreviewKeyDown -= EditorPreviewKeyDown; e.Control.PreviewKeyDown += EditorPreviewKeyDown; };
            // Inside the main window's tab Mono's grid does not take the focus on a click, so typed keys went elsewhere.
            gridDetalle.MouseDown += (sender, e) => { gridDetalle.Focus(); if (datos.Rows.Count == 0) AgregarFila(null); };
        }

        #region Propiedades IFormularios
        public string XpathFormularioGuardado { get; set; }
        public bool PropiedadInicializar { get; set; }
        public bool PropiedadMostrar { get; set; }
        public bool PropiedadMostrarDialogo { get; set; }
        public bool PropiedadNuevo { get; set; }
        public bool PropiedadGuardar { get; set; }
        public bool PropiedadGuardarComo { get; set; }
        public bool PropiedadCerrar { get; set; }
        public bool PropiedadValidar { get; set; }
        public bool PropiedadImprimir { get; set; }
        public bool PropiedadEditar { get; set; }
        public bool PropiedadEliminar { get; set; }
        public bool PropiedadEnviar { get; set; }
        public bool PropiedadVer { get; set; }
        public bool PropiedadGenerar { get; set; }
        public string Identificador { get; set; }
        #endregion

        #region Metodos IFormularios
        /// <summary>
        /// Builds the grid from the template and compiles its row rules once per run (the program
        /// deletes the generated ReglaEspecifica*.dll at start).
        /// </summary>
        public void Inicializar()
        {
            reglasEspecificas = new Dictionary<string, List<ReglaEspecifica>>();
            reglasGenerales = new Dictionary<string, Tabla>();
            columnasLlaves = new Dictionary<string, List<string>>();
            OperacionesGenerador generador = new OperacionesGenerador();
            datos = generador.InicializarDatos(Grilla, ref reglasEspecificas, ref reglasGenerales, ref columnasLlaves, GetType().Assembly.Location);
            tablaErrores = generador.IniciarTablaErrores("Errores");
            // A row is added to the table as soon as it is asked for: required cells start from their type's default.
            foreach (DataColumn columna in datos.Columns.Cast<DataColumn>().Where(c => !c.AllowDBNull && c.DefaultValue == DBNull.Value))
                columna.DefaultValue = columna.DataType == typeof(string) ? string.Empty : columna.DataType == typeof(DateTime) ? DateTime.Today : Activator.CreateInstance(columna.DataType);
            string libreriaReglas = Path.Combine(Path.GetDirectoryName(typeof(CompiladorReglas).Assembly.Location), "ReglaEspecifica" + Grilla + ".dll");
            if (!File.Exists(libreriaReglas))
                generador.ConstrutirLibreriaReglaEspecifica(Grilla, reglasEspecificas);
            compiladorReglas = new CompiladorReglas { Libreria = typeof(CriteriosValidacion).Namespace, Instancia = typeof(CriteriosValidacion).Name };
            tabla = compiladorReglas.ObtenerTabla(datos.TableName, reglasGenerales);
            datosFormulario.Tables.Add(datos);
            comboMes.DataSource = manejador.ObtenerMeses().ToList();
            comboMes.DisplayMember = "Value";
            comboMes.ValueMember = "Key";
            comboGestion.DataSource = manejador.ObtenerGestiones(2000, DateTime.Now.Year - 2000).Values.ToList();
            gridDetalle.DataSource = datos;
            gridErrores.DataSource = tablaErrores;
            PropiedadInicializar = PropiedadNuevo = PropiedadGuardar = PropiedadGuardarComo = PropiedadCerrar = true;
            PropiedadValidar = PropiedadEditar = PropiedadEliminar = PropiedadGenerar = PropiedadVer = PropiedadMostrar = PropiedadMostrarDialogo = true;
        }

        public void Mostrar()
        {
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            return ShowDialog();
        }

        public bool Nuevo()
        {
            datos.Clear();
            tablaErrores.Clear();
            XpathFormularioGuardado = null;
            estado = EstadoFormulario.Pendiente;
            gridDetalle.ReadOnly = false;
            comboMes.SelectedValue = DateTime.Now.Month;
            comboGestion.SelectedItem = DateTime.Now.Year.ToString();
            return true;
        }

        /// <summary>
        /// Writes the declaration as FORM_{nit}_{impuesto}{formulario}_{mes}{anio}.zip in the user's
        /// Formularios folder, or over the file it was opened from.
        /// </summary>
        public bool Guardar()
        {
            gridDetalle.EndEdit();
            if (string.IsNullOrEmpty(XpathFormularioGuardado))
                XpathFormularioGuardado = VariablesGlobales.XpathFormulariosUsuarioLogueado + "\\FORM_" + VariablesGlobales.UsuarioLogueado + "_" + Impuesto + NumeroFormulario + "_" + Mes.ToString("00") + Anio + ".zip";
            CabeceraFormulario cabecera = new CabeceraFormulario
            {
                Nit = VariablesGlobales.UsuarioLogueado,
                Periodo = Mes.ToString("00") + "/" + Anio,
                Impuesto = Impuesto,
                Formulario = NumeroFormulario,
                Estado = estado,
                Libreria = GetType().Namespace,
                Instancia = GetType().Name,
                TipoEnlace = TipoEnlace.FormularioFrm,
                VersionLibreria = VariablesGlobales.VersionInterna,
                XpathFormulario = XpathFormularioGuardado,
                PropiedadEditar = true,
                PropiedadEliminar = true,
                PropiedadGenerar = true,
                PropiedadVer = true
            };
            StringWriter cabeceraXml = new StringWriter();
            new XmlSerializer(typeof(CabeceraFormulario)).Serialize(cabeceraXml, cabecera);
            return manejador.GenerarArchivoDatosFormulario(cabeceraXml.ToString(), Utilitarios.GetXML_FormatoGuardar(datosFormulario, ColumnasNumericas()), XpathFormularioGuardado);
        }

        public bool GuardarComo()
        {
            using (SaveFileDialog dialogo = new SaveFileDialog { Filter = "Formularios (FORM_*.zip)|FORM_*.zip", InitialDirectory = VariablesGlobales.XpathFormulariosUsuarioLogueado })
            {
                if (dialogo.ShowDialog() != DialogResult.OK)
                    return false;
                XpathFormularioGuardado = dialogo.FileName;
            }
            return Guardar();
        }

        public void Cerrar()
        {
            IPrincipal principal = (Parent != null ? Parent.FindForm() : MdiParent) as IPrincipal;
            if (principal != null)
                principal.CerrarFormulario();
            Close();
        }

        /// <summary>
        /// Runs the general rules of every cell and the template's row rules; the failures fill the
        /// error table.
        /// </summary>
        public bool Validar()
        {
            gridDetalle.EndEdit();
            tablaErrores.Clear();
            int numeroFila = 0;
            foreach (DataRow fila in datos.Select())
            {
                numeroFila++;
                foreach (Columna columna in tabla.Columnas)
                    ValidarCelda(numeroFila, columna.Titulo, fila[columna.Nombre].ToString());
                compiladorReglas.EjecutarReglasValidacionFila(Grilla, fila, new Dictionary<string, string> { { "Fila", numeroFila.ToString() } }, tablaErrores, reglasEspecificas);
            }
            return tablaErrores.Rows.Count == 0;
        }

        public bool Imprimir()
        {
            return false;
        }

        /// <summary>
        /// Loads the declaration saved in XpathFormularioGuardado.
        /// </summary>
        public bool Editar()
        {
            CabeceraFormulario cabecera = new UtilitariosCP().MapearXmlToObject<CabeceraFormulario>(manejador.RecuperarArchivoCabecera(XpathFormularioGuardado));
            estado = cabecera.Estado;
            string[] mesAnio = cabecera.Periodo.Split('/');
            comboMes.SelectedValue = Convert.ToInt32(mesAnio[0]);
            comboGestion.SelectedItem = mesAnio[1];
            DataSet guardado = new DataSet();
            guardado.ReadXml(new MemoryStream(manejador.RecuperarArchivoDatos(XpathFormularioGuardado)));
            guardado = Utilitarios.GetXML_FormatoAbrir(guardado, ColumnasNumericas());
            datos.Clear();
            tablaErrores.Clear();
            if (guardado.Tables.Contains(datos.TableName))
            {
                foreach (DataRow filaGuardada in guardado.Tables[datos.TableName].Rows)
                {
                    DataRow fila = datos.NewRow();
                    foreach (DataColumn columna in guardado.Tables[datos.TableName].Columns)
                        if (datos.Columns.Contains(columna.ColumnName) && filaGuardada[columna].ToString() != string.Empty)
                            fila[columna.ColumnName] = filaGuardada[columna];
                    datos.Rows.Add(fila);
                }
            }
            gridDetalle.ReadOnly = false;
            return true;
        }

        public bool Eliminar()
        {
            return manejador.EliminarArchivo(XpathFormularioGuardado);
        }

        public bool Enviar()
        {
            return false;
        }

        public bool Ver()
        {
            bool respuesta = Editar();
            gridDetalle.ReadOnly = true;
            return respuesta;
        }

        /// <summary>
        /// Generates the DEC file of a valid declaration in the user's Formularios folder and saves
        /// the declaration as Generado.
        /// </summary>
        public bool Generar()
        {
            if (!string.IsNullOrEmpty(XpathFormularioGuardado) && datos.Rows.Count == 0)
                Editar();
            if (!Validar())
                return false;
            string nit = VariablesGlobales.UsuarioLogueado;
            DataTable detalle = datos.Copy();
            detalle.AcceptChanges();
            string suma = detalle.Compute("SUM(IMPORTE)", string.Empty).ToString();
            Dependiente dependiente = new OperacionesUsuario().ObtenerContribuyente(nit) as Dependiente;
            string nombre = dependiente == null ? manejador.ObtenerDescripcionUsuario(nit) : string.Join(" ", new[] { dependiente.Nombres, dependiente.PrimerApellido, dependiente.SegundoApellido }.Where(n => !string.IsNullOrEmpty(n)));
            DataSet todo = new DataSet("F110");
            todo.Tables.Add(TablaUnaFila("F110_Cabecera", "FUNCIONARIODEPENDIENTE", "1", "ANEXO71", "", "ANEXO72", "", "ANEXO80", "", "NUMEROORDEN", "", "PERIODOMES", Mes.ToString(), "PERIODOANIO", Anio.ToString(),
                "NOMBREEMPLEADO", nombre, "DOMICILIOEMPLEADO", "", "DOCUMENTOIDENTIDAD", nit, "EXPEDIDOEN", "", "NOMBREEMPLEADOR", "", "NITEMPLEADOR", "", "DOMICILIOEMPLEADOR", ""));
            todo.Tables.Add(detalle);
            todo.Tables.Add(TablaUnaFila("F110_Pie", "SUMARUBRO1", suma, "TOTALRUBRO1", suma, "PAGOCUENTA", "0", "LUGAR", "", "DIA", DateTime.Now.Day.ToString(), "MES", DateTime.Now.Month.ToString(), "ANO", DateTime.Now.Year.ToString()));
            string respuesta = new GeneraDEC().GenerarDEC(todo, "F110", VariablesGlobales.XpathFormulariosUsuarioLogueado);
            if (!respuesta.StartsWith("EXITO"))
                return false;
            estado = EstadoFormulario.Generado;
            return Guardar();
        }

        public bool RecuperarVariable()
        {
            return true;
        }

        public bool GuardarVariable()
        {
            return true;
        }
        #endregion

        #region Metodos privados
        private int Mes
        {
            get { return Convert.ToInt32(comboMes.SelectedValue); }
        }

        private int Anio
        {
            get { return Convert.ToInt32(comboGestion.SelectedItem); }
        }

        private List<string> ColumnasNumericas()
        {
            return tabla.Columnas.Where(c => c.TipoDato == TipoDato.Decimal).Select(c => c.Nombre).ToList();
        }

        private bool ValidarCelda(int numeroFila, string titulo, string valor)
        {
            bool respuesta = true;
            Dictionary<string, string> parametros = new Dictionary<string, string> { { "Fila", numeroFila.ToString() }, { titulo, valor } };
            compiladorReglas.EjecutarReglasValidacionCelda(tabla, parametros, ref respuesta, tablaErrores);
            return respuesta;
        }

        private void GridDetalleCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (gridDetalle.IsCurrentCellDirty)
            {
                tablaErrores.Clear();
                e.Cancel = !ValidarCelda(e.RowIndex + 1, datos.Columns[gridDetalle.Columns[e.ColumnIndex].DataPropertyName].Caption, Convert.ToString(e.FormattedValue));
            }
        }

        /// <summary>
        /// Down or Return on the last row, or Tab on its last cell, adds a row and goes to it.
        /// </summary>
        private void GridDetalleKeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewCell celda = gridDetalle.CurrentCell;
            if ((celda == null || celda.RowIndex == gridDetalle.Rows.Count - 1) && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter || (e.KeyCode == Keys.Tab && (celda == null || celda.ColumnIndex == gridDetalle.Columns.Count - 1))))
            {
                e.Handled = AgregarFila(e.KeyCode == Keys.Down ? celda : null);
            }
        }

        // Mono's grid loses the focus when Escape closes its editor, and Tab from the last cell leaves the grid: it takes it back (Tab adds the next row).
        private void EditorPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridViewCell celda = gridDetalle.CurrentCell;
            bool ultima = e.KeyCode == Keys.Tab && celda.RowIndex == gridDetalle.Rows.Count - 1 && celda.ColumnIndex == gridDetalle.Columns.Count - 1;
            if (e.KeyCode == Keys.Escape || ultima)
                BeginInvoke(new Action(() => { gridDetalle.Focus(); if (ultima) AgregarFila(null); }));
        }

        /// <summary>
        /// Adds a row to an editable grid and goes to it: to the column of the given cell, or else to the first column that is not numbered by itself.
        /// </summary>
        private bool AgregarFila(DataGridViewCell desde)
        {
            if (gridDetalle.ReadOnly)
                return false;
            datos.Rows.Add(datos.NewRow());
            int columna = desde != null ? desde.ColumnIndex : gridDetalle.Columns.Cast<DataGridViewColumn>().First(c => !datos.Columns[c.DataPropertyName].AutoIncrement).Index;
            gridDetalle.CurrentCell = gridDetalle.Rows[gridDetalle.Rows.Count - 1].Cells[columna];
            return true;
        }

        /// <summary>
        /// A value the column's type refuses is listed with the column and stays in the cell to be corrected (Escape restores the cell).
        /// </summary>
        private void GridDetalleDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            tablaErrores.Clear();
            tablaErrores.Rows.Add(1, e.Exception.Message, e.RowIndex + 1, datos.Columns[gridDetalle.Columns[e.ColumnIndex].DataPropertyName].Caption, "Validación tipo de dato.");
            e.Cancel = true;
        }

        private static DataTable TablaUnaFila(string nombre, params string[] columnasValores)
        {
            DataTable unaFila = new DataTable(nombre);
            for (int i = 0; i < columnasValores.Length; i += 2)
                unaFila.Columns.Add(columnasValores[i]);
            DataRow fila = unaFila.NewRow();
            for (int i = 0; i < columnasValores.Length; i += 2)
                fila[columnasValores[i]] = columnasValores[i + 1];
            unaFila.Rows.Add(fila);
            return unaFila;
        }
        #endregion
    }
}

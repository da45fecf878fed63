/*
 * Turns tabular tax-form data into packaged .dec files, and reads F110 packages back into tables.
 * GenerarDEC picks a branch from a type code. FLCV copies the summary and header tables into a
 * DataSet and bundles it with detail files read from disk through Writer. F110 maps header, detail
 * and footer rows into a FormularioBase made of named sections and packages it with UtilesEnc.
 * I110 builds the same form and bundles it with a copy of a summary table through Writer. AbreDEC
 * reverses the F110 packaging by reading sections by position, so it depends on GenerarDEC adding
 * them in a fixed order.
 */
using System;
using System.Data;
using System.IO;
using MelriZo.SIT.UtilesEncriptacion;
using MelriZo.Formulario;
using MelriZo.Utiles;

namespace MelriZo.GenerarDEC
{
    /// <summary>
    /// Holds no fields, so the two methods share no state between calls; data moves only through
    /// parameters, files on disk and return values.
    /// </summary>
    public class GeneraDEC
    {
        /// <summary>
        /// DsTodo must hold the tables named by the chosen branch, and ruta is the output folder
        /// without a trailing separator because a backslash is appended. Returns a message starting
        /// with "EXITO:" on success or "ERROR:" when a packaging step throws. Failures in code
        /// outside the try blocks, such as a missing table or column, still raise to the caller.
        /// </summary>
        public string GenerarDEC(System.Data.DataSet DsTodo, string tipoInformacion, string ruta)
        {
        	string RutaArchivo = "";
			string Nit = "";
			string Mes = "";
			string Anio = "";
			string Alerta = "";
			string NombreArchivo = "";
			string DocIdentidad = "";
			// Timestamp suffix for the F110 and I110 file names. The parts are not zero-padded, so
			// its length varies: hour 9, minute 5 and second 30 contribute "9530".
			string NombreInterno = System.DateTime.Now.Year.ToString();
			NombreInterno += System.DateTime.Now.Month.ToString();
			NombreInterno += System.DateTime.Now.Day.ToString();
			NombreInterno += System.DateTime.Now.Hour.ToString();
			NombreInterno += System.DateTime.Now.Minute.ToString();
			NombreInterno += System.DateTime.Now.Second.ToString();
			
			// Container for the FLCV payload; it receives copies of the summary and header tables
			// under the entry name "FLCV.DSS".
			DataSet ControlF110 = new DataSet("FLCV");
			DataSet ControlI110 = new DataSet("FLCV_Detalle");

			// Matching is exact and case-sensitive; any other code falls to the default branch.
			switch (tipoInformacion)
			{
                //Facturas Libro Compras y Ventas
				case "FLCV":
					// Only the last summary row's values survive the loop, and with zero rows Nit,
					// Mes and Anio stay empty. This loop runs before the try, so a missing
					// FLCV_Cabecera_Resumen table throws to the caller.
					foreach (DataRow CabeceraResumen in DsTodo.Tables["FLCV_Cabecera_Resumen"].Rows)
					{
						Nit = CabeceraResumen["NIT"].ToString();
						// Pads single-digit months so file names sort correctly: "4" becomes "04"
						// and "12" stays "12".
						Mes = CabeceraResumen["Mes"].ToString().PadLeft(2, '0');
						Anio = CabeceraResumen["Anio"].ToString();
					}

					//Empaquetamos y Generamos Archivo Encriptado
					try
					{
						DataTable dtResumen = new DataTable();
						DataTable dtCabecera = new DataTable();
						// Copy is required because a DataTable can belong to only one DataSet, and
						// adding the original, which already belongs to DsTodo, throws. A table
						// with zero rows is replaced by a new empty table.
						if (DsTodo.Tables["FLCV_Cabecera_Resumen"].Rows.Count > 0) dtResumen = DsTodo.Tables["FLCV_Cabecera_Resumen"].Copy();
						if (DsTodo.Tables["FLCV_Cabecera"].Rows.Count > 0) dtCabecera = DsTodo.Tables["FLCV_Cabecera"].Copy();
						ControlF110.Tables.Add(dtResumen);
						ControlF110.Tables.Add(dtCabecera);

						// With ruta "C:\out", Nit "123", Anio "2023" and Mes "04", this yields
						// "C:\out\FLCV123202304.dec".
						RutaArchivo = ruta + "\\" + tipoInformacion + Nit + Anio + Mes + ".dec";
						// The header values set next come from the last summary row read above.
						Writer oWriter = Writer.GetInstanceDEC();
						oWriter.Nit = Nit;
						oWriter.PeriodoAnio = Anio;
						oWriter.PeriodoMes = Mes;
						oWriter.Tipo = "FLCV";
						oWriter.Add("FLCV.DSS", ControlF110);

						//Agregamos los archivos del Detalle
						foreach (DataRow archivoRow in DsTodo.Tables["FLCV_Detalle"].Rows)
						{
							// Only the text before the first dot is kept: "ventas.txt" becomes
							// "ventas", so the entry is named "FLCV_ventas".
							string[] partesNombre = archivoRow["NombreArchivo"].ToString().Split('.');
							// Ruta and file name are joined without a separator, so each Ruta
							// value must already end with one.
							NombreArchivo = archivoRow["Ruta"].ToString() + archivoRow["NombreArchivo"].ToString();
							// FileMode.Open throws if the file is missing. The catch below then
							// reports ERROR, and Consolidado is not reached.
							FileStream oArchivo = new FileStream(NombreArchivo, FileMode.Open);
							oWriter.Add("FLCV_" + partesNombre[0], (Stream)oArchivo);
							oArchivo.Close();
						}

						// Runs only after the DataSet and every detail file have been added.
						oWriter.Consolidado(RutaArchivo);
						Alerta = "EXITO: Se generó el archivo: " + RutaArchivo;
					}
					catch (Exception eError)
					{
						// Concatenating the exception calls its ToString, so the message includes
						// the exception type and stack trace as well as its text.
						Alerta = "ERROR:" + eError;
					}
					break;
				// Builds the form section by section. AbreDEC reads these sections back by index,
				// so their order here is part of the file format.
				case "F110":
					//Creamos Objeto Formulario
					FormularioBase oForm = new FormularioBase();

					//Creamos Objeto Seecciones
					SeccionesBase oSecciones = new SeccionesBase();

					//Cargamos la informacion de la tabla Cabecera
					foreach (DataRow CabRow in DsTodo.Tables["F110_Cabecera"].Rows)
					{
						// Each header row adds three sections. With exactly one header row they
						// sit at indexes 0 to 2; more rows shift every later section.
						SeccionDato seccionCabecera = new SeccionDato("CABECERA");
						RenglonesBase renglCabecera = new RenglonesBase();
						ColeccionElemento cabeceraCasillas = new ColeccionElemento();

						cabeceraCasillas.Add(new CasillaDato("FUNCIONARIODEPENDIENTE", CabRow["FUNCIONARIODEPENDIENTE"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("ANEXO71", CabRow["ANEXO71"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("ANEXO72", CabRow["ANEXO72"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("ANEXO80", CabRow["ANEXO80"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("NUMEROORDEN", CabRow["NUMEROORDEN"].ToString()));
						// This branch stores an empty NUMERONIT, while the I110 branch copies the
						// column value, so F110 files reopened by AbreDEC carry an empty
						// NUMERONIT.
						cabeceraCasillas.Add(new CasillaDato("NUMERONIT", ""));
						cabeceraCasillas.Add(new CasillaDato("PERIODOMES", CabRow["PERIODOMES"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("PERIODOANIO", CabRow["PERIODOANIO"].ToString()));
						// Mes is not padded in this branch, so month "4" stays one digit in the
						// file name.
						Mes = CabRow["PERIODOMES"].ToString();
						Anio = CabRow["PERIODOANIO"].ToString();
						
						//Agregamos Casillas
						seccionCabecera.Casillas = cabeceraCasillas;
						oSecciones.Add(seccionCabecera);

						SeccionDato seccionDatosContribuyente = new SeccionDato("DATOSCONTRIBUYENTE");
						RenglonesBase renglDatosContribuyente = new RenglonesBase();
						ColeccionElemento datosContribuyenteCasillas = new ColeccionElemento();

						datosContribuyenteCasillas.Add(new CasillaDato("NOMBREEMPLEADO", CabRow["NOMBREEMPLEADO"].ToString()));
						datosContribuyenteCasillas.Add(new CasillaDato("DOMICILIOEMPLEADO", CabRow["DOMICILIOEMPLEADO"].ToString()));
						datosContribuyenteCasillas.Add(new CasillaDato("DOCUMENTOIDENTIDAD", CabRow["DOCUMENTOIDENTIDAD"].ToString()));
						// The identity document from the last header row becomes the first part of
						// the output file name.
						DocIdentidad = CabRow["DOCUMENTOIDENTIDAD"].ToString();
						datosContribuyenteCasillas.Add(new CasillaDato("EXPEDIDOEN", CabRow["EXPEDIDOEN"].ToString()));
						
						//Agregamos Casillas
						seccionDatosContribuyente.Casillas = datosContribuyenteCasillas;
						oSecciones.Add(seccionDatosContribuyente);

						SeccionDato seccionDatosEmpleador = new SeccionDato("DATOSEMPLEADOR");
						RenglonesBase renglDatosEmpleador = new RenglonesBase();
						ColeccionElemento datosEmpleadorCasillas = new ColeccionElemento();

						datosEmpleadorCasillas.Add(new CasillaDato("NOMBREEMPLEADOR", CabRow["NOMBREEMPLEADOR"].ToString()));
						datosEmpleadorCasillas.Add(new CasillaDato("NITEMPLEADOR", CabRow["NITEMPLEADOR"].ToString()));
						datosEmpleadorCasillas.Add(new CasillaDato("DOMICILIOEMPLEADOR", CabRow["DOMICILIOEMPLEADOR"].ToString()));
						
						//Agregamos Casillas
						seccionDatosEmpleador.Casillas = datosEmpleadorCasillas;
						oSecciones.Add(seccionDatosEmpleador);
					}

					//Recorremos Informacion - Detalle
                    RenglonesBase renglones = new RenglonesBase();
                    // One RUBRO1 section gathers every detail row as a renglon, instead of
                    // creating one section per row.
                    SeccionDato seccionRubro1 = new SeccionDato("RUBRO1");
                    ColeccionElemento rubro1Casillas;

                    // The casillas of each row are added in the same order as AbreDEC's detail
                    // columns (NRO through CODIGOCONTROL), because AbreDEC copies them by
                    // position.
                    foreach (DataRow detalleRow in DsTodo.Tables["F110_Detalle"].Rows)
                    {
                        //Creamos Objetos Casilla y su Coleccion de Objetos
                        rubro1Casillas = new ColeccionElemento();

                        //Agregamos Casillas
                        rubro1Casillas.Add(new CasillaDato("NRO", detalleRow["NRO"].ToString()));
                        rubro1Casillas.Add(new CasillaDato("NIT", detalleRow["NIT"].ToString()));
                        rubro1Casillas.Add(new CasillaDato("NUMERO_FACTURA", detalleRow["NUMERO_FACTURA"].ToString()));
                        rubro1Casillas.Add(new CasillaDato("NUMERO_ORDEN", detalleRow["NUMERO_ORDEN"].ToString()));
                        rubro1Casillas.Add(new CasillaDato("FECHA", detalleRow["FECHA"].ToString()));
                        rubro1Casillas.Add(new CasillaDato("IMPORTE", detalleRow["IMPORTE"].ToString()));
                        rubro1Casillas.Add(new CasillaDato("CODIGOCONTROL", detalleRow["CODIGOCONTROL"].ToString()));

                        //Agregamos Casillas
                        renglones.Add(rubro1Casillas);
                        // The same renglones object is reassigned on each pass. With zero detail
                        // rows it is never assigned, and AbreDEC allows for that with its null
                        // check on Renglones.
                        seccionRubro1.Renglones = renglones;
                    }

                    // Added after the header sections, so with one header row RUBRO1 is section 3.
                    oSecciones.Add(seccionRubro1);
					
					
					// Each footer row adds SUMATORIA, RUBRO2 and FIRMA. With one header row and
					// one footer row these become sections 4, 5 and 6, the last indexes AbreDEC
					// reads.
					foreach (DataRow detalleRow in DsTodo.Tables["F110_Pie"].Rows)
					{
						SeccionDato seccionSumatoria = new SeccionDato("SUMATORIA");
						RenglonesBase renglSumatoria = new RenglonesBase();
						ColeccionElemento sumatoriaCasillas = new ColeccionElemento();

						sumatoriaCasillas.Add(new CasillaDato("SUMARUBRO1", detalleRow["SUMARUBRO1"].ToString()));

						//Agregamos Casillas
						seccionSumatoria.Casillas = sumatoriaCasillas;
						oSecciones.Add(seccionSumatoria);


						SeccionDato seccionRubro2 = new SeccionDato("RUBRO2");
						RenglonesBase renglRubro2 = new RenglonesBase();
						ColeccionElemento rubro2Casillas = new ColeccionElemento();

						rubro2Casillas.Add(new CasillaDato("TOTALRUBRO1", detalleRow["TOTALRUBRO1"].ToString()));
						rubro2Casillas.Add(new CasillaDato("PAGOCUENTA", detalleRow["PAGOCUENTA"].ToString()));

						//Agregamos Casillas
						seccionRubro2.Casillas = rubro2Casillas;
						oSecciones.Add(seccionRubro2);


						SeccionDato seccionFirma = new SeccionDato("FIRMA");
						RenglonesBase renglFirma = new RenglonesBase();
						ColeccionElemento firmaCasillas = new ColeccionElemento();

						firmaCasillas.Add(new CasillaDato("LUGAR", detalleRow["LUGAR"].ToString()));
						firmaCasillas.Add(new CasillaDato("DIA", detalleRow["DIA"].ToString()));
						firmaCasillas.Add(new CasillaDato("MES", detalleRow["MES"].ToString()));
						firmaCasillas.Add(new CasillaDato("ANO", detalleRow["ANO"].ToString()));

						//Agregamos Casillas
						seccionFirma.Casillas = firmaCasillas;
						oSecciones.Add(seccionFirma);
					}

					//Cargamos Seccion a Objeto Formulario
					oForm.Secciones = oSecciones;

					//Empaquetamos y Generamos Archivo Encriptado
					try
					{
						// With ruta "C:\out", DocIdentidad "456", Anio "2023" and Mes "4", the
						// name starts "C:\out\45620234_" and ends with the timestamp and ".dec".
						RutaArchivo = ruta + "\\" + DocIdentidad + Anio + Mes + "_" + NombreInterno + ".dec";
                        UtilesEnc oUtiles = new UtilesEnc();
						// Serializes the whole form as a FormularioBase straight to the target
						// path, without using Writer.
						if (RutaArchivo != null) oUtiles.EmpaquetarObjeto(oForm, typeof(FormularioBase), RutaArchivo);
						Alerta = "EXITO: Se generó el archivo: " + RutaArchivo;
					}
					catch (Exception eError)
					{
						Alerta = "ERROR:" + eError;
					}
					break;
				// Builds the same section layout as F110, copies NUMERONIT into the form, and
				// packages the form together with a summary DataSet.
				case "I110":
					//Creamos Objeto Formulario
					FormularioBase inOForm = new FormularioBase();

					//Creamos Objeto Seecciones
					SeccionesBase inOSecciones = new SeccionesBase();

					// The summary table is copied outside the try, so a missing
					// F110_Cabecera_Resumen table throws to the caller instead of producing an
					// ERROR message.
					DataSet dsiI110F110 = new DataSet("I110_CABECERA_DETALLE");
					DataTable RF110Cabecera = new DataTable();

					RF110Cabecera = DsTodo.Tables["F110_Cabecera_Resumen"].Copy();
					dsiI110F110.Tables.Add(RF110Cabecera);

					//Cargamos la informacion de la tabla Cabecera
					foreach (DataRow CabRow in DsTodo.Tables["F110_Cabecera"].Rows)
					{
						SeccionDato seccionCabecera = new SeccionDato("CABECERA");
						RenglonesBase renglCabecera = new RenglonesBase();
						ColeccionElemento cabeceraCasillas = new ColeccionElemento();

						cabeceraCasillas.Add(new CasillaDato("FUNCIONARIODEPENDIENTE", CabRow["FUNCIONARIODEPENDIENTE"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("ANEXO71", CabRow["ANEXO71"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("ANEXO72", CabRow["ANEXO72"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("ANEXO80", CabRow["ANEXO80"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("NUMEROORDEN", CabRow["NUMEROORDEN"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("NUMERONIT", CabRow["NUMERONIT"].ToString()));
						// The NIT from the last header row names the output file and is also set
						// on the writer.
						Nit = CabRow["NUMERONIT"].ToString();
						cabeceraCasillas.Add(new CasillaDato("PERIODOMES", CabRow["PERIODOMES"].ToString()));
						cabeceraCasillas.Add(new CasillaDato("PERIODOANIO", CabRow["PERIODOANIO"].ToString()));
						Mes = CabRow["PERIODOMES"].ToString();
						Anio = CabRow["PERIODOANIO"].ToString();
						
						//Agregamos Casillas
						seccionCabecera.Casillas = cabeceraCasillas;
						inOSecciones.Add(seccionCabecera);

						SeccionDato seccionDatosContribuyente = new SeccionDato("DATOSCONTRIBUYENTE");
						RenglonesBase renglDatosContribuyente = new RenglonesBase();
						ColeccionElemento datosContribuyenteCasillas = new ColeccionElemento();

						datosContribuyenteCasillas.Add(new CasillaDato("NOMBREEMPLEADO", CabRow["NOMBREEMPLEADO"].ToString()));
						datosContribuyenteCasillas.Add(new CasillaDato("DOMICILIOEMPLEADO", CabRow["DOMICILIOEMPLEADO"].ToString()));
						datosContribuyenteCasillas.Add(new CasillaDato("DOCUMENTOIDENTIDAD", CabRow["DOCUMENTOIDENTIDAD"].ToString()));
						datosContribuyenteCasillas.Add(new CasillaDato("EXPEDIDOEN", CabRow["EXPEDIDOEN"].ToString()));
						
						//Agregamos Casillas
						seccionDatosContribuyente.Casillas = datosContribuyenteCasillas;
						inOSecciones.Add(seccionDatosContribuyente);

						SeccionDato seccionDatosEmpleador = new SeccionDato("DATOSEMPLEADOR");
						RenglonesBase renglDatosEmpleador = new RenglonesBase();
						ColeccionElemento datosEmpleadorCasillas = new ColeccionElemento();

						datosEmpleadorCasillas.Add(new CasillaDato("NOMBREEMPLEADOR", CabRow["NOMBREEMPLEADOR"].ToString()));
						datosEmpleadorCasillas.Add(new CasillaDato("NITEMPLEADOR", CabRow["NITEMPLEADOR"].ToString()));
						datosEmpleadorCasillas.Add(new CasillaDato("DOMICILIOEMPLEADOR", CabRow["DOMICILIOEMPLEADOR"].ToString()));
						
						//Agregamos Casillas
						seccionDatosEmpleador.Casillas = datosEmpleadorCasillas;
						inOSecciones.Add(seccionDatosEmpleador);
					}

					//Recorremos Informacion - Detalle
                    RenglonesBase inRenglones = new RenglonesBase();
                    SeccionDato inSeccionRubro1 = new SeccionDato("RUBRO1");
                    ColeccionElemento inRubro1Casillas;

                    foreach (DataRow detalleRow in DsTodo.Tables["F110_Detalle"].Rows)
                    {
                        //Creamos Objetos Casilla y su Coleccion de Objetos
                        inRubro1Casillas = new ColeccionElemento();

                        //Agregamos Casillas
                        inRubro1Casillas.Add(new CasillaDato("NRO", detalleRow["NRO"].ToString()));
                        inRubro1Casillas.Add(new CasillaDato("NIT", detalleRow["NIT"].ToString()));
                        inRubro1Casillas.Add(new CasillaDato("NUMERO_FACTURA", detalleRow["NUMERO_FACTURA"].ToString()));
                        inRubro1Casillas.Add(new CasillaDato("NUMERO_ORDEN", detalleRow["NUMERO_ORDEN"].ToString()));
                        inRubro1Casillas.Add(new CasillaDato("FECHA", detalleRow["FECHA"].ToString()));
                        inRubro1Casillas.Add(new CasillaDato("IMPORTE", detalleRow["IMPORTE"].ToString()));
                        inRubro1Casillas.Add(new CasillaDato("CODIGOCONTROL", detalleRow["CODIGOCONTROL"].ToString()));

                        //Agregamos Casillas
                        inRenglones.Add(inRubro1Casillas);
                        inSeccionRubro1.Renglones = inRenglones;
                    }

                    // Same position as in the F110 branch: section 3 when there is one header row.
                    inOSecciones.Add(inSeccionRubro1);
					
					foreach (DataRow detalleRow in DsTodo.Tables["F110_Pie"].Rows)
					{
						SeccionDato seccionSumatoria = new SeccionDato("SUMATORIA");
						RenglonesBase renglSumatoria = new RenglonesBase();
						ColeccionElemento sumatoriaCasillas = new ColeccionElemento();

						sumatoriaCasillas.Add(new CasillaDato("SUMARUBRO1", detalleRow["SUMARUBRO1"].ToString()));

						//Agregamos Casillas
						seccionSumatoria.Casillas = sumatoriaCasillas;
						inOSecciones.Add(seccionSumatoria);


						SeccionDato seccionRubro2 = new SeccionDato("RUBRO2");
						RenglonesBase renglRubro2 = new RenglonesBase();
						ColeccionElemento rubro2Casillas = new ColeccionElemento();

						rubro2Casillas.Add(new CasillaDato("TOTALRUBRO1", detalleRow["TOTALRUBRO1"].ToString()));
						rubro2Casillas.Add(new CasillaDato("PAGOCUENTA", detalleRow["PAGOCUENTA"].ToString()));

						//Agregamos Casillas
						seccionRubro2.Casillas = rubro2Casillas;
						inOSecciones.Add(seccionRubro2);


						SeccionDato seccionFirma = new SeccionDato("FIRMA");
						RenglonesBase renglFirma = new RenglonesBase();
						ColeccionElemento firmaCasillas = new ColeccionElemento();

						firmaCasillas.Add(new CasillaDato("LUGAR", detalleRow["LUGAR"].ToString()));
						firmaCasillas.Add(new CasillaDato("DIA", detalleRow["DIA"].ToString()));
						firmaCasillas.Add(new CasillaDato("MES", detalleRow["MES"].ToString()));
						firmaCasillas.Add(new CasillaDato("ANO", detalleRow["ANO"].ToString()));

						//Agregamos Casillas
						seccionFirma.Casillas = firmaCasillas;
						inOSecciones.Add(seccionFirma);
					}

					//Cargamos Seccion a Objeto Formulario
					inOForm.Secciones = inOSecciones;
					

					//Empaquetamos y Generamos Archivo Encriptado
					try
					{
						// One package holds two entries, the summary DataSet under "I110.DSS" and
						// the serialized form under "I110_FORM".
						Writer s = Writer.GetInstanceDEC();
						s.Nit = Nit;
						s.PeriodoAnio = Anio;
						s.PeriodoMes = Mes;
						s.Tipo = "I110";
						s.Add("I110.DSS", dsiI110F110);
						s.Add("I110_FORM", inOForm, typeof(FormularioBase));
						// Lowercase "i" prefix, and the month is padded here: Nit "123", Anio
						// "2023" and Mes "4" give "i12320234" with "04" for the month, that is
						// "i123202304_" followed by the timestamp.
						RutaArchivo = ruta + "\\i" + Nit + Anio + Mes.PadLeft(2, '0') + "_" + NombreInterno + ".dec";
						s.Consolidado(RutaArchivo);
						Alerta = "EXITO: Se generó el archivo: " + RutaArchivo;
					}
					catch (Exception eError)
					{
						Alerta = "ERROR:" + eError;
					}
					break;
				default:
					// Starts with "Error:" rather than "ERROR:", so a caller matching the exact
					// prefix must check for both forms.
					Alerta = "Error: Tipo de Formulario NO soportado."; 
					break;
			}
			// Every handled path sets Alerta, so the caller always gets a message unless an
			// exception escaped earlier.
			return Alerta;
        }

        /// <summary>
        /// Rebuilds the F110 header, detail and footer tables from a packaged form, and adds a
        /// single Respuesta row describing the outcome. Only "F110" does any work. "FLCV" and any
        /// other code return the empty tables with no Respuesta row.
        /// </summary>
        public System.Data.DataSet AbreDEC(string tipoInformacion, string RutaArchivo)
        {
            DataSet DsTodo = new DataSet("Informacion");

            // Created up front without columns, so the returned set always contains these tables
            // even when nothing is read.
            DataTable dtCabecera = DsTodo.Tables.Add("F110_Cabecera");
            DataTable dtDetalle = DsTodo.Tables.Add("F110_Detalle");
            DataTable dtPie = DsTodo.Tables.Add("F110_Pie");

            // The caller reads the outcome from this table; respuesta holds a short status and
            // desError holds details.
            DataTable dtRespuesta = DsTodo.Tables.Add("Respuesta");
            dtRespuesta.Columns.Add(new DataColumn("respuesta", typeof(System.String))); //Respuesta Operación
            dtRespuesta.Columns.Add(new DataColumn("desError", typeof(System.String))); //Descripcion del Error

            // The one status row; each path that adds it does so exactly once.
            DataRow oRow = dtRespuesta.NewRow();

			string NombreArchivo = "";

			switch (tipoInformacion)
			{
				//Facturas Libro Compras y Ventas
				case "FLCV":
					// Returns the empty tables without reading the file.
					break;
				case "F110":
					try
					{
						NombreArchivo = "";
						// An empty path skips everything, so no Respuesta row is added.
						if (RutaArchivo != "")
						{
							UtilesEnc oUtiles = new UtilesEnc();
							// The cast throws if the file holds a different type; the catch
							// reports that as an open error.
							FormularioBase oForm = (FormularioBase)oUtiles.DesEmpaquetarObjeto(RutaArchivo, typeof(FormularioBase));
							int CodFormulario = oForm.Codigo;

							// Forms with code 1100 are rejected before any columns are defined, so
							// the data tables stay empty.
							if (CodFormulario == 1100)
							{
								oRow["respuesta"] = " -- No se puede abrir Formulario -- "; //Respuesta Operación
								oRow["desError"] = "Error: Formulario de Consultor";
								dtRespuesta.Rows.Add(oRow);
							}
							else
							{
								//Cabecera
								dtCabecera.Columns.Add(new DataColumn("FUNCIONARIODEPENDIENTE", typeof(System.String)));
								// Header column names match the casilla names GenerarDEC writes,
								// because values below are stored with cabRow[eNombre]. A casilla
								// without a matching column throws and lands in the catch.
								dtCabecera.Columns.Add(new DataColumn("ANEXO71", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("ANEXO72", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("ANEXO80", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("NUMEROORDEN", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("NUMERONIT", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("PERIODOMES", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("PERIODOANIO", typeof(System.String)));

								//DatosContribuyente
								dtCabecera.Columns.Add(new DataColumn("NOMBREEMPLEADO", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("DOMICILIOEMPLEADO", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("DOCUMENTOIDENTIDAD", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("EXPEDIDOEN", typeof(System.String)));

								//Datos Empleador
								dtCabecera.Columns.Add(new DataColumn("NOMBREEMPLEADOR", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("NITEMPLEADOR", typeof(System.String)));
								dtCabecera.Columns.Add(new DataColumn("DOMICILIOEMPLEADOR", typeof(System.String)));

								//Detalle de ControlF110
								dtDetalle.Columns.Add(new DataColumn("NRO", typeof(System.String)));
								// Detail columns are filled by index, so this order must stay the
								// same as the order of the casillas in each RUBRO1 renglon.
								dtDetalle.Columns.Add(new DataColumn("NIT", typeof(System.String)));
								dtDetalle.Columns.Add(new DataColumn("NUMERO_FACTURA", typeof(System.String)));
								dtDetalle.Columns.Add(new DataColumn("NUMERO_ORDEN", typeof(System.String)));
								dtDetalle.Columns.Add(new DataColumn("FECHA", typeof(System.String)));
								dtDetalle.Columns.Add(new DataColumn("IMPORTE", typeof(System.String)));
								dtDetalle.Columns.Add(new DataColumn("CODIGOCONTROL", typeof(System.String)));

								//Pie
								dtPie.Columns.Add(new DataColumn("SUMARUBRO1", typeof(System.String)));
								// Footer columns gather the casillas of the SUMATORIA, RUBRO2 and
								// FIRMA sections into one row, by name.
								dtPie.Columns.Add(new DataColumn("TOTALRUBRO1", typeof(System.String)));
								dtPie.Columns.Add(new DataColumn("PAGOCUENTA", typeof(System.String)));
								dtPie.Columns.Add(new DataColumn("LUGAR", typeof(System.String)));
								dtPie.Columns.Add(new DataColumn("DIA", typeof(System.String)));
								dtPie.Columns.Add(new DataColumn("MES", typeof(System.String)));
								dtPie.Columns.Add(new DataColumn("ANO", typeof(System.String)));

								//Extraemos valores desde el Objeto Formulario Recuperado
								SeccionesBase oSecciones = oForm.Secciones;
								// Sections are read by fixed position (0 CABECERA, 1
								// DATOSCONTRIBUYENTE, 2 DATOSEMPLEADOR, 3 RUBRO1, 4 SUMATORIA, 5
								// RUBRO2, 6 FIRMA), which matches a form built from one header row
								// and one footer row.
								SeccionDato seccion = oSecciones[0];
								RenglonesBase Renglon = seccion.Renglones;
								ColeccionElemento oCasillas = seccion.Casillas;

								//Guardamos Elemento Cabecera
								DataRow cabRow = dtCabecera.NewRow();
								string eNombre, eValor;
								// Copies each casilla into the column of the same name; sections 1
								// and 2 add to this same row before it is stored.
								for (int i = 0; i < oCasillas.Count; i++)
								{
									CasillaDato eCasilla = oCasillas[i];
									eNombre = eCasilla.Nombre;
									eValor = eCasilla.Dato;
									cabRow[eNombre] = eValor;
								}

								//Extraemos valores desde el Objeto Formulario Recuperado
								seccion = oSecciones[1];
								Renglon = seccion.Renglones;
								oCasillas = seccion.Casillas;

								//Guardamos Elemento Cabecera
								for (int i = 0; i < oCasillas.Count; i++)
								{
									CasillaDato eCasilla = oCasillas[i];
									eNombre = eCasilla.Nombre;
									eValor = eCasilla.Dato;
									cabRow[eNombre] = eValor;
								}

								//Extraemos valores desde el Objeto Formulario Recuperado
								seccion = oSecciones[2];
								Renglon = seccion.Renglones;
								oCasillas = seccion.Casillas;

								//Guardamos Elemento Datos Empleador
								for (int i = 0; i < oCasillas.Count; i++)
								{
									CasillaDato eCasilla = oCasillas[i];
									eNombre = eCasilla.Nombre;
									eValor = eCasilla.Dato;
									cabRow[eNombre] = eValor;
								}

								//Guardamos la Cabecera
								dtCabecera.Rows.Add(cabRow);

								//Extraemos valores desde el Objeto Formulario Recuperado
								seccion = oSecciones[3];
								Renglon = seccion.Renglones;
								oCasillas = seccion.Casillas;

								// Renglones is unset when the form was built from zero detail
								// rows, which leaves the detail table empty.
								if (Renglon != null)
								{
									//Guardamos el Detalle
									for (int i = 0; i < Renglon.Count; i++)
									{
										DataRow detRow = dtDetalle.NewRow();
										ColeccionElemento campos = Renglon[i];
										for (int j = 0; j < campos.Count; j++)
										{
											CasillaDato camposDato = campos[j];
											// Copies by position: the j-th casilla goes to the
											// j-th column. A row with more than seven casillas
											// throws IndexOutOfRangeException, which the catch
											// reports.
											detRow[j] = camposDato.Dato;
										}
										dtDetalle.Rows.Add(detRow);
									}
								}

								//Extraemos valores Pie desde el Objeto Formulario Recuperado
								seccion = oSecciones[4];
								Renglon = seccion.Renglones;
								oCasillas = seccion.Casillas;

								//Guardamos Elemento Pie
								DataRow pieRow = dtPie.NewRow();
								for (int i = 0; i < oCasillas.Count; i++)
								{
									CasillaDato eCasilla = oCasillas[i];
									eNombre = eCasilla.Nombre;
									eValor = eCasilla.Dato;
									pieRow[eNombre] = eValor;
								}

								//Extraemos valores desde el Objeto Formulario Recuperado
								seccion = oSecciones[5];
								Renglon = seccion.Renglones;
								oCasillas = seccion.Casillas;

								//Guardamos Elemento Pie
								for (int i = 0; i < oCasillas.Count; i++)
								{
									CasillaDato eCasilla = oCasillas[i];
									eNombre = eCasilla.Nombre;
									eValor = eCasilla.Dato;
									pieRow[eNombre] = eValor;
								}

								//Extraemos valores desde el Objeto Formulario Recuperado
								seccion = oSecciones[6];
								Renglon = seccion.Renglones;
								oCasillas = seccion.Casillas;

								//Guardamos Elemento Pie
								for (int i = 0; i < oCasillas.Count; i++)
								{
									CasillaDato eCasilla = oCasillas[i];
									eNombre = eCasilla.Nombre;
									eValor = eCasilla.Dato;
									pieRow[eNombre] = eValor;
								}

								//Guardamos el Pie
								dtPie.Rows.Add(pieRow);

								//Preparamos Mensaje OK
								oRow["respuesta"] = " -- Abierto OK -- "; //Respuesta Operación
								// On success desError holds the section collection's ToString text
								// rather than an error.
								NombreArchivo = oSecciones.ToString();
								oRow["desError"] = NombreArchivo;
								dtRespuesta.Rows.Add(oRow);
							}
						}
					}
					catch (Exception eError)
					{
						// Rows already added to the header or detail tables before the failure
						// stay in the returned set.
						oRow["respuesta"] = " -- ERROR... No se puede abrir -- "; //Respuesta Operación
						oRow["desError"] = "Error: " + eError.Message;
						dtRespuesta.Rows.Add(oRow);
					}
					break;
			}
			// Always returns the set, so callers must check the Respuesta table, which may have no
			// row at all.
			return DsTodo;
        }
    }
}

// Stand-in for the tax administration's "Agente" web service (not to be had here). It answers from its
// own data file Datos.xml (beside Servidor.exe) and serves the form packages Formularios\Form_*.zip.
// Wire format (shared with EN.Servicio.OperacionesServicio): POST <prefix>Agente/<method>, body
// application/x-www-form-urlencoded with fields a0, a1, ... one per argument (an array repeats its
// field). Answers: text/xml or text/plain (the program reads a string), application/octet-stream
// (a byte[]); refused credentials on methods that give data: 403.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Serialization;
using EVRITEC.Elsavan.ControlFacilito.EN;

namespace Servidor
{
    /// <summary>What the data file holds.</summary>
    public class DatosAgente
    {
        public List<ContribuyenteAgente> Contribuyentes { get; set; }
        public List<ParametricaFacilito> ParametricasGenerales { get; set; }
        public Pizarra Pizarra { get; set; }
        public List<FormularioAgente> Formularios { get; set; }
    }

    /// <summary>A taxpayer with its credentials and update data (its update file carries the general lists).</summary>
    public class ContribuyenteAgente
    {
        public string Usuario { get; set; }
        public string Clave { get; set; }
        public string Correo { get; set; }
        public long Telefono { get; set; }
        public Contribuyente Contribuyente { get; set; }
        public List<Obligacion> VectorObligaciones { get; set; }
    }

    /// <summary>A form on offer; its package is Formularios\Archivo.</summary>
    public class FormularioAgente
    {
        public int Identificador { get; set; }
        public int Formulario { get; set; }
        public string Sigla { get; set; }
        public string DescripcionImpuesto { get; set; }
        public string DescripcionFormulario { get; set; }
        public string Version { get; set; }
        public string VersionInterna { get; set; }
        public TipoArchivo TipoArchivo { get; set; }
        public TipoDeclaracion TipoDeclaracion { get; set; }
        public string Estado { get; set; }
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }
        public string Tamanio { get; set; }
        public bool Dependiente { get; set; }
        public string Archivo { get; set; }
    }

    public static class ServicioAgente
    {
        static readonly string carpeta = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string archivoDatos = Path.Combine(carpeta, "Datos.xml");
        static DatosAgente datos;

        public static void Iniciar(string prefijo)
        {
            datos = Leer<DatosAgente>(File.ReadAllText(archivoDatos));
            HttpListener escucha = new HttpListener();
            escucha.Prefixes.Add(prefijo);
            escucha.Start();
            new Thread(() =>
            {
                while (escucha.IsListening)
                {
                    HttpListenerContext contexto = escucha.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Atender(contexto));
                }
            }) { IsBackground = true }.Start();
        }

        static void Atender(HttpListenerContext contexto)
        {
            HttpListenerResponse respuesta = contexto.Response;
            try
            {
                string[] partes = contexto.Request.Url.AbsolutePath.Trim('/').Split('/');
                object resultado;
                if (partes.Length == 1 && partes[0] == string.Empty) resultado = "Agente";
                else if (partes.Length == 2 && partes[0] == "Agente" && contexto.Request.HttpMethod == "POST")
                {
                    string cuerpo;
                    using (StreamReader lector = new StreamReader(contexto.Request.InputStream, Encoding.UTF8)) cuerpo = lector.ReadToEnd();
                    NameValueCollection campos = HttpUtility.ParseQueryString(cuerpo);
                    lock (datos) resultado = Invocar(partes[1], i => campos.GetValues("a" + i) ?? new string[0]);
                }
                else resultado = null;

                if (resultado == null) respuesta.StatusCode = 404;
                else if (resultado is HttpStatusCode) respuesta.StatusCode = (int)(HttpStatusCode)resultado;
                byte[] bytes = resultado as byte[] ?? Encoding.UTF8.GetBytes(resultado as string ?? string.Empty);
                respuesta.ContentType = resultado is byte[] ? "application/octet-stream" : "text/xml; charset=utf-8";
                respuesta.ContentLength64 = bytes.Length;
                respuesta.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                respuesta.StatusCode = 500;
            }
            respuesta.Close();
        }

        /// <summary>Answers one method; a(i) gives the values of argument i.</summary>
        static object Invocar(string metodo, Func<int, string[]> a)
        {
            string arg(int i) => a(i).FirstOrDefault() ?? string.Empty;
            ContribuyenteAgente c;
            switch (metodo)
            {
                case "Autenticar":
                    c = datos.Contribuyentes.FirstOrDefault(x => x.Contribuyente.Nit == arg(0) && x.Usuario == arg(1) && x.Clave == arg(2));
                    return Escribir(c == null
                        ? new AutenticarResponse { Success = false, Mensaje = "Usuario o contraseña incorrectos." }
                        : new AutenticarResponse { Success = true, Nit = Convert.ToInt64(arg(0)), Usuario = c.Usuario, Clave = Hash(c.Clave), Token = Guid.NewGuid().ToString("N"), Mensaje = "Autenticación correcta." });
                case "ObtenerArchivoActualizacionZipeado":
                    c = Autorizado(arg(0), arg(1), arg(2));
                    return c == null ? new byte[0] : ArchivoActualizacion(c);
                case "GuardarDatosAdicionales":
                    c = Autorizado(arg(0), arg(1), arg(2));
                    if (c == null) return "false";
                    c.Correo = arg(3);
                    c.Telefono = Convert.ToInt64(arg(4));
                    File.WriteAllText(archivoDatos, Escribir(datos));
                    return "true";
                case "ObtenerPizarraTributaria":
                    c = Autorizado(arg(0), arg(1), arg(2));
                    return c == null ? (object)HttpStatusCode.Forbidden : Escribir(datos.Pizarra);
                case "ObtenerParametricas":
                    if (a(3).Contains(TipoParametrica.FORMULARIOSDISPONIBLES.ToString()))
                    {
                        bool conocido = datos.Contribuyentes.Any(x => x.Contribuyente.Nit == arg(0));
                        return Escribir(conocido ? ListaFormularios(TipoParametrica.FORMULARIOSDISPONIBLES, false) : new List<ParametricaFacilito>());
                    }
                    return Escribir(datos.ParametricasGenerales);
                case "ObtenerParametricasDependiente":
                    return Escribir(ListaFormularios(TipoParametrica.FORMULARIOSDEPENDIENTES, true));
                case "DescargarFormulario":
                    c = Autorizado(arg(0), arg(1), arg(2));
                    return c == null ? (object)HttpStatusCode.Forbidden : Escribir(Paquetes(a(3), false));
                case "DescargarFormularioDepediente":
                    return Escribir(Paquetes(a(0), true));
            }
            return null;
        }

        /// <summary>The taxpayer whose NIT, user and (hashed, as Autenticar hands it out) password match.</summary>
        static ContribuyenteAgente Autorizado(string nit, string usuario, string clave)
        {
            return datos.Contribuyentes.FirstOrDefault(x => x.Contribuyente.Nit == nit && x.Usuario == usuario && Hash(x.Clave) == clave);
        }

        /// <summary>The update zip: entry nit.bin, the ArchivoActualizacion XML in UTF-16.</summary>
        static byte[] ArchivoActualizacion(ContribuyenteAgente c)
        {
            ArchivoActualizacion archivo = new ArchivoActualizacion
            {
                Contribuyente = c.Contribuyente,
                VectorObligaciones = c.VectorObligaciones,
                Parametricas = datos.ParametricasGenerales,
                FechaDescarga = DateTime.Now,
                EstadoActualizacion = true
            };
            MemoryStream memoria = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(memoria, ZipArchiveMode.Create, true))
            using (Stream entrada = zip.CreateEntry(c.Contribuyente.Nit + ".bin").Open())
            {
                byte[] contenido = Encoding.Unicode.GetBytes(Escribir(archivo));
                entrada.Write(contenido, 0, contenido.Length);
            }
            return memoria.ToArray();
        }

        /// <summary>The forms on offer as one parametric list (Parametro: 0 Id ... 13 Tamanio).</summary>
        static List<ParametricaFacilito> ListaFormularios(TipoParametrica tipo, bool dependiente)
        {
            return new List<ParametricaFacilito>
            {
                new ParametricaFacilito
                {
                    Tipo = tipo, IndiceText = 4, IndiceValue = 0,
                    Items = datos.Formularios.Where(f => f.Dependiente == dependiente).Select(f => new Item
                    {
                        Parametro = new object[] { f.Identificador, f.Formulario, f.Sigla, f.DescripcionImpuesto, f.DescripcionFormulario,
                            f.Version, f.VersionInterna, f.TipoArchivo.ToString(), f.TipoDeclaracion.ToString(), f.Estado, f.FechaDesde,
                            f.FechaHasta, f.Archivo, f.Tamanio }
                    }).ToList()
                }
            };
        }

        /// <summary>The asked forms with their packages read from Formularios\.</summary>
        static List<Plantilla> Paquetes(string[] ids, bool dependiente)
        {
            return datos.Formularios.Where(f => f.Dependiente == dependiente && ids.Contains(f.Identificador.ToString())).Select(f => new Plantilla
            {
                Identificador = f.Identificador, Formulario = f.Formulario, SiglaImpuesto = f.Sigla, DescripcionImpuesto = f.DescripcionImpuesto,
                DescripcionFormulario = f.DescripcionFormulario, Version = f.Version, VersionInterna = f.VersionInterna, TipoArchivo = f.TipoArchivo,
                TipoFormulario = f.TipoDeclaracion, Estado = f.Estado, FechaDesde = f.FechaDesde, FechaHasta = f.FechaHasta, Tamanio = f.Tamanio,
                ArchivoFormulario = File.Exists(Path.Combine(carpeta, "Formularios", f.Archivo)) ? File.ReadAllBytes(Path.Combine(carpeta, "Formularios", f.Archivo)) : null
            }).ToList();
        }

        static string Hash(string clave)
        {
            return string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(clave)).Select(b => b.ToString("x2")));
        }

        static string Escribir<T>(T objeto)
        {
            StringWriter escritor = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(escritor, objeto);
            return escritor.ToString();
        }

        static T Leer<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}

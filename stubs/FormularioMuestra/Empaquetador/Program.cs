// Stand-in's packaging step (the tax administration's own form packaging can't be had): builds the sample
// form's package bin\servidor\Formularios\Form_RCIVA110_{VersionInterna}.zip from stubs\FormularioMuestra\bin\
// and the template sources in stubs\FormularioMuestra\Plantillas, with the program's own code: the rule
// code compressed by Compresion, the "Grilla" template encrypted by Utilitarios.Encrypt, the Plantilla
// written by UtilitariosCP and the folder zipped by UtilitariosCP.Comprimir with the CadenaMagica.
// Usage: Empaquetador.exe <stubs\FormularioMuestra folder>
using System;
using System.IO;
using System.Xml;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using Compresion = EVRITEC.Elsavan.Gestores.Utilitarios.CN.Compresion;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.CN;

namespace Empaquetador
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string fuentes = Path.Combine(args[0], "Plantillas");
            string raiz = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            string nombre = "Form_RCIVA110_" + VariablesGlobales.VersionInterna;
            // A folder of its own for each run, so that two builds at once don't mix their packages.
            string carpeta = Path.Combine(Path.Combine(Path.GetTempPath(), "Empaquetador-" + Path.GetRandomFileName()), nombre);
            string destino = Path.Combine(Path.Combine(raiz, "servidor"), "Formularios");
            Directory.CreateDirectory(Path.Combine(carpeta, "Plantillas"));
            Directory.CreateDirectory(destino);

            XmlDocument plantilla = new XmlDocument();
            plantilla.Load(Path.Combine(fuentes, "F110Detalle.xml"));
            plantilla.GetElementsByTagName("Codigo")[0].InnerText = new Compresion().ComprimirCadena(File.ReadAllText(Path.Combine(fuentes, "ReglaEspecificaF110Detalle.cs")));
            Utilitarios.Encrypt(plantilla, Transformador.Raiz);
            plantilla.Save(Path.Combine(Path.Combine(carpeta, "Plantillas"), "F110Detalle.xml"));
            File.Copy(Path.Combine(Path.Combine(args[0], "bin"), "FormularioMuestra.dll"), Path.Combine(carpeta, "FormularioMuestra.dll"));

            Plantilla formulario = new Plantilla
            {
                Identificador = 110,
                Formulario = 110,
                DescripcionFormulario = "RC-IVA Dependientes (formulario de muestra)",
                SiglaImpuesto = "RCIVA",
                DescripcionImpuesto = "Régimen Complementario al IVA",
                Version = "1.0",
                VersionInterna = VariablesGlobales.VersionInterna,
                TipoArchivo = TipoArchivo.FORMULARIO,
                TipoFormulario = TipoDeclaracion.DETERMINATIVA,
                Estado = "ACTIVO",
                OpcionMenu = new OpcionFinal { Nombre = "Formulario 110", Descripcion = "RC-IVA Dependientes", Imagen = "Apps-text-editor.ico", Libreria = "FormularioMuestra", Intancia = "Formulario110", VersionLibreria = VariablesGlobales.VersionInterna, TipoEnlace = TipoEnlace.FormularioFrm, Habilitado = true, Guardar = true }
            };
            new UtilitariosCP().PersistirObjetoToXml(formulario, carpeta, nombre + ".xml");
            File.Delete(Path.Combine(destino, nombre + ".zip"));
            bool comprimido = UtilitariosCP.Comprimir(new[] { carpeta }, Path.Combine(destino, nombre), VariablesGlobales.CadenaMagica);
            Directory.Delete(Path.GetDirectoryName(carpeta), true);
            if (!comprimido)
                return 1;
            Console.WriteLine(Path.Combine(destino, nombre + ".zip"));
            return 0;
        }
    }
}

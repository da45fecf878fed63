using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;

namespace EVRITEC.Elsavan.Infraestructura.Comunicacion.Factory
{
    /// <summary>
    /// Fabrica de canales cuyo endpoint (binding y cabeceras) se lee de un archivo de configuracion
    /// dado, y cuya direccion se recibe aparte.
    /// </summary>
    public class CustomClientChannel<T> : ChannelFactory<T>
    {
        public CustomClientChannel(string endpointName, string address, string configPath)
            : base(typeof(T))
        {
            ExeConfigurationFileMap mapa = new ExeConfigurationFileMap { ExeConfigFilename = configPath };
            Configuration configuracion = ConfigurationManager.OpenMappedExeConfiguration(mapa, ConfigurationUserLevel.None);
            ServiceModelSectionGroup grupo = ServiceModelSectionGroup.GetSectionGroup(configuracion);

            ChannelEndpointElement elemento = null;
            foreach (ChannelEndpointElement item in grupo.Client.Endpoints)
            {
                if (item.Name == endpointName)
                    elemento = item;
            }
            if (elemento == null)
                throw new InvalidOperationException("No existe el endpoint " + endpointName + " en " + configPath);

            BindingCollectionElement coleccion = grupo.Bindings[elemento.Binding];
            Binding binding = (Binding)Activator.CreateInstance(coleccion.BindingType);
            foreach (IBindingConfigurationElement configuracionBinding in coleccion.ConfiguredBindings)
            {
                if (configuracionBinding.Name == elemento.BindingConfiguration)
                    configuracionBinding.ApplyConfiguration(binding);
            }

            // Mono da null en lugar de una coleccion vacia cuando el endpoint no tiene <headers>.
            AddressHeaderCollection cabeceras = elemento.Headers.Headers ?? new AddressHeaderCollection();
            AddressHeaders = new AddressHeader[cabeceras.Count];
            cabeceras.CopyTo(AddressHeaders, 0);
            InitializeEndpoint(binding, new EndpointAddress(address));
        }

        public AddressHeader[] AddressHeaders { get; private set; }
    }

    public static class Util
    {
        /// <summary>
        /// Archivo de configuracion del programa que se ejecuta (el .config del exe).
        /// </summary>
        public static string ObtenerRutaArchivoConfiguracion(Type tipo)
        {
            return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        }
    }
}

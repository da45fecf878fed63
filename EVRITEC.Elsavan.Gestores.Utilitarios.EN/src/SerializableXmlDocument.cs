using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.EN
{
    /// <summary>
    /// Clase para serializar un documento xml
    /// </summary>
    [Serializable]
    public class SerializableXmlDocument:ISerializable
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        public SerializableXmlDocument()
        {
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="documento">Documento XML</param>
        public SerializableXmlDocument(XmlDocument documento)
        {
            this.Document = documento;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serializationInfo">Propiedades de serializacion</param>
        /// <param name="streamingContext">Propiedades del contexto de serializacion</param>
        public SerializableXmlDocument(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            // The "doc" key must match the one written in GetObjectData. The stored value may be
            // null when the document was null at serialization time.
            byte[] serializedData = (byte[])serializationInfo.GetValue("doc", typeof(byte[]));
            // A null payload leaves Document null, mirroring a null document on the writing side.
            if (serializedData != null)
                this.Document = Deserialize(serializedData);
        }

        /// <summary>
        /// Documento XML
        /// </summary>
        public XmlDocument Document
        {
            get;
            set;
        }

        /// <summary>
        /// Implementa la funcion implicita de xmldocument a serializablexmldocument
        /// </summary>
        /// <param name="xmlDocument">Documento xml</param>
        /// <returns>Objeto serializable XML</returns>
        public static implicit operator SerializableXmlDocument(XmlDocument xmlDocument)
        {
            // A null document yields a wrapper whose Document is null, not a null wrapper.
            return new SerializableXmlDocument(xmlDocument);
        }

        /// <summary>
        /// Implementa la funcion implicita de serializablexmldocument a xmldocument
        /// </summary>
        /// <param name="serializableXmlDocument">Objeto que contiene al documento xml</param>
        /// <returns>Documento XML</returns>
        public static implicit operator XmlDocument(SerializableXmlDocument serializableXmlDocument)
        {
            // A null wrapper throws NullReferenceException here; a wrapper with no document
            // converts to null.
            return serializableXmlDocument.Document;
        }

        /// <summary>
        /// Implementa el metodo para la interface para serializar un documento XML
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            byte[] data = null;
            if (Document != null)
                data = Serialize(Document);

            // The key is always added, even with a null value, so the deserializing constructor
            // always finds "doc".
            info.AddValue("doc", data);
        }

        /// <summary>
        /// Metodo para serializar el documento a un arreglo de bytes
        /// </summary>
        /// <param name="doc">Documento xml</param>
        /// <returns>Arreglo de bytes del documento serializado</returns>
        private static byte[] Serialize(XmlDocument doc)
        {
            MemoryStream stream = new MemoryStream();
            // Save writes the document with its declared encoding, and Load reads the same bytes
            // back on the other side.
            doc.Save(stream);
            return stream.ToArray();
        }

        /// <summary>
        /// Metodo para obtener el docuemnto XML a partir de un arreglo de bytes
        /// </summary>
        /// <param name="serializedData">Arreglo de bytes</param>
        /// <returns>Documento XML</returns>
        private static XmlDocument Deserialize(byte[] serializedData)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops Load from fetching external DTDs or entities named in
            // the bytes, so a round trip never reaches outside resources.
            doc.XmlResolver = null;
            // The stream is opened read-only over the received array.
            doc.Load(new MemoryStream(serializedData, false));
            return doc;
        }
    }
}

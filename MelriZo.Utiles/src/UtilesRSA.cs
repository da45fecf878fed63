using System;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.IO;
using System.Resources;
using System.Reflection;

namespace MelriZo.Utiles
{

	/// <summary>
	/// Utilidades RSA
	/// </summary>
	public class UtilesRSA
	{
		

		public UtilesRSA()
		{
		}

		/// <summary>
		/// Encripta bytes utilizando la llave publica y retorna
		/// los datos encriptados. EL proceso de encriptacion es mas lento 
		/// que el de encriptacion simetrica, por eso es importante encriptar
		/// solo bytes pequeños (128 bytes por ejemplo). No se debe utilizar
		/// este codigo para encriptar streams largos
		/// </summary>
		/// <param name="DataToEncrypt">bytes a encriptar</param>
		/// <param name="RSAKeyInfo">llave publica</param>
		/// <param name="DoOAEPPadding">usar OAEP padding (OAEP-SHA1)?</param>
		/// <returns>bytes encriptados</returns>
		public static byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
		{
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
            RSA.ImportParameters(RSAKeyInfo);
			return RSA.Encrypt(DataToEncrypt, DoOAEPPadding);
		}

		/// <summary>
		///  Desencripta bytes utilizando la llave privada y retorna
		/// los datos desencriptados. 
		/// </summary>
		/// <param name="DataToDecrypt">bytes a descencriptar</param>
		/// <param name="RSAKeyInfo">llave privada</param>
		/// <param name="DoOAEPPadding">usar OAEP padding (OAEP-SHA1)?</param>
		/// <returns>bytes desencriptados</returns>
		public static byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
		{
			RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
            RSA.ImportParameters(RSAKeyInfo);
			return RSA.Decrypt(DataToDecrypt, DoOAEPPadding);
		}


        /// <summary>
		/// Obtiene la llave publica.
		/// </summary>
		/// <returns>Key parameters for use with the RSACrytoServiceProvider class.</returns>
		public static RSAParameters getPublicKey()
		{
            //Verificacion de ensamblados
            byte [] publicKey1 = Assembly.GetExecutingAssembly().GetName().GetPublicKey();   
            byte [] publicKey2 = Assembly.GetCallingAssembly().GetName().GetPublicKey();
            Exception ex = new Exception("Error de seguridad de ensamblados! No puede continuar.");
            if(publicKey1.Length != publicKey2.Length)    
            {    
                throw ex;
            }
            for (int i=0; i<publicKey1.Length; i++) 
            {    
                if (publicKey2[i] != publicKey1[i]) 
                {
                    throw ex;
                }
            }
          
            //Fin verificacion de ensamblados

            
		    
			String publicKeyString = String.Empty; 
            Assembly _assembly = typeof(UtilesEnc).Assembly;
            Stream xmlStream = _assembly.GetManifestResourceStream("MelriZo.Utiles.PublicKeys.xml");
            if(xmlStream == null) throw new Exception("El recurso no existe");
			StreamReader reader = new StreamReader( xmlStream, Encoding.Default );
			publicKeyString = reader.ReadToEnd();
			reader.Close();

			RSACryptoServiceProvider rsakey = new RSACryptoServiceProvider();
			rsakey.FromXmlString(publicKeyString);
			return rsakey.ExportParameters(false);
		}

		/// <summary>
		/// Obtiene la llave privada.
		/// </summary>
		/// <returns> Key parameters for use with the RSACrytoServiceProvider class.</returns>
		public static RSAParameters getPrivateKey()
		{
            //Verificacion de ensamblados
            byte [] publicKey1 = Assembly.GetExecutingAssembly().GetName().GetPublicKey();   
            byte [] publicKey2 = Assembly.GetCallingAssembly().GetName().GetPublicKey();
            Exception ex = new Exception("Error de seguridad de ensamblados! No puede continuar.");
            if(publicKey1.Length != publicKey2.Length)    
            {    
                throw ex;
            }
            for (int i=0; i<publicKey1.Length; i++) 
            {    
                if (publicKey2[i] != publicKey1[i]) 
                {
                    throw ex;
                }
            }
          
            //Fin verificacion de ensamblados

			String privateKeyString=String.Empty;
			StreamReader reader = new StreamReader(UtilesAsi.PrivateKey);
			privateKeyString = reader.ReadToEnd();
			reader.Close();

			RSACryptoServiceProvider rsakey = new RSACryptoServiceProvider();
			rsakey.FromXmlString(privateKeyString);
			return rsakey.ExportParameters(true);
		}

		/// <summary>
		/// Signs a XML file.
		/// </summary>
		/// <param name="ins"> xml stream to sign.</param>
	    /// <param name="Key"> Key to sign with.</param>
		public static MemoryStream SignXmlFile(MemoryStream ins, RSA Key)
		{
            //Verificacion de ensamblados
            byte [] publicKey1 = Assembly.GetExecutingAssembly().GetName().GetPublicKey();   
            byte [] publicKey2 = Assembly.GetCallingAssembly().GetName().GetPublicKey();
            Exception ex = new Exception("Error de seguridad de ensamblados! No puede continuar.");
            if(publicKey1.Length != publicKey2.Length)    
            {    
                throw ex;
            }
            for (int i=0; i<publicKey1.Length; i++) 
            {    
                if (publicKey2[i] != publicKey1[i]) 
                {
                    throw ex;
                }
            }
          
            //Fin verificacion de ensamblados
			return SignXmlFile(ins, Key, false);
		}
	    /// <summary>
		/// Signs a XML file.
		/// </summary>
		/// <param name="ins"> xml stream to sign.</param>
	    /// <param name="Key"> Key to sign with.</param>
	    /// <param name="indented"> identar el xml </param>
		public static MemoryStream SignXmlFile(MemoryStream ins, RSA Key, bool indented)
		{
            //Verificacion de ensamblados
            byte [] publicKey1 = Assembly.GetExecutingAssembly().GetName().GetPublicKey();   
            byte [] publicKey2 = Assembly.GetCallingAssembly().GetName().GetPublicKey();
            Exception ex = new Exception("Error de seguridad de ensamblados! No puede continuar.");
            if(publicKey1.Length != publicKey2.Length)    
            {    
                throw ex;
            }
            for (int i=0; i<publicKey1.Length; i++) 
            {    
                if (publicKey2[i] != publicKey1[i]) 
                {
                    throw ex;
                }
            }
          
            //Fin verificacion de ensamblados
            // Create a new XML document.
			XmlDocument doc = new XmlDocument();
			// Format the document to ignore white spaces.
            doc.PreserveWhitespace = false;
			// Load the passed XML stream.
            doc.Load(ins);
			// Indent before signing so the signed content matches the written content.
			if (indented)
			{
				MemoryStream tmp = new MemoryStream();
				XmlTextWriter tmpWriter = new XmlTextWriter(tmp, null);
				tmpWriter.Formatting = Formatting.Indented;
				doc.WriteTo(tmpWriter);
				tmpWriter.Flush();
				tmp.Position = 0;
				doc = new XmlDocument();
				doc.PreserveWhitespace = true;
				doc.Load(tmp);
			}
			// Create a SignedXml object.
			SignedXml signedXml = new SignedXml(doc);
			// Add the key to the SignedXml document 
			signedXml.SigningKey = Key;

			// Create a reference to be signed
			Reference reference = new Reference();
			reference.Uri = "";
			//poner antes la referencia
			Transform XMLcanoninicationTransform = new XmlDsigC14NTransform();
		    reference.AddTransform(XMLcanoninicationTransform);

            // Enveloped signature transform (applied to the entire document)
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

			// Add the reference to the SignedXml object.
            
            signedXml.AddReference(reference);
            
			// Include the public key in the signature.
			KeyInfo KI = new KeyInfo();
			KI.AddClause(new RSAKeyValue(Key));
			signedXml.KeyInfo = KI;
            
			// Calculate the signature.
			signedXml.ComputeSignature();
			// Get the XML representation of the signature and save
			// it to an XmlElement object.
			XmlElement xmlDigitalSignature = signedXml.GetXml();
			// Append the element to the XML document.
			
			doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
			
			if (doc.FirstChild is XmlDeclaration) 
			{
				doc.RemoveChild(doc.FirstChild);
			}

			MemoryStream memout = new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(memout, null);
		    writer.Formatting = Formatting.None;
			doc.WriteTo(writer); 
			writer.Flush();
			return memout;
		}
	
		/// <summary>
		/// Verifies the signature of a XML file.
		/// </summary>
		/// <param name="Name"> xml stream to verify.</param>
		/// <returns> true if the signature verified, false otherwise.</returns>
		public static bool VerifyXmlFile(Stream Name)
		{
            //Verificacion de ensamblados
            byte [] publicKey1 = Assembly.GetExecutingAssembly().GetName().GetPublicKey();   
            byte [] publicKey2 = Assembly.GetCallingAssembly().GetName().GetPublicKey();
            Exception ex = new Exception("Error de seguridad de ensamblados! No puede continuar.");
            if(publicKey1.Length != publicKey2.Length)    
            {    
                throw ex;
            }
            for (int i=0; i<publicKey1.Length; i++) 
            {    
                if (publicKey2[i] != publicKey1[i]) 
                {
                    throw ex;
                }
            }
          
            //Fin verificacion de ensamblados
            // Create a new XML document.
			XmlDocument xmlDocument = new XmlDocument();
			//conserva las firmas
			xmlDocument.PreserveWhitespace = true;
			xmlDocument.XmlResolver = null;
			// Load the passed XML stream into the document. 
			xmlDocument.Load(Name);
		

			// Create a new SignedXml object.
			SignedXml signedXml = new SignedXml(xmlDocument);
			// Find the "Signature" node and create a new
			// XmlNodeList object.
			XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Signature");
			// Load the signature node.
			if(nodeList.Count == 0)
				throw new Exception("El formulario debe tener una firma");
			signedXml.LoadXml((XmlElement)nodeList[0]);

			// Check the signature and return the result.
			return signedXml.CheckSignature();

		}
	}
}

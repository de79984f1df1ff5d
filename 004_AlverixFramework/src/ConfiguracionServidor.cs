/*
 * Holds four mail account sections for XML serialization. Each section is written as its own
 * element, with six string attributes: address, user, password, SMTP host, port and SSL. The
 * constructor creates every section, so a new object serializes all four elements with
 * empty-string attributes rather than omitting them.
 */
using System;
using System.Xml.Serialization;

namespace Alverix.Framework
{
	/// <summary>
	/// Summary description for ConfiguracionServidor.
	/// </summary>
	[Serializable]
	public class ConfiguracionServidor
	{		
		[XmlElement()]
		public cEmailCFD EmailCFD;
		
		[XmlElement()]
		public cEmailSoporte EmailSoporte;
		
		[XmlElement()]
		public cEmailVentas EmailVentas;
		
		[XmlElement()]
		public cEmailContacto EmailContacto;

		public ConfiguracionServidor()
		{
			this.EmailCFD = new cEmailCFD();			
			this.EmailSoporte = new cEmailSoporte();			
			this.EmailVentas = new cEmailVentas();			
			this.EmailContacto = new cEmailContacto();
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		~ConfiguracionServidor()
		{
			Dispose();
		}
		
		//Estructura internas
		public class cEmailCFD
		{
			[XmlAttribute()]
			public string Direccion = "";
			
			[XmlAttribute()]
			public string Usuario = "";
			
			[XmlAttribute()]
			public string Password = "";
			
			[XmlAttribute()]
			public string SMTP = "";
			
			/// <summary>
			/// The port and SSL values are strings, so reading the XML does no number or boolean
			/// check on them.
			/// </summary>
			[XmlAttribute()]
			public string Puerto = "";
			
			[XmlAttribute()]
			public string SSL = "";									  
		} 
		
		/// <summary>
		/// cEmailSoporte, cEmailVentas and cEmailContacto add no members, so each one serializes
		/// exactly the six attributes inherited from cEmailCFD.
		/// </summary>
		public class cEmailSoporte : cEmailCFD
		{
			
		}
		
		public class cEmailVentas : cEmailCFD
		{
			
		}
		
		public class cEmailContacto : cEmailCFD
		{
			
		}
		
	}
}

/*
 * Top-level container: header strings for period, request and seal data, plus the list of Poliza
 * entries, each of which owns its Transaccion lines. All fields are text, and nothing is validated
 * here.
 */
using System;
using System.Collections.Generic;

namespace Alverix.ContabilidadV1
{
	class Polizas
	{
		
		public Polizas() 
		{
			// Default version string. Callers can overwrite it through the setter.
			_Version = "1.3";
			_poliza = new List<Poliza>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~Polizas()
        {
            Dispose();
        }
		
		public string _Anio { get; set; }
		
		public string _Certificado { get; set; }
		
		public string _Mes { get; set; }
		
		public string _noCertificado { get; set; }
		
		public string _NumOrden { get; set; }
		
		public string _NumTramite { get; set; }

		public List<Poliza> _poliza { get; set; }
		
		public string _RFC { get; set; }
		
		public string _Sello { get; set; }
		
		public string _TipoSolicitud { get; set; }

		public string _Version { get; set; }
		
	}
}

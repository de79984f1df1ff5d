/*
 * Groups an entry's concept, date and identifier with its Transaccion lines. A Polizas holds a
 * list of these.
 */
using System;
using System.Collections.Generic;

namespace Alverix.ContabilidadV1
{
	class Poliza
	{
		
		public Poliza() 
		{
			// Starts empty so lines can be added without a null check.
			_transaccion = new List<Transaccion>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~Poliza()
        {
            Dispose();
        }
		
		public string _Concepto { get; set; }
		
		public string _Fecha { get; set; }
		
		public string _NumUnIdenPol { get; set; }

		public List<Transaccion> _transaccion { get; set; }
		
	}
}

/*
 * Plain string-only record of one payment entry, kept in a Transaccion's _otrMetodoPago list. No
 * value is parsed or checked, so the amount and date stay as text.
 */
using System;

namespace Alverix.ContabilidadV1
{
	class OtrMetodoPago
	{
		
		public OtrMetodoPago() { }
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~OtrMetodoPago()
        {
            Dispose();
        }
		
		public string _Benef { get; set; }
		
		public string _Fecha { get; set; }
		
		public string _MetPagoPol { get; set; }
		
		public string _Moneda { get; set; }
		
		public string _Monto { get; set; }
		
		public string _RFC { get; set; }
		
		public string _TipCamb { get; set; }
		
	}
}

/*
 * Models one accounting line within a Poliza: account number and description, concept, and debit
 * and credit kept as strings. Each line also carries six lists of supporting items: national,
 * other and foreign documents, cheques, transfers and other payment methods. Transferencia rows
 * hold the origin and destination bank and account data for a movement.
 */
using System;
using System.Collections.Generic;

namespace Alverix.ContabilidadV1
{
	class Transaccion
	{
		
		public Transaccion() 
		{
			// Creating all six lists here lets callers add items directly.
			_compNal = new List<CompNal>();
			_compNalOtr = new List<CompNalOtr>();
			_compExt = new List<CompExt>();
			_cheque = new List<Cheque>();
			_transferencia = new List<Transferencia>();
			_otrMetodoPago = new List<OtrMetodoPago>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~Transaccion()
        {
            Dispose();
        }

		public List<Cheque> _cheque { get; set; }

		public List<CompExt> _compExt { get; set; }

		public List<CompNal> _compNal { get; set; }

		public List<CompNalOtr> _compNalOtr { get; set; }
		
		public string _Concepto { get; set; }
		
		public string _Debe { get; set; }
		
		public string _DesCta { get; set; }
		
		public string _Haber { get; set; }
		
		public string _NumCta { get; set; }

		public List<OtrMetodoPago> _otrMetodoPago { get; set; }

		public List<Transferencia> _transferencia { get; set; }

	}
	
	/// <summary>
	/// Each bank appears twice, once as a national field and once as a foreign one. The class does
	/// not enforce which field of each pair is filled.
	/// </summary>
	class Transferencia
	{
		
		public Transferencia() { }
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~Transferencia()
        {
            Dispose();
        }
		
		public string _BancoDestExt { get; set; }
		
		public string _BancoDestNal { get; set; }
		
		public string _BancoOriExt { get; set; }
		
		public string _BancoOriNal { get; set; }
		
		public string _Benef { get; set; }
		
		public string _CtaDest { get; set; }
		
		public string _CtaOri { get; set; }
		
		public string _Fecha { get; set; }
		
		public string _Moneda { get; set; }
		
		public string _Monto { get; set; }
		
		public string _RFC { get; set; }
		
		public string _TipCamb { get; set; }
		
	}
}

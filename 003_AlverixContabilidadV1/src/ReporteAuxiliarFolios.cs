/*
 * Nested string-only model for a folio auxiliary report. The header holds AuxiliarFolios entries,
 * and each entry holds three separate detail lists, one for each kind of document reference. The
 * row kinds differ only in how they identify the document: a single _UUID_CFDI string, a series
 * plus folio number, or _NumFactExt with _TaxID. Amount, payment method, currency and exchange
 * rate appear in all three kinds. Constructors create every list empty so rows can be appended
 * directly.
 */
using System;
using System.Collections.Generic;

namespace Alverix.ContabilidadV1
{
	public class ReporteAuxiliarFolios
	{
		
		public ReporteAuxiliarFolios() 
		{
			// Defaults to the same version string as the other report headers.
			_Version = "1.3";
			_AuxiliarFolios = new List<AuxiliarFolios>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~ReporteAuxiliarFolios()
        {
            Dispose();
        }
		
		public string _Version { get; set; }
		
		public string _RFC { get; set; }

		public string _Mes { get; set; }
		
		public string _Anio { get; set; }
		
		public string _TipoSolicitud { get; set; }
		
		public string _NumOrden { get; set; }
		
		public string _NumTramite { get; set; }
		
		public string _Sello { get; set; }

		public string _noCertificado { get; set; }
		
		public string _Certificado { get; set; }
		
		public List<AuxiliarFolios> _AuxiliarFolios { get; set; }
		
	}
	
	/// <summary>
	/// One entry keyed by _NumUnIdenPol and _Fecha. Its three lists are independent, so an entry
	/// may fill any mix of them or none.
	/// </summary>
	public class AuxiliarFolios
	{
		
		public AuxiliarFolios() 
		{
			DetalleAuxiliarCompNal = new List<AuxiliarCompNal>();
			// The property name differs from its element type: DetalleAuxiliarCompOtr holds
			// AuxiliarCompNalOtr rows.
			DetalleAuxiliarCompOtr = new List<AuxiliarCompNalOtr>();
			DetalleAuxiliarCompExt = new List<AuxiliarCompExt>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~AuxiliarFolios()
        {
            Dispose();
        }
		
		public string _NumUnIdenPol { get; set; }
		
		public string _Fecha { get; set; }
		
		public List<AuxiliarCompNal> DetalleAuxiliarCompNal { get; set; }
		
		public List<AuxiliarCompNalOtr> DetalleAuxiliarCompOtr { get; set; }

		public List<AuxiliarCompExt> DetalleAuxiliarCompExt { get; set; }

	}
	
	public class AuxiliarCompNal
	{

		public AuxiliarCompNal() { }
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~AuxiliarCompNal()
        {
            Dispose();
        }
		
		public string _UUID_CFDI { get; set; }
		
		public string _MontoTotal { get; set; }
		
		public string _RFC { get; set; }
		
		public string _MetPagoAux { get; set; }
		
		public string _Moneda { get; set; }
		
		public string _TipCamb { get; set; }
		
	}

	public class AuxiliarCompNalOtr
	{

		public AuxiliarCompNalOtr() { }
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~AuxiliarCompNalOtr()
        {
            Dispose();
        }
		
		public string _CFD_CBB_Serie { get; set; }
		
		public string _CFD_CBB_NumFol { get; set; }

		public string _MontoTotal { get; set; }
		
		public string _RFC { get; set; }
		
		public string _MetPagoAux { get; set; }
		
		public string _Moneda { get; set; }
		
		public string _TipCamb { get; set; }
		
	}

	/// <summary>
	/// Carries _TaxID in place of _RFC, unlike the other two row kinds.
	/// </summary>
	public class AuxiliarCompExt
	{

		public AuxiliarCompExt() { }
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~AuxiliarCompExt()
        {
            Dispose();
        }
		
		public string _NumFactExt { get; set; }
		
		public string _TaxID { get; set; }

		public string _MontoTotal { get; set; }
		
		public string _MetPagoAux { get; set; }
		
		public string _Moneda { get; set; }
		
		public string _TipCamb { get; set; }
		
	}
}

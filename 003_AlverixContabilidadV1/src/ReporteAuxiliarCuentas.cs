/*
 * Nested string-only model for an account auxiliary report. The report header holds AuxiliarCtas
 * entries, and each of those holds DetalleAuxiliarCuenta movement rows. Every constructor that
 * owns a list creates it empty, so a caller can build the tree top-down by adding children without
 * null checks. Balances, debits and credits are kept as text and are never summed or checked here.
 */
using System;
using System.Collections.Generic;

namespace Alverix.ContabilidadV1
{
	public class ReporteAuxiliarCuentas
	{
		
		public ReporteAuxiliarCuentas() 
		{
			// Same default version string as Polizas and ReporteAuxiliarFolios.
			_Version = "1.3";
			_AuxiliarCuentas = new List<AuxiliarCtas>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~ReporteAuxiliarCuentas()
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
		
		public List<AuxiliarCtas> _AuxiliarCuentas { get; set; }
		
	}
	
	/// <summary>
	/// One account with its opening and closing balances and its movements. The class does not
	/// derive _SaldoFin from _SaldoIni and the detail rows, so these values are only as consistent
	/// as the caller sets them.
	/// </summary>
	public class AuxiliarCtas
	{
		
		public AuxiliarCtas() 
		{
			_DetalleAuxiliarCuentas = new List<DetalleAuxiliarCuenta>();
		}
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~AuxiliarCtas()
        {
            Dispose();
        }
		
		public string _NumCta { get; set; }
		
		public string _DesCta { get; set; }
		
		public string _SaldoIni { get; set; }
		
		public string _SaldoFin { get; set; }
		
		public List<DetalleAuxiliarCuenta> _DetalleAuxiliarCuentas { get; set; }
		
	}
	
	/// <summary>
	/// One movement row. _NumUnIdenPol is the same kind of field that Poliza uses, but no object
	/// reference links the row to a Poliza.
	/// </summary>
	public class DetalleAuxiliarCuenta
	{
		
		public DetalleAuxiliarCuenta() { }
		
		public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        ~DetalleAuxiliarCuenta()
        {
            Dispose();
        }
		
		public string _Fecha { get; set; }
		
		public string _NumUnIdenPol { get; set; }
		
		public string _Concepto { get; set; }
		
		public string _Debe { get; set; }
		
		public string _Haber { get; set; }
		
	}
	
}

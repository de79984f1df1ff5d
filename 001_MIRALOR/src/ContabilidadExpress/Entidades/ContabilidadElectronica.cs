/*
 * Holds one file's bytes, name and numeric type, tied to a company, an RFC, a year and a month. It
 * also carries creation and stamping data, a billing flag and request and submission fields. The
 * class has no logic beyond its disposal pair.
 */
using System;

namespace ContabilidadExpress.Entidades
{
  public class ContabilidadElectronica
  {
    public void Dispose()
    {
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The finalizer calls Dispose, which only calls GC.SuppressFinalize and releases nothing else.
    /// </summary>
    ~ContabilidadElectronica()
    {
      Dispose();
    }

    public long IdContabilidadElectronica { get; set; }

    public int IdEmpresa { get; set; }

    public string RFC { get; set; }

    public int Anio { get; set; }

    public int Mes { get; set; }

    public string NombreArchivo { get; set; }

    public byte[] Archivo { get; set; }

    public int TipoArchivo { get; set; }

    public DateTime FechaCreacion { get; set; }

    public int UsuarioCreacion { get; set; }

    public DateTime FechaTimbrado { get; set; }

    public bool CobroGeneradoBD { get; set; }

    public string TipoSolicitud { get; set; }

    public string NumeroOrden { get; set; }

    public string NumeroTramite { get; set; }

    public string TipoEnvio { get; set; }

    /// <summary>
    /// Unlike FechaCreacion and FechaTimbrado, this date is kept as a string, so no format is
    /// enforced here.
    /// </summary>
    public string FechaEnvio { get; set; }

    public bool SellarXML { get; set; }
  }
}

/*
 * Base model carrying an execution-error flag and message, with a Dispose that only suppresses
 * finalization.
 */
using System;

namespace ContabilidadExpress.Modelos
{
  public class BaseModelo
  {
    /// <summary>
    /// Stays false until set, because the constructor is empty.
    /// </summary>
    public bool ErrorEjecucion { get; set; }
    public String MensajeError { get; set; }

    public BaseModelo()
    {

    }

    public void Dispose()
    {
      GC.SuppressFinalize(this);
    }

    ~BaseModelo()
    {
      this.Dispose();
    }
  }
}

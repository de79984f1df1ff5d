using System;

namespace Alverix.Framework
{
	/// <summary>
	/// Summary description for DescargarArchivo.
	/// </summary>
	public class DescargarArchivo
	{
		/// <summary>
		/// Holds no state; Dispose only stops the finalizer from running.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		~DescargarArchivo()
		{
			Dispose();
		}

		public DescargarArchivo()
		{

		}
	}
}

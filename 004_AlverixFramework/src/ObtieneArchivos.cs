using System;
using System.Text;
using System.IO;
using System.Collections;

namespace Alverix.Framework
{
	public class ObtieneArchivos
	{
		public ObtieneArchivos() {}

		public void Dispose() 
		{
			GC.SuppressFinalize(this); 
		} 

		~ObtieneArchivos() 
		{               
			Dispose(); 
		} 

		/// <summary>
		/// Devuelve una lista de archivos en el directorio indicado
		/// </summary>
		/// <param name="rutaDirectorio">Ruta del directorio que se desea listar</param>
		/// <returns>Lista de archivos (ArrayList)</returns>
		public static ArrayList Lista(System.Text.StringBuilder rutaDirectorio)
		{
			ArrayList lstArchivos = new ArrayList();
			try
			{				
				DirectoryInfo dir = new DirectoryInfo(rutaDirectorio.ToString());				

				// GetFiles reads only the top level of the folder, so files in subfolders are not
				// listed; each entry added is a FileInfo.
				foreach( FileInfo Archivo in dir.GetFiles() )
				{
					lstArchivos.Add(Archivo);
				}
			}
			catch(Exception ex)
			{	
				// Any failure, including a null path, is logged and not rethrown, so the caller
				// gets an empty list and cannot tell an unreadable folder from an empty one.
				LoggingBlock.RegistraEvento(enumTipoArchivo.LogUI, enumServicios.FrameWork, enumActividad.Generica, enumPrioridad.Media, ex.Message + " - " + ex.StackTrace, enumCategoria.Error);

			}
			return lstArchivos;

		}

		/// <summary>
		/// Devuelve una lista de archivos en el directorio indicado que cumplan con el patrón de búsqueda indicado
		/// </summary>
		/// <param name="rutaDirectorio">Ruta del directorio que se desea listar</param>
		/// <param name="extensiones">Patrón de búsqueda por el que se desea filtrar la lista.</param>
		/// <returns>Lista de archivos (ArrayList)</returns>
		public static ArrayList Lista(System.Text.StringBuilder rutaDirectorio, System.Text.StringBuilder extensiones)
		{
			ArrayList lstArchivos = new ArrayList();
			try
			{				
				DirectoryInfo dir = new DirectoryInfo(rutaDirectorio.ToString());				

				// The pattern goes to GetFiles as a single wildcard pattern such as "*.txt", not a
				// list of extensions.
				foreach( FileInfo Archivo in dir.GetFiles(extensiones.ToString()) )
				{
					lstArchivos.Add(Archivo);
				}
			}
			catch(Exception ex)
			{
				LoggingBlock.RegistraEvento(enumTipoArchivo.LogUI, enumServicios.FrameWork, enumActividad.Generica, enumPrioridad.Media, ex.Message + " - " + ex.StackTrace, enumCategoria.Error);
				
			}
			return lstArchivos;
		}
	}
}

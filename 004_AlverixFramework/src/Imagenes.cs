/*
 * Turns an image stream into a thumbnail and returns it as a JPEG stream, a JPEG byte array, or an
 * Image of a given size. It can also wrap bytes back into a stream. The fixed-width methods decode
 * the input, scale it to 100 pixels wide keeping the aspect ratio, encode it as JPEG into a
 * MemoryStream, and dispose the decoded source in finally. A null input stream returns null
 * instead of throwing.
 */
using System;
using System.Drawing;
using System.IO;

namespace Alverix.Framework
{
	/// <summary>
	/// Rotina de stream
	/// </summary>
	[Serializable]
	public class Imagenes
	{
		private const int tamañoImagen = 100;

		public enum SessionPreview
		{
			imagepreview1 = 1,
			imagepreview2 = 2,
			imagepreview3 = 3
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		~Imagenes()
		{
			Dispose();
		}

		/// <summary>
		/// This is the abort callback that GetThumbnailImage requires. Returning false means the
		/// thumbnail is never aborted.
		/// </summary>
		private bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// Generar la miniatura y regresa la imagen en el puntero
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public Stream GeneraMiniatura(Stream file)
		{
			if (file == null)
			{
				return null;
			}
			else
			{
				Image imagenBitmap = null;
				MemoryStream mStream = null;
				
				try
				{
					imagenBitmap = Image.FromStream(file);
				
					Image.GetThumbnailImageAbort myCallBack = new Image.GetThumbnailImageAbort(ThumbnailCallback);
				
					// The height is scaled by the same ratio as the width, with integer division
					// truncating. For example, an 800x600 image gives 600*100/800 = 75, so the
					// thumbnail is 100x75.
					Image nuevaImagen = imagenBitmap.GetThumbnailImage(tamañoImagen, imagenBitmap.Height * tamañoImagen / imagenBitmap.Width, myCallBack, IntPtr.Zero);
				
					mStream = new MemoryStream();

					nuevaImagen.Save(mStream, System.Drawing.Imaging.ImageFormat.Jpeg); 
					nuevaImagen.Dispose();
                
					// After Save, the position sits after the last written byte, so a caller must
					// seek back to 0 before reading.
					return mStream;
				}
				catch (Exception exc1) 
				{
					throw exc1;
				}
				finally
				{
					if (imagenBitmap != null) imagenBitmap.Dispose();
					imagenBitmap = null;
					mStream = null;
				}
			}
		}

		public System.Drawing.Image GeneraMiniatura(Stream file, int altoImagen, int anchoImagen)
		{
			if (file == null)
			{
				return null;
			}
			else
			{
				Image imagenBitmap = null;
				try
				{
					imagenBitmap = Image.FromStream(file);
				
					Image.GetThumbnailImageAbort myCallBack = new Image.GetThumbnailImageAbort(ThumbnailCallback);
				
					// Width is passed first here, although the method takes the height first. The
					// given size is used as is, so the aspect ratio is not kept.
					return imagenBitmap.GetThumbnailImage(anchoImagen, altoImagen, myCallBack, IntPtr.Zero);
				}
				catch (Exception exc1) 
				{
					throw exc1;
				}
				finally
				{
					// GetThumbnailImage returns a new Image, so disposing the source here leaves
					// the returned thumbnail usable. The caller must dispose the result.
					if (imagenBitmap != null) imagenBitmap.Dispose();
				}
			}
		}

		/// <summary>
		/// Generar la miniatura y regresa la imagen en BYTES
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public byte[] ObtenerBytes(Stream file)
		{
			if (file == null)
			{
				return null;
			}
			else
			{
				Image imagenBitmap = null;
				MemoryStream mStream = null;
				
				try
				{
					imagenBitmap = Image.FromStream(file);
				
					Image.GetThumbnailImageAbort myCallBack = new Image.GetThumbnailImageAbort(ThumbnailCallback);
				
					// Same 100-pixel-wide JPEG as the Stream overload, returned as a byte array.
					Image nuevaImagen = imagenBitmap.GetThumbnailImage(tamañoImagen, imagenBitmap.Height * tamañoImagen / imagenBitmap.Width, myCallBack, IntPtr.Zero);
				
					mStream = new MemoryStream();

					nuevaImagen.Save(mStream, System.Drawing.Imaging.ImageFormat.Jpeg); 
					nuevaImagen.Dispose();
                
					// ToArray copies the whole buffer whatever the position, so this overload
					// needs no rewind.
					return mStream.ToArray();
				}
				catch (Exception exc1) 
				{
					throw exc1;
				}
				finally
				{
					if (imagenBitmap != null) imagenBitmap.Dispose();
					imagenBitmap = null;
					mStream = null;
				}
			}
		}

		/// <summary>
		/// Regresar la imagen en tipo Stream de los BYTES
		/// </summary>
		/// <param name="datos"></param>
		/// <returns></returns>
		public Stream ObtenerStream(byte[] datos)
		{
			try
			{
				return new MemoryStream(datos);
			}
			catch (Exception exc1) 
			{
				throw exc1;
			}
			finally
			{
                    
			}
		}

		public bool ValidaExtension(string _extension)
		{
			// The match is exact and case-sensitive: "jpg" passes, but "JPG" or ".jpg" returns
			// false.
			if (_extension == "png" || 
                _extension == "gif" || 
                _extension == "jpg" || 
                _extension == "jpeg") 
            { return true; }
            else 
            { return false; }
		}
	}
}

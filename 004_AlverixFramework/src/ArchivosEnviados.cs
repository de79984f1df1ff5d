/*
 * A plain data object for one file entry: an identifier, a description, notes, and two flags,
 * Enviar and Remover. Only the notes and the flags can be changed through properties.
 */
using System;
using System.Xml.Serialization;

namespace Alverix.Framework
{
	/// <summary>
	/// Summary description for ArchivosEnviados.
	/// </summary>
	[Serializable]
	public class ArchivosEnviados
	{
		private string id;
		private string descripcion;
		private bool enviar;
		private string notas;
		private bool remover;

		public ArchivosEnviados()
		{
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		~ArchivosEnviados()
		{
			Dispose();
		}

		/// <summary>
		/// This property is read-only. The class never assigns id, so it is null on a newly
		/// constructed object. The same holds for Descripcion.
		/// </summary>
		public string ID
		{
			get { return id; }
		}

		public string Descripcion
		{
			get { return descripcion; }
		}

		public bool Enviar
		{
			get { return enviar; }
			set { enviar = value; }
		}

		public string Notas
		{
			get { return notas; }
			set { notas = value; }
		}

		public bool Remover
		{
			get { return remover; }
			set { remover = value; }
		}
	}
}

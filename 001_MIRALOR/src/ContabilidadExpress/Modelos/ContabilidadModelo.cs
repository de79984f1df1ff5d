using MIRALOR.Framework;
using System;
using System.Collections.Generic;


namespace ContabilidadExpress.Modelos
{
    /// <summary>
    /// Record for one accounting file sent to the tax authority, with the lists of years, months
    /// and documents a screen needs to choose it.
    /// </summary>
    public class ContabilidadModelo : BaseModelo
    {
        private string _RFC
        {
            get;
            set;
        }

        public long? IdContabilidadElectronica
        {
            get;
            set;
        }

        public int IdEmpresa
        {
            get;
            set;
        }

        /// <summary>
        /// The setter validates before storing, so a value that fails ValidaRFC throws and the
        /// previous RFC stays unchanged. ErrorEjecucion is true when the value failed, and stays so
        /// after the setter throws.
        /// </summary>
        public string RFC
        {
            get { return _RFC; }
            set
            {
                // ValidaRFC returns true for an acceptable RFC, so ErrorEjecucion is its negation.
                this.ErrorEjecucion = !UtileriasValidacionDatos.ValidaRFC(value);
                if (this.ErrorEjecucion)
                {
                    throw new Exception("El formato del RFC no es correcto debe de estar en Mayusculas (Mínimo 12 caracteres, máximo 13 caracteres)");
                }
                _RFC = value;
            }
        }

        public int Anio
        {
            get;
            set;
        }

        public int Mes
        {
            get;
            set;
        }

        public string NombreArchivo
        {
            get;
            set;
        }

        public byte[] Archivo
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a numeric code; compare it with enumTipoArchivoContabilidad values.
        /// </summary>
        public int TipoArchivo
        {
            get;
            set;
        }

        public DateTime? FechaTimbrado
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text rather than a date, so any sorting or comparison must parse it first.
        /// </summary>
        public string FechaCreacion
        {
            get;
            set;
        }

        public List<Anio> ListaAnios
        {
            get;
            set;
        }

        public List<Mes> ListaMeses
        {
            get;
            set;
        }

        public IEnumerable<DocumentosContabilidad> ListaDocumentos
        {
            get;
            set;
        }
    }
}

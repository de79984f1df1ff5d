/*
 * Stores one set of header values as plain strings together with a list of nested per-account
 * entries, with no parsing, checking or behaviour beyond storage. The constructor fills in a
 * default version and an empty account list. Callers then set the header properties and append
 * Ctas objects to _ctas. Nothing in the class reads or combines these values, so formatting and
 * consistency between them are left to the code that fills and consumes the object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates; 
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
namespace Alverix.ContabilidadV1
{
    internal class Balanza
    {
        public Balanza()
        {
            // Only default for the version, and the public setter can overwrite it.
            _Version = "1.3";

            // The list starts empty so callers can call Add straight away. If null is assigned
            // through the setter later, those Add calls throw NullReferenceException.
            _ctas = new List<Ctas>();
        }

        /// <summary>
        /// Frees nothing; its only effect is telling the runtime to skip the finalizer for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
        ~Balanza()
        {
            this.Dispose();
        }
        #region Propiedades
        public string _Anio
        {
            get;
            set;
        }

        public string _Certificado
        {
            get;
            set;
        }

        public List<Ctas> _ctas
        {
            get;
            set;
        }

        public string _FechaModBal
        {
            get;
            set;
        }

        public string _Mes
        {
            get;
            set;
        }

        public string _noCertificado
        {
            get;
            set;
        }

        public string _RFC
        {
            get;
            set;
        }

        public string _Sello
        {
            get;
            set;
        }

        public string _TipoEnvio
        {
            get;
            set;
        }

        public string _Version
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// This nested type is separate from Catalogo.Ctas despite the shared name, so outside code
        /// must write Balanza.Ctas. Each instance holds one account's four amounts as text, with no
        /// check that they are numeric or that they agree with each other.
        /// </summary>
        public class Ctas
        {
            public Ctas()
            {

            }

            public void Dispose()
            {
                System.GC.SuppressFinalize(this);
            }
            ~Ctas()
            {
                this.Dispose();
            }

            public string _Debe
            {
                get;
                set;
            }

            public string _Haber
            {
                get;
                set;
            }

            public string _NumCta
            {
                get;
                set;
            }

            public string _SaldoFin
            {
                get;
                set;
            }

            public string _SaldoIni
            {
                get;
                set;
            }
        }
    }
};

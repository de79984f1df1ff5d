/*
 * Stores five string values for one record, with an empty constructor and no behaviour. Amount,
 * rate and identifier are kept as unchecked text for the code that fills and reads the object.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

    namespace Alverix.ContabilidadV1
    {
        internal class CompNal
        {
            public CompNal()
            {

            }
            /// <summary>
            /// Frees nothing; its only effect is skipping this object's finalizer.
            /// </summary>
            public void Dispose()
            {
                System.GC.SuppressFinalize(this);
            }
            ~CompNal()
            {
                this.Dispose();
            }

            public string _Moneda
            {
                get;
                set;
            }

            public string _MontoTotal
            {
                get;
                set;
            }

            public string _RFC
            {
                get;
                set;
            }

            public string _TipCamb
            {
                get;
                set;
            }

            /// <summary>
            /// Kept as an ordinary string; no format or uniqueness is checked.
            /// </summary>
            public string _UUID_CFDI
            {
                get;
                set;
            }
        }
    };

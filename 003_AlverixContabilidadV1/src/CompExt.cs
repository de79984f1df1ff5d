/*
 * Stores five string values for one record, with an empty constructor and no logic. Amount and
 * exchange rate stay as text, so the callers handle validation and formatting.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

    namespace Alverix.ContabilidadV1
    {
        internal class CompExt
        {
            public CompExt()
            {

            }
            /// <summary>
            /// Frees nothing; it only suppresses the finalizer for this object.
            /// </summary>
            public void Dispose()
            {
                System.GC.SuppressFinalize(this);
            }
            ~CompExt()
            {
                this.Dispose();
            }

            public string _Moneda
            {
                get;
                set;
            }

            /// <summary>
            /// No numeric check is applied; the text is kept exactly as the caller set it.
            /// </summary>
            public string _MontoTotal
            {
                get;
                set;
            }

            public string _NumFactExt
            {
                get;
                set;
            }

            public string _TaxID
            {
                get;
                set;
            }

            public string _TipCamb
            {
                get;
                set;
            }
        }
    };

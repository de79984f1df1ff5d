/*
 * Stores six string values for one record, with an empty constructor and no logic. It is shaped
 * like CompNal but holds a pair of series and number fields in place of a single identifier.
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
        internal class CompNalOtr
        {
            public CompNalOtr()
            {

            }
            /// <summary>
            /// Frees nothing; it only tells the runtime not to run the finalizer later.
            /// </summary>
            public void Dispose()
            {
                System.GC.SuppressFinalize(this);
            }
            ~CompNalOtr()
            {
                this.Dispose();
            }

            /// <summary>
            /// Text only, so leading zeros or non-digit characters are kept exactly as the caller
            /// set them.
            /// </summary>
            public string _CFD_CBB_NumFol
            {
                get;
                set;
            }

            public string _CFD_CBB_Serie
            {
                get;
                set;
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
        }
    };

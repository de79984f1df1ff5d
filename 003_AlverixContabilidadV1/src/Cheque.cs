/*
 * Stores the details of a single cheque as ten independent string properties, with an empty
 * constructor and no logic linking them. Amount, exchange rate and date are held as text, so
 * parsing, formatting and any rule about which bank field is filled are left to the code that uses
 * the object.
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
        internal class Cheque
        {
            public Cheque()
            {

            }
            /// <summary>
            /// Frees nothing; calling it only stops the finalizer from running for this instance.
            /// </summary>
            public void Dispose()
            {
                System.GC.SuppressFinalize(this);
            }
            ~Cheque()
            {
                this.Dispose();
            }

            public string _BanEmisExt
            {
                get;
                set;
            }

            public string _BanEmisNal
            {
                get;
                set;
            }

            public string _Benef
            {
                get;
                set;
            }

            public string _CtaOri
            {
                get;
                set;
            }

            public string _Fecha
            {
                get;
                set;
            }

            public string _Moneda
            {
                get;
                set;
            }

            /// <summary>
            /// Held as text, so no decimal format or sign is enforced here.
            /// </summary>
            public string _Monto
            {
                get;
                set;
            }

            public string _Num
            {
                get;
                set;
            }

            public string _RFC
            {
                get;
                set;
            }

            /// <summary>
            /// Stored separately from _Moneda, and nothing ties the two together or requires one
            /// when the other is set.
            /// </summary>
            public string _TipCamb
            {
                get;
                set;
            }
        }
    };

/*
 * Stores a header of plain string values and a list of nested entries, each describing one account
 * by number, level, parent reference and text fields. It has no behaviour beyond storage: the
 * constructor sets a default version and an empty list, and callers fill in the rest through
 * public setters. No property is parsed or checked, so numbers such as the level and the account
 * references stay in whatever text form the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Parameters;
using System.Dynamic;
using System.Xml.Serialization;

namespace Alverix.ContabilidadV1
    {
        internal class Catalogo
        {
            public Catalogo()
            {
                // Only default for the version; the public setter can replace it.
                _Version = "1.3";

                // The list starts empty so entries can be added without a null check. Assigning
                // null through the setter removes that guarantee.
                _Ctas = new List<Ctas>();
            }

            /// <summary>
            /// Frees nothing; it only stops the finalizer from running later for this object.
            /// </summary>
            public void Dispose()
            {
                System.GC.SuppressFinalize(this);
            }
            ~Catalogo()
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

            public List<Ctas> _Ctas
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

            public string _Version
            {
                get;
                set;
            }

            #endregion

            /// <summary>
            /// This nested type is separate from Balanza.Ctas even though both are named Ctas, so
            /// outside code must qualify it as Catalogo.Ctas.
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

                public string _CodAgrup
                {
                    get;
                    set;
                }

                public string _Desc
                {
                    get;
                    set;
                }

                public string _Natur
                {
                    get;
                    set;
                }

                /// <summary>
                /// Kept as a string, so no numeric range is enforced.
                /// </summary>
                public string _Nivel
                {
                    get;
                    set;
                }

                public string _NumCta
                {
                    get;
                    set;
                }

                /// <summary>
                /// Plain text; nothing here checks that it matches another entry's _NumCta or
                /// resolves it to that entry.
                /// </summary>
                public string _SubCtaDe
                {
                    get;
                    set;
                }
            }
        }
};

/*
 * Loads spreadsheet rows into one of five in-memory accounting models, then builds, seals and
 * serializes the matching SAT XML. Each Agregar_Excel_* method replaces one model through Agrega,
 * which turns any exception from malformed rows into a Respuesta with Codigo 1. GeneraSello builds
 * the XML for a type, joins its attribute values into the original string, signs it with the
 * private key and password, and keeps the seal, certificate number and Base64 certificate in
 * fields. GenerarXmlConSellado rebuilds the same XML and adds those three attributes whenever a
 * seal is kept. The seal fields are shared by all five types and change only on a successful
 * GeneraSello, so the call order is: load, seal, generate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Org.BouncyCastle.X509;
using Alverix.Seguridad;

namespace Alverix.ContabilidadV1
{
    /// <summary>
    /// Genera los archivos de contabilidad electrónica del SAT versión 1.3 (catálogo, balanza, pólizas y
    /// auxiliares de cuentas y de folios) a partir de los registros del libro de Excel, y los sella con el CSD.
    /// Los valores se escriben como los entrega quien llama; un atributo opcional sin valor se omite.
    /// </summary>
    public class Contabilidad
    {
        /// <summary>
        /// Base namespace; Documento appends the file kind, e.g. "BalanzaComprobacion", to form
        /// each document's namespace.
        /// </summary>
        private const string EsquemaSAT = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/";

        /// <summary>
        /// The five models stay null until their Agregar_Excel_* call. Documento dereferences them,
        /// so generating or sealing an unloaded type throws, and that becomes Codigo 2 or 3.
        /// </summary>
        private Catalogo catalogo;
        private Balanza balanza;
        private Polizas polizas;
        private ReporteAuxiliarCuentas auxiliarCuentas;
        private ReporteAuxiliarFolios auxiliarFolios;

        /// <summary>
        /// Non-null only after a successful GeneraSello. GenerarXmlConSellado uses this test alone
        /// to decide whether to add the Sello, noCertificado and Certificado attributes.
        /// </summary>
        private string sello;
        private string noCertificado;
        private string certificado;

        /// <summary>
        /// Certificado de sello digital (.cer)
        /// </summary>
        public byte[] CSD { get; set; }

        /// <summary>
        /// Llave privada del CSD (.key)
        /// </summary>
        public byte[] LlavePrivadaCSD { get; set; }

        /// <summary>
        /// Password passed to SellaCadena together with LlavePrivadaCSD to open the private key.
        /// </summary>
        public string Contraseña { get; set; }

        public string RFC { get; set; }

        public Contabilidad()
        {
        }

        /// <summary>
        /// Releases nothing; it only suppresses finalization, and the finalizer below just calls
        /// it.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        ~Contabilidad()
        {
            Dispose();
        }

        #region Carga de registros
        /// <summary>
        /// configuracion: RFC, mes y año; registros: CodAgrup, NumCta, Desc, SubCtaDe, Nivel, Natur
        /// </summary>
        public Respuesta Agregar_Excel_Catalogo(string[] configuracion, List<object> registros)
        {
            return Agrega(() =>
            {
                // The model is replaced before any row is read, so a failure on a later row leaves
                // it holding the rows read so far. Month "3" is padded to "03", while "12" stays
                // as it is.
                catalogo = new Catalogo { _RFC = configuracion[0], _Mes = configuracion[1].PadLeft(2, '0'), _Anio = configuracion[2] };
                // Each record must be a string[] with at least six entries. Any other shape throws
                // inside the loop, and Agrega reports it.
                foreach (string[] r in registros)
                {
                    catalogo._Ctas.Add(new Catalogo.Ctas { _CodAgrup = r[0], _NumCta = r[1], _Desc = r[2], _SubCtaDe = r[3], _Nivel = r[4], _Natur = r[5] });
                }
            });
        }

        /// <summary>
        /// configuracion: RFC, mes, año, TipoEnvio y FechaModBal; registros: NumCta, SaldoIni, Debe, Haber, SaldoFin
        /// </summary>
        public Respuesta Agregar_Excel_Balanzas(string[] configuracion, List<object> registros)
        {
            return Agrega(() =>
            {
                // configuracion[4] feeds the optional FechaModBal attribute, which Documento omits
                // when it is blank.
                balanza = new Balanza { _RFC = configuracion[0], _Mes = configuracion[1].PadLeft(2, '0'), _Anio = configuracion[2], _TipoEnvio = configuracion[3], _FechaModBal = configuracion[4] };
                foreach (string[] r in registros)
                {
                    balanza._ctas.Add(new Balanza.Ctas { _NumCta = r[0], _SaldoIni = r[1], _Debe = r[2], _Haber = r[3], _SaldoFin = r[4] });
                }
            });
        }

        /// <summary>
        /// configuracion: RFC, mes, año, TipoSolicitud, NumOrden y NumTramite; cada registro es
        /// { [NumUnIdenPol, Concepto, Fecha], lista de { transacción, [cheques, transferencias, otros métodos,
        /// CFDI, otros comprobantes, comprobantes extranjeros] } }, con el número de póliza en la posición 0 de cada renglón
        /// </summary>
        public Respuesta Agregar_Excel_Poliza(string[] configuracion, List<object> registros)
        {
            return Agrega(() =>
            {
                // NumOrden and NumTramite are written as optional attributes, so blank values drop
                // them from the XML.
                polizas = new Polizas { _RFC = configuracion[0], _Mes = configuracion[1].PadLeft(2, '0'), _Anio = configuracion[2], _TipoSolicitud = configuracion[3], _NumOrden = configuracion[4], _NumTramite = configuracion[5] };
                foreach (object[] item in registros)
                {
                    string[] p = (string[])item[0];
                    // The input order is Concepto then Fecha, but Documento writes Fecha before
                    // Concepto. The original string follows the XML order, not this one.
                    Poliza poliza = new Poliza { _NumUnIdenPol = p[0], _Concepto = p[1], _Fecha = p[2] };
                    foreach (object[] linea in (List<object>)item[1])
                    {
                        string[] t = (string[])linea[0];
                        object[] hijos = (object[])linea[1];
                        // Transaction columns start at index 2. Indices 0 and 1 of the row are not
                        // read here.
                        Transaccion transaccion = new Transaccion { _NumCta = t[2], _DesCta = t[3], _Concepto = t[4], _Debe = t[5], _Haber = t[6] };
                        // hijos holds six lists in the fixed input order cheques, transfers, other
                        // payment methods, CFDI, other receipts, foreign receipts. Each child row
                        // skips its index 0.
                        foreach (string[] c in (List<object>)hijos[0])
                        {
                            transaccion._cheque.Add(new Cheque { _Num = c[1], _BanEmisNal = c[2], _BanEmisExt = c[3], _CtaOri = c[4], _Fecha = c[5], _Benef = c[6], _RFC = c[7], _Monto = c[8], _Moneda = c[9], _TipCamb = c[10] });
                        }
                        foreach (string[] c in (List<object>)hijos[1])
                        {
                            transaccion._transferencia.Add(new Transferencia { _CtaOri = c[1], _BancoOriNal = c[2], _BancoOriExt = c[3], _CtaDest = c[4], _BancoDestNal = c[5], _BancoDestExt = c[6], _Fecha = c[7], _Benef = c[8], _RFC = c[9], _Monto = c[10], _Moneda = c[11], _TipCamb = c[12] });
                        }
                        foreach (string[] c in (List<object>)hijos[2])
                        {
                            transaccion._otrMetodoPago.Add(new OtrMetodoPago { _MetPagoPol = c[1], _Fecha = c[2], _Benef = c[3], _RFC = c[4], _Monto = c[5], _Moneda = c[6], _TipCamb = c[7] });
                        }
                        foreach (string[] c in (List<object>)hijos[3])
                        {
                            transaccion._compNal.Add(new CompNal { _UUID_CFDI = c[1], _RFC = c[2], _MontoTotal = c[3], _Moneda = c[4], _TipCamb = c[5] });
                        }
                        foreach (string[] c in (List<object>)hijos[4])
                        {
                            transaccion._compNalOtr.Add(new CompNalOtr { _CFD_CBB_Serie = c[1], _CFD_CBB_NumFol = c[2], _RFC = c[3], _MontoTotal = c[4], _Moneda = c[5], _TipCamb = c[6] });
                        }
                        foreach (string[] c in (List<object>)hijos[5])
                        {
                            transaccion._compExt.Add(new CompExt { _NumFactExt = c[1], _TaxID = c[2], _MontoTotal = c[3], _Moneda = c[4], _TipCamb = c[5] });
                        }
                        poliza._transaccion.Add(transaccion);
                    }
                    polizas._poliza.Add(poliza);
                }
            });
        }

        /// <summary>
        /// configuracion: RFC, mes, año, TipoSolicitud, NumOrden y NumTramite; cada registro es
        /// { [NumCta, DesCta, SaldoIni, SaldoFin], { lista de [NumUnIdenPol, Concepto, Fecha, Debe, Haber] } }
        /// </summary>
        public Respuesta Agregar_Excel_AuxiliarCuentas(string[] configuracion, List<object> registros)
        {
            return Agrega(() =>
            {
                auxiliarCuentas = new ReporteAuxiliarCuentas { _RFC = configuracion[0], _Mes = configuracion[1].PadLeft(2, '0'), _Anio = configuracion[2], _TipoSolicitud = configuracion[3], _NumOrden = configuracion[4], _NumTramite = configuracion[5] };
                foreach (object[] item in registros)
                {
                    string[] c = (string[])item[0];
                    AuxiliarCtas cuenta = new AuxiliarCtas { _NumCta = c[0], _DesCta = c[1], _SaldoIni = c[2], _SaldoFin = c[3] };
                    // item[1] is an object[] whose first element is the list of detail rows.
                    // Unlike the policy rows, these start at index 0 with no leading policy
                    // number.
                    foreach (string[] d in (List<object>)((object[])item[1])[0])
                    {
                        cuenta._DetalleAuxiliarCuentas.Add(new DetalleAuxiliarCuenta { _NumUnIdenPol = d[0], _Concepto = d[1], _Fecha = d[2], _Debe = d[3], _Haber = d[4] });
                    }
                    auxiliarCuentas._AuxiliarCuentas.Add(cuenta);
                }
            });
        }

        /// <summary>
        /// configuracion: RFC, mes, año, TipoSolicitud, NumOrden y NumTramite; cada registro es
        /// { [NumUnIdenPol, Fecha], [CFDI, otros comprobantes, comprobantes extranjeros] }
        /// </summary>
        public Respuesta Agregar_Excel_AuxiliarFolios(string[] configuracion, List<object> registros)
        {
            return Agrega(() =>
            {
                auxiliarFolios = new ReporteAuxiliarFolios { _RFC = configuracion[0], _Mes = configuracion[1].PadLeft(2, '0'), _Anio = configuracion[2], _TipoSolicitud = configuracion[3], _NumOrden = configuracion[4], _NumTramite = configuracion[5] };
                foreach (object[] item in registros)
                {
                    string[] p = (string[])item[0];
                    object[] comprobantes = (object[])item[1];
                    AuxiliarFolios folio = new AuxiliarFolios { _NumUnIdenPol = p[0], _Fecha = p[1] };
                    // comprobantes holds three lists: CFDI, other national receipts and foreign
                    // receipts, each with columns starting at index 0.
                    foreach (string[] c in (List<object>)comprobantes[0])
                    {
                        folio.DetalleAuxiliarCompNal.Add(new AuxiliarCompNal { _UUID_CFDI = c[0], _RFC = c[1], _MetPagoAux = c[2], _MontoTotal = c[3], _Moneda = c[4], _TipCamb = c[5] });
                    }
                    foreach (string[] c in (List<object>)comprobantes[1])
                    {
                        folio.DetalleAuxiliarCompOtr.Add(new AuxiliarCompNalOtr { _CFD_CBB_Serie = c[0], _CFD_CBB_NumFol = c[1], _RFC = c[2], _MetPagoAux = c[3], _MontoTotal = c[4], _Moneda = c[5], _TipCamb = c[6] });
                    }
                    foreach (string[] c in (List<object>)comprobantes[2])
                    {
                        folio.DetalleAuxiliarCompExt.Add(new AuxiliarCompExt { _NumFactExt = c[0], _TaxID = c[1], _MetPagoAux = c[2], _MontoTotal = c[3], _Moneda = c[4], _TipCamb = c[5] });
                    }
                    auxiliarFolios._AuxiliarFolios.Add(folio);
                }
            });
        }

        /// <summary>
        /// Runs the load action and catches every exception, reporting it as Codigo 1 with the
        /// exception message appended. On success the Respuesta is returned as constructed.
        /// </summary>
        private static Respuesta Agrega(Action carga)
        {
            Respuesta respuesta = new Respuesta();
            try
            {
                carga();
            }
            catch (Exception ex)
            {
                respuesta.Codigo = 1;
                respuesta.Mensaje = "Los registros del archivo no tienen la forma esperada: " + ex.Message;
            }
            return respuesta;
        }
        #endregion

        #region Sello y XML
        /// <summary>
        /// Sella la cadena original del archivo del tipo indicado con la llave privada del CSD y obtiene el
        /// número y el contenido del certificado; GenerarXmlConSellado los agrega después
        /// </summary>
        /// <param name="tipo">Tipo de archivo de contabilidad (1 a 5)</param>
        public Respuesta GeneraSello(int tipo)
        {
            Respuesta respuesta = new Respuesta();
            try
            {
                Encriptacion encriptacion = new Encriptacion();
                // The original string is taken from a document built without the seal attributes,
                // so Sello, noCertificado and Certificado are never part of the signed values.
                string selloGenerado = encriptacion.SellaCadena(CadenaOriginal(Documento(tipo)), Contraseña, LlavePrivadaCSD);
                // On failure the method returns before touching the fields, so any seal kept from
                // an earlier call remains and is still used by GenerarXmlConSellado.
                if (!encriptacion.resultado)
                {
                    respuesta.Codigo = 2;
                    respuesta.Mensaje = "No se pudo sellar el archivo. Verifique la llave privada y la contraseña e intente de nuevo";
                    return respuesta;
                }
                X509Certificate cer = new X509CertificateParser().ReadCertificate(CSD);
                // The serial number's unsigned bytes are read as ASCII characters, so bytes 0x33
                // 0x30 become the text "30".
                noCertificado = Encoding.ASCII.GetString(cer.SerialNumber.ToByteArrayUnsigned());
                certificado = Convert.ToBase64String(CSD);
                // The seal is stored last, so if parsing the certificate throws, none of the three
                // fields change.
                sello = selloGenerado;
            }
            catch (Exception ex)
            {
                respuesta.Codigo = 2;
                respuesta.Mensaje = "No se pudo sellar el archivo con el certificado proporcionado: " + ex.Message;
            }
            return respuesta;
        }

        /// <summary>
        /// Genera el XML del archivo del tipo indicado en XMLRespuesta, sellado si antes se llamó a GeneraSello
        /// </summary>
        /// <param name="tipo">Tipo de archivo de contabilidad (1 a 5)</param>
        public Respuesta GenerarXmlConSellado(int tipo)
        {
            Respuesta respuesta = new Respuesta();
            try
            {
                // The document is rebuilt from the current records. If they changed after
                // GeneraSello, the kept seal was computed over different values.
                XElement raiz = Documento(tipo);
                if (sello != null)
                {
                    // These three attributes are added as required, so they are appended after the
                    // root's own attributes.
                    Nodo(raiz, "Sello", sello, "noCertificado", noCertificado, "Certificado", certificado);
                }
                // The declaration is prepended by hand because XElement.ToString writes none.
                // ToString also indents the output.
                respuesta.XMLRespuesta = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + raiz.ToString();
            }
            catch (Exception ex)
            {
                respuesta.Codigo = 3;
                respuesta.Mensaje = "No se pudo generar el XML del archivo: " + ex.Message;
            }
            return respuesta;
        }

        /// <summary>
        /// Valores de los atributos en orden de documento, sin espacios sobrantes, separados por | y entre || y ||
        /// </summary>
        private static string CadenaOriginal(XElement raiz)
        {
            // Walks the root and every descendant in document order, taking attributes in the
            // order Nodo added them and skipping the xmlns declaration. Runs of whitespace
            // collapse, so "  a   b " becomes "a b".
            IEnumerable<string> valores = raiz.DescendantsAndSelf().SelectMany(n => n.Attributes())
                .Where(a => !a.IsNamespaceDeclaration)
                .Select(a => Regex.Replace(a.Value.Trim(), @"\s+", " "));
            // Example: values "x", "" and "y" give "||x||y||". An omitted optional attribute
            // leaves no slot at all.
            return "||" + string.Join("|", valores) + "||";
        }

        /// <summary>
        /// Builds the unsealed XML for tipo 1 to 5 from the loaded model: catalog, balance,
        /// policies, account ledger, folio ledger. The argument order in each call fixes the
        /// attribute order, and so the original string.
        /// </summary>
        private XElement Documento(int tipo)
        {
            XNamespace ns;
            XElement raiz;
            switch (tipo)
            {
                case 1:
                    ns = EsquemaSAT + "CatalogoCuentas";
                    // Root element Catalogo, written with the prefix catalogocuentas.
                    raiz = Raiz(ns, "catalogocuentas", "Catalogo", "Version", catalogo._Version, "RFC", catalogo._RFC, "Mes", catalogo._Mes, "Anio", catalogo._Anio);
                    foreach (Catalogo.Ctas c in catalogo._Ctas)
                    {
                        // The trailing ? marks SubCtaDe as optional, so a blank value drops it
                        // from this Ctas element.
                        raiz.Add(Nodo(ns + "Ctas", "CodAgrup", c._CodAgrup, "NumCta", c._NumCta, "Desc", c._Desc, "SubCtaDe?", c._SubCtaDe, "Nivel", c._Nivel, "Natur", c._Natur));
                    }
                    return raiz;
                case 2:
                    ns = EsquemaSAT + "BalanzaComprobacion";
                    raiz = Raiz(ns, "BCE", "Balanza", "Version", balanza._Version, "RFC", balanza._RFC, "Mes", balanza._Mes, "Anio", balanza._Anio, "TipoEnvio", balanza._TipoEnvio, "FechaModBal?", balanza._FechaModBal);
                    foreach (Balanza.Ctas c in balanza._ctas)
                    {
                        raiz.Add(Nodo(ns + "Ctas", "NumCta", c._NumCta, "SaldoIni", c._SaldoIni, "Debe", c._Debe, "Haber", c._Haber, "SaldoFin", c._SaldoFin));
                    }
                    return raiz;
                case 3:
                    ns = EsquemaSAT + "PolizasPeriodo";
                    raiz = Raiz(ns, "PLZ", "Polizas", "Version", polizas._Version, "RFC", polizas._RFC, "Mes", polizas._Mes, "Anio", polizas._Anio, "TipoSolicitud", polizas._TipoSolicitud, "NumOrden?", polizas._NumOrden, "NumTramite?", polizas._NumTramite);
                    foreach (Poliza p in polizas._poliza)
                    {
                        XElement poliza = Nodo(ns + "Poliza", "NumUnIdenPol", p._NumUnIdenPol, "Fecha", p._Fecha, "Concepto", p._Concepto);
                        foreach (Transaccion t in p._transaccion)
                        {
                            XElement transaccion = Nodo(ns + "Transaccion", "NumCta", t._NumCta, "DesCta", t._DesCta, "Concepto", t._Concepto, "Debe", t._Debe, "Haber", t._Haber);
                            // Children are always written in this order: CompNal, CompNalOtr,
                            // CompExt, Cheque, Transferencia, OtrMetodoPago. This is not the order
                            // in which the input lists arrive.
                            transaccion.Add(t._compNal.Select(c => Nodo(ns + "CompNal", "UUID_CFDI", c._UUID_CFDI, "RFC", c._RFC, "MontoTotal", c._MontoTotal, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                            transaccion.Add(t._compNalOtr.Select(c => Nodo(ns + "CompNalOtr", "CFD_CBB_Serie?", c._CFD_CBB_Serie, "CFD_CBB_NumFol", c._CFD_CBB_NumFol, "RFC", c._RFC, "MontoTotal", c._MontoTotal, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                            transaccion.Add(t._compExt.Select(c => Nodo(ns + "CompExt", "NumFactExt", c._NumFactExt, "TaxID?", c._TaxID, "MontoTotal", c._MontoTotal, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                            transaccion.Add(t._cheque.Select(c => Nodo(ns + "Cheque", "Num", c._Num, "BanEmisNal", c._BanEmisNal, "BanEmisExt?", c._BanEmisExt, "CtaOri", c._CtaOri, "Fecha", c._Fecha, "Benef", c._Benef, "RFC", c._RFC, "Monto", c._Monto, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                            transaccion.Add(t._transferencia.Select(c => Nodo(ns + "Transferencia", "CtaOri?", c._CtaOri, "BancoOriNal", c._BancoOriNal, "BancoOriExt?", c._BancoOriExt, "CtaDest", c._CtaDest, "BancoDestNal", c._BancoDestNal, "BancoDestExt?", c._BancoDestExt, "Fecha", c._Fecha, "Benef", c._Benef, "RFC", c._RFC, "Monto", c._Monto, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                            transaccion.Add(t._otrMetodoPago.Select(c => Nodo(ns + "OtrMetodoPago", "MetPagoPol", c._MetPagoPol, "Fecha", c._Fecha, "Benef", c._Benef, "RFC", c._RFC, "Monto", c._Monto, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                            poliza.Add(transaccion);
                        }
                        raiz.Add(poliza);
                    }
                    return raiz;
                case 4:
                    ns = EsquemaSAT + "AuxiliarCtas";
                    raiz = Raiz(ns, "AuxiliarCtas", "AuxiliarCtas", "Version", auxiliarCuentas._Version, "RFC", auxiliarCuentas._RFC, "Mes", auxiliarCuentas._Mes, "Anio", auxiliarCuentas._Anio, "TipoSolicitud", auxiliarCuentas._TipoSolicitud, "NumOrden?", auxiliarCuentas._NumOrden, "NumTramite?", auxiliarCuentas._NumTramite);
                    foreach (AuxiliarCtas c in auxiliarCuentas._AuxiliarCuentas)
                    {
                        XElement cuenta = Nodo(ns + "Cuenta", "NumCta", c._NumCta, "DesCta", c._DesCta, "SaldoIni", c._SaldoIni, "SaldoFin", c._SaldoFin);
                        // Fecha is written before NumUnIdenPol, although the input row has
                        // NumUnIdenPol first.
                        cuenta.Add(c._DetalleAuxiliarCuentas.Select(d => Nodo(ns + "DetalleAux", "Fecha", d._Fecha, "NumUnIdenPol", d._NumUnIdenPol, "Concepto", d._Concepto, "Debe", d._Debe, "Haber", d._Haber)));
                        raiz.Add(cuenta);
                    }
                    return raiz;
                case 5:
                    ns = EsquemaSAT + "AuxiliarFolios";
                    raiz = Raiz(ns, "RepAux", "RepAuxFol", "Version", auxiliarFolios._Version, "RFC", auxiliarFolios._RFC, "Mes", auxiliarFolios._Mes, "Anio", auxiliarFolios._Anio, "TipoSolicitud", auxiliarFolios._TipoSolicitud, "NumOrden?", auxiliarFolios._NumOrden, "NumTramite?", auxiliarFolios._NumTramite);
                    foreach (AuxiliarFolios f in auxiliarFolios._AuxiliarFolios)
                    {
                        XElement folio = Nodo(ns + "DetAuxFol", "NumUnIdenPol", f._NumUnIdenPol, "Fecha", f._Fecha);
                        // MontoTotal is written before RFC, the reverse of the input columns.
                        folio.Add(f.DetalleAuxiliarCompNal.Select(c => Nodo(ns + "ComprNal", "UUID_CFDI", c._UUID_CFDI, "MontoTotal", c._MontoTotal, "RFC", c._RFC, "MetPagoAux?", c._MetPagoAux, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                        folio.Add(f.DetalleAuxiliarCompOtr.Select(c => Nodo(ns + "ComprNalOtr", "CFD_CBB_Serie?", c._CFD_CBB_Serie, "CFD_CBB_NumFol", c._CFD_CBB_NumFol, "MontoTotal", c._MontoTotal, "RFC", c._RFC, "MetPagoAux?", c._MetPagoAux, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                        folio.Add(f.DetalleAuxiliarCompExt.Select(c => Nodo(ns + "ComprExt", "NumFactExt", c._NumFactExt, "TaxID?", c._TaxID, "MontoTotal", c._MontoTotal, "MetPagoAux?", c._MetPagoAux, "Moneda?", c._Moneda, "TipCamb?", c._TipCamb)));
                        raiz.Add(folio);
                    }
                    return raiz;
                default:
                    // Any tipo outside 1 to 5 ends here, and the callers report the failure as
                    // Codigo 2 or 3.
                    throw new ArgumentException("El tipo de archivo " + tipo + " no es válido");
            }
        }

        /// <summary>
        /// Declares the prefix on the root, so every child in the same namespace serializes with
        /// it, e.g. &lt;BCE:Ctas&gt; under &lt;BCE:Balanza xmlns:BCE="..."&gt;.
        /// </summary>
        private static XElement Raiz(XNamespace ns, string prefijo, string nombre, params string[] atributos)
        {
            return Nodo(new XElement(ns + nombre, new XAttribute(XNamespace.Xmlns + prefijo, ns.NamespaceName)), atributos);
        }

        private static XElement Nodo(XName nombre, params string[] atributos)
        {
            return Nodo(new XElement(nombre), atributos);
        }

        /// <summary>
        /// Agrega los atributos en pares nombre, valor; un nombre terminado en ? es opcional y se omite sin valor
        /// </summary>
        private static XElement Nodo(XElement nodo, params string[] atributos)
        {
            // Reads pairs, so an odd-length array would throw on atributos[i + 1]. Every call in
            // this class passes an even count.
            for (int i = 0; i < atributos.Length; i += 2)
            {
                bool opcional = atributos[i].EndsWith("?");
                // An optional attribute is dropped when its value is null, empty or whitespace. A
                // required one is always written.
                if (!opcional || !string.IsNullOrWhiteSpace(atributos[i + 1]))
                {
                    // The ? suffix is removed from the name, and a null required value becomes an
                    // empty attribute, since XAttribute does not accept null. Example: ("Moneda?",
                    // " ") writes nothing, while ("Moneda", null) writes Moneda="".
                    nodo.Add(new XAttribute(atributos[i].TrimEnd('?'), atributos[i + 1] ?? string.Empty));
                }
            }
            return nodo;
        }
        #endregion
    }
}

/*
 * Declares, as enums, the numeric codes shared across the framework: activities, modules, services
 * and their actions, parameters, profiles, file and document kinds, and column or sheet positions
 * for imported data. There is no logic here, and every member carries an explicit number, so its
 * value does not depend on where it is declared. Code that stores, compares or casts these codes
 * relies on the numbers staying as they are. Most of the enums start at 1, so default(T), which is
 * 0, matches none of their members; the column and sheet enums start at 0 instead.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;

namespace MIRALOR.Framework
{
    /// <summary>
    /// Activity codes. Each member is given its number by hand, so a new member needs one above the
    /// current highest, 21, to keep the existing codes stable.
    /// </summary>
    public enum enumActividad
    {
        Agregar = 1,
        Eliminar = 2,
        Consultar = 3,
        Editar = 4,
        GenerarXML = 5,
        GenerarSello = 6,
        EncriptarSHA2 = 7,
        Encriptar = 8,
        Desencriptar = 9,
        Generica = 10,
        Enviar = 11,
        CertificadoValores = 12,
        Descargar = 13,
        GeneraReporte = 14,
        GenerarXMLTimbre = 15,
        CancelaXMLTimbre = 16,
        Timbrado = 17,
        ValidaSF = 18,
        ValidaRV = 18,
        CreaPago = 19,
        Confirma = 20,
        CreaPagoRecurrente = 21
    }

    public enum enumArchivoGenera
    {
        Memoria = 1,
        Fisico = 2
    }

    /// <summary>
    /// Ordered by severity from Trace = 1 up to Error = 4, so a numeric test such as category &gt;=
    /// Warning selects Warning and Error only.
    /// </summary>
    public enum enumCategoria
    {
        Trace = 1,
        Debug = 2,
        Warning = 3,
        Error = 4
    }

    /// <summary>
    /// Numbered from 0, so a member can serve directly as a column index; RFC = 3 addresses the
    /// fourth column of a row.
    /// </summary>
    public enum enumColumnasCSD
    {
        NumeroCertificado = 0,
        FechaInicioVigencia = 1,
        FechaTerminoVigencia = 2,
        RFC = 3,
        CveEstado = 4
    }

    /// <summary>
    /// Also zero-based column positions. For example, FolioInicial = 4 and FolioFinal = 5 are the
    /// fifth and sixth columns of a row.
    /// </summary>
    public enum enumColumnasFolios
    {
        RFC = 0,
        NoAprobacion = 1,
        AnioAprobacion = 2,
        NumeroSerie = 3,
        FolioInicial = 4,
        FolioFinal = 5
    }

    public enum enumEmpresaFacturacion
    {
        PorEmpresa = 1,
        General = 2
    }

    /// <summary>
    /// File extensions for accounting files, numbered from 1, with no member for 0.
    /// </summary>
    public enum enumExtensionArchivoContabilidad
    {
        TXT = 1,
        XLS = 2,
        XLSX = 3,
        XML = 4
    }

    public enum enumFacturasClientes
    {
        Generica = 1
    }

    /// <summary>
    /// Module codes run from 1 to 46 with no gaps. Renumbering a member changes which module any
    /// stored or compared code refers to.
    /// </summary>
    public enum enumModulo
    {
        Seguridad = 1,
        Perfiles = 2,
        Permisos = 3,
        Usuario = 4,
        Ventas = 5,
        PrepagoPostPago = 6,
        PagosRecibidos = 7,
        CobrosPendientes = 8,
        Cuenta = 9,
        CuentaUsuario = 10,
        EstadoCuenta = 11,
        DatosFiscales = 12,
        DomicilioFiscal = 13,
        CertificadoSellos = 14,
        Catalogos = 15,
        Cliente = 16,
        Comprobantes = 17,
        Factura = 18,
        NotaCargo = 19,
        NotaCredito = 20,
        ReciboHonorario = 21,
        ReciboArrendamiento = 22,
        Reportes = 23,
        ReporteMensual = 24,
        ComprobanteEmitidos = 25,
        AyudaContacto = 26,
        Manual = 27,
        ComprarFolios = 28,
        Contacto = 29,
        Recomendar = 30,
        Producto = 31,
        Regimen = 32,
        AccesoDistribuidores = 33,
        AgregaDistribuidorUsuarios = 34,
        AsignaFoliosDistribuidor = 35,
        Serie = 36,
        ValidarCFDI = 37,
        Pagos = 38,
        ContabilidadElectronica = 39,
        Servicios = 40,
        Servicio = 41,
        SubServicio = 42,
        Herramientas = 43,
        LayoutArchivo = 44,
        CargaArchivo = 45,
        Pais = 46
    }

    /// <summary>
    /// Sheet positions numbered from 0, starting with Configuracion = 0. They run in the order
    /// listed, up to AuxiliarFolios = 13.
    /// </summary>
    public enum enumNombreTablasArchivosExcel
    {
        Configuracion = 0,
        CatalogoCuentasContables = 1,
        BalanzaComprobacion = 2,
        Polizas = 3,
        Transacciones = 4,
        Cheques = 5,
        Transferencias = 6,
        OtrosMetodosPagos = 7,
        ComprobanteNacional = 8,
        OtrosComprobantes = 9,
        ComprobantesExtranjeros = 10,
        AuxiliarCuentas = 11,
        DetalleAuxiliarCuentas = 12,
        AuxiliarFolios = 13
    }

    /// <summary>
    /// Keys for configuration parameters. The members are numbered by hand, so the number, not the
    /// name, is what ties a member to its parameter.
    /// </summary>
    public enum enumParametros
    {
        VersionFactura = 1,
        VersionNotaCargo = 2,
        VersionNotaCredito = 3,
        VersionReciboHonorarios = 4,
        VersionReciboArrendamientos = 5,
        ServidorAgregarNuevosRegistros = 6,
        CSDSAT = 7,
        KeySAT = 8,
        ContraseñaSAT = 9,
        IdEmpresaPAC = 10,
        IdVersionTimbrado = 11,
        NumeroFoliosPromosion = 12,
        DiasVigencia = 13,
        IdSerieFolioPAC = 14,
        DiasDespuesCorte = 15,
        PrecioTimbradoGenerico = 16,
        VersionCartaPorte = 17,
        NumeroFoliosTotalesRestantesPACFacturaxion = 18,
        NumeroFoliosTotalesRestantesPACRV = 20,
        TarifaRegalo = 21

    }

    /// <summary>
    /// The application-level profiles take 1 to 4 and the company-level profiles take 5 and 6.
    /// UsuarioBasico and Distribuidor follow as 7 and 8.
    /// </summary>
    public enum enumPerfil
    {
        AdministradorAplicacion = 1,
        SupervisorAplicacion = 2,
        RevisorAplicacion = 3,
        OperadorAplicacion = 4,
        AdministradorEmpresa = 5,
        OperadorEmpresa = 6,
        UsuarioBasico = 7,
        Distribuidor = 8
    }

    /// <summary>
    /// Kinds of contracted access, from web only (1) up to a WCF client application (4).
    /// </summary>
    public enum enumPlanAccesoContratado
    {
        AccesoWeb = 1,
        AccesoWebyWebService = 2,
        WebService = 3,
        AplicacionWebClienteWCF = 4
    }

    public enum enumPrioridad
    {
        Baja = 1,
        Media = 2,
        Alta = 3
    }

    /// <summary>
    /// Service codes run from 1 to 64 with no gaps. Each member's number is fixed by hand,
    /// independent of its position in the list.
    /// </summary>
    public enum enumServicios
    {
        RegistrarUsuario = 1,
        IniciarSesion = 2,
        CambiarContraseña = 3,
        CerrarSesion = 4,
        RecuperarContraseña = 5,
        ConsultarBitacora = 6,
        MiCuenta = 7,
        Empresa = 8,
        EmpresaSucursal = 9,
        EmpresaFolio = 10,
        Cliente = 11,
        ClienteSucursal = 12,
        Factura = 13,
        NotaCargo = 14,
        NotaCredito = 15,
        ReciboHonorario = 16,
        ReciboArrendamiento = 17,
        ConfigurarArchivo = 18,
        EnviarArchivo = 19,
        CargarClientes = 20,
        ValidarCFDI = 21,
        ReporteMensual = 22,
        ReporteCFDI = 23,
        ComprarFolios = 24,
        Contacto = 25,
        Seguridad = 26,
        AutoridadCertificadora = 27,
        Certificados = 28,
        Estado = 29,
        Municipio = 30,
        PreguntaSecreta = 31,
        OpeEmpresaFacturacion = 32,
        Parametro = 33,
        Pais = 34,
        Version = 35,
        Impuesto = 36,
        Auditoria = 37,
        Sello = 38,
        Encriptacion = 39,
        FrameWork = 40,
        Correo = 41,
        Configuracion = 42,
        ManejoArchivos = 43,
        DescargarArchivos = 44,
        Usuario = 45,
        Servicio = 46,
        SubServicio = 47,
        TipoPago = 48,
        Tarifas = 49,
        ActualizaCertificados = 50,
        VersionTimbrado = 51,
        TimbreFiscalDigital = 52,
        RespaldoBD = 53,
        EmpresaTarifa = 54,
        EmpresaProducto = 55,
        EnvioCorreoMasivo = 56,
        EmpresaRegimen = 57,
        FacturaRegimen = 58,
        Formatos = 59,
        EliminaTemporales = 60,
        TimbraCancelaCFD = 61,
        FacturaImpuestosLocales = 62,
        Paypal = 63,
        EmpresaSerie = 64
    }

    /// <summary>
    /// Actions that go with a service, numbered 1 to 16. Their values overlap with those of
    /// enumServicios, so a raw number alone does not tell which enum it came from.
    /// </summary>
    public enum enumServiciosAccion
    {
        Agregar = 1,
        Eliminar = 2,
        Consultar = 3,
        Editar = 4,
        Cancelar = 5,
        EnviarCorreo = 6,
        GenerarReporteMensualCFDI = 7,
        GenerarReporteCFDI = 8,
        ImportarArchivo = 9,
        ProcesarArchivo = 10,
        ValidarModulo = 11,
        ValidarModuloActividad = 12,
        GeneraFactura = 13,
        GeneraReportePagos = 14,
        GeneraReporteCobros = 15,
        Tutoriales = 16
    }

    /// <summary>
    /// VAT rate categories, numbered from 1.
    /// </summary>
    public enum enumTazaIVA
    {
        Excento = 1,
        Cero = 2,
        Fronterizo = 3,
        General = 4
    }

    /// <summary>
    /// Kinds of update made to a document, numbered 1 to 4.
    /// </summary>
    public enum enumTipoActualizacion
    {
        Descargado = 1,
        Enviado = 2,
        Impreso = 3,
        Cancelacion = 4
    }


    /// <summary>
    /// File kinds numbered 1 to 11, with no gaps.
    /// </summary>
    public enum enumTipoArchivo
    {
        BD = 1,
        UI = 2,
        Sello = 3,
        Encriptar = 4,
        ServiciosWindows = 5,
        ValidarCFDI = 6,
        TimbraSF = 7,
        TimbraRV = 8,
        AdministracionCFDI = 9,
        Licencias = 10,
        MotorPagos = 11
    }

    /// <summary>
    /// The DescriptionAttribute gives each member a display label that begins with the member's own
    /// number. Reading the attribute for BalanzaComprobacion, for example, yields "2.- Balanza de
    /// Comprobación". A number changed without its label would make the two disagree.
    /// </summary>
    public enum enumTipoArchivoContabilidad
    {
        [DescriptionAttribute("1.- Catálogo Cuentas Contables")]
        CuentasContables = 1,
        [DescriptionAttribute("2.- Balanza de Comprobación")]
        BalanzaComprobacion = 2,
        [DescriptionAttribute("3.- Polizas")]
        Polizas = 3,
        [DescriptionAttribute("4.- Reporte Auxiliar de Cuentas")]
        ReporteAuxiliarCuentas = 4,
        [DescriptionAttribute("5.- Reporte Auxiliar de Folios")]
        ReporteAuxiliarFolios = 5
    }

    public enum enumTipoCorreo
    {
        CFDI = 1,
        Soporte = 2,
        Ventas = 3,
        Contacto = 4,
        Promociones = 5,
        Marketing = 6
    }

    /// <summary>
    /// Document types numbered 1 to 8, Factura first.
    /// </summary>
    public enum enumTipoDocumento
    {
        Factura = 1,
        NotaCargo = 2,
        NotaCredito = 3,
        ReciboHonorarios = 4,
        ReciboArrendamiento = 5,
        CartaPorte = 6,
        ReciboNominaCFDI = 7,
        ReciboDonatario = 8
    }

    public enum enumTipoEntrada
    {
        Directa = 1,
        Redireccion = 2
    }

    /// <summary>
    /// Price kinds: folio, timbre and validation, numbered 1 to 3.
    /// </summary>
    public enum enumTipoPrecio
    {
        Folio = 1,
        Timbre = 2,
        Validacion = 3
    }

    /// <summary>
    /// Kinds of mail server, numbered 1 to 3.
    /// </summary>
    public enum enumTipoServidorCorreo
    {
        Gmail = 1,
        Local = 2,
        Externo = 3
    }

}

/*
 * Named numeric codes for activities, modules, parameter keys, log categories, statuses,
 * pagination moves, profiles and priorities. Every member has an explicit value, so reordering or
 * inserting members does not renumber the existing ones.
 */
namespace Alverix.Framework
{
    /// <summary>
    /// Values run from 1 to 24 with 18 unassigned, so a new activity needs a number that is not
    /// already in use.
    /// </summary>
    public enum enumActividad
    {
        Nuevo = 1,
        Eliminar = 2,
        Buscar = 3,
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
        /// <summary>
        /// Ayuda is 19, not 18, so code that loops over these values or checks them as a range must
        /// not assume they are contiguous.
        /// </summary>
        Ayuda = 19,
        Respaldar = 20,
        Restaurar = 21,
        CifradoCadena = 22,
        DesCifradoCadena = 23,
        FirmaCertificado = 24
    }

    public enum enumArchivoGenera
    {
        Memoria = 1,
        Fisico = 2
    }

    public enum enumCategoria
    {
        Trace = 1,
        Debug = 2,
        Warning = 3,
        Error = 4,
        Seguridad = 5
    }

    public enum enumEmpresaFacturacion
    {
        PorEmpresa = 1,
        General = 2
    }

    /// <summary>
    /// Utilerias.ListaEstatus casts these two members to int and uses them as the Value of its
    /// combo-box items, so changing a number changes what those items carry.
    /// </summary>
    public enum enumEstatus
    {
        Activo = 1,
        Inactivo = 2
    }

    public enum enumFacturasClientes
    {
        Generica = 1
    }

    /// <summary>
    /// Numbering starts at 8, skips 17 and jumps to 1000 for the last member, so these codes do not
    /// form a dense range.
    /// </summary>
    public enum enumModulos
    {
        CuentaUsuario = 8,
        Seguridad = 9,
        Perfiles = 10,
        Usuarios = 11,
        PermisosUsuarios = 12,
        Empresa = 13,
        CertificadosDigitales = 14,
        Series = 15,
        RegimenFiscal = 16,

        Clientes = 18,
        Productos = 19,
        CartaPorte = 20,
        Factura = 21,
        NotaCargo = 22,
        NotaCredito = 23,
        ReciboHonorarios = 24,
        ReciboArrendamientos = 25,
        ReciboNomina = 26,
        Empleados = 27,
        Deducciones = 28,
        Incapacidad = 29,
        ConfigurarNominaPeriodica = 30,
        RecepcionCFDI = 31,
        CFDIEmitidos = 32,
        Domicilios = 33,
        ClienteDomicilio = 34,
        EmpleadoDomicilio = 35,
        ConfigurarServicioTimbrado = 36,
        TipoVehiculo = 37,
        Tarifas = 38,
        CajonesEstacionamiento = 39,
        EntradaVehiculo = 40,
        SalidaVehiculo = 41,
        ReporteIngresosVehiculo = 42,
        ConfigurarSistema = 43,
        CargaLicencia = 44,
        DomicilioInternacional = 45,
        ClienteDomicilioInternacional = 46,
        Herramientas = 47,
        Respalda = 48,
        Restaura = 49,

        AcercaFacturoPorTi = 1000
    }

    /// <summary>
    /// Values 8 to 10 and 12 are unassigned.
    /// </summary>
    public enum enumParametros
    {
        VersionFactura = 1,
        VersionNotaCargo = 2,
        VersionNotaCredito = 3,
        VersionReciboHonorarios = 4,
        VersionReciboArrendamientos = 5,
        IdVersionTimbrado = 6,
        VersionCartaPorte = 7,
        VersionReciboParkingControl = 11,
        ImpresoraPredeterminada = 13,
        AnchoPapel = 14,
        LargoPapel = 15,
        DiasMensualidad = 16,
        PaisPredeterminado = 17,
        PrimerEjecucionSistema = 18
    }

    public enum enumPaginador
    {
        Inicio = 1,
        Atras = 2,
        Adelante = 3,
        Final = 4
    }

    public enum enumPerfil
    {
        AdministradorAplicacion = 1,
        UsuarioBasico = 2
    }

    /// <summary>
    /// __Alta_Critica is 4, the highest value, one step above Alta.
    /// </summary>
    public enum enumPrioridad
    {
        Baja = 1,
        Media = 2,
        Alta = 3,
        __Alta_Critica = 4
    }
}

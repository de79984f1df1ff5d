namespace Licencias
{
    #region GENERALES
    /// <summary>
    /// Enumeradores los cuales se utilizan en las llamadas a las funciones
    /// para generar la encriptación.
    /// </summary>
    public enum enumServiciosLicencias
    {

        /// <summary>
        /// Each member carries a fixed number, and only the numbers matter once a value is stored
        /// or cast to int, so renaming is harmless but renumbering or reordering changes what is
        /// sent. An unset variable of this type holds 0, which matches none of these members, so it
        /// can't be taken as a valid choice.
        /// </summary>
        Encriptacion = 39,
        FrameWork = 40,
        /// <summary>
        /// The numbers skip 41 and 42. Casting either of those (or any other unlisted int) to this
        /// type still compiles and gives a value with no name; ToString returns the bare number and
        /// Enum.IsDefined returns false. A new member must not reuse 39, 40 or 43.
        /// </summary>
        ManejoArchivos = 43


    }
    /// <summary>
    /// Enumeradores los cuales se utilizan en las llamadas a las funciones
    /// </summary>
    public enum enumActividadLicencias
    {
        /// <summary>
        /// 1 - Actividad para agregar datos a alguna entidad de datos.
        /// </summary>
        Agregar = 1,
        /// <summary>
        /// 2 - Actividad para eliminar datos a alguna entidad de datos.
        /// </summary>
        Eliminar = 2,

        /// <summary>
        /// 7 - Actividad para encriptar  dato con el algoritmo correspondiente. ( SHA2 )
        /// </summary>
        EncriptarSHA2 = 7,
        /// <summary>
        /// 8 - Actividad para encriptar  dato con el algoritmo correspondiente. ( Blower Fish )
        /// </summary>
        Encriptar = 8,
        /// <summary>
        /// 9 - Actividad para desencriptar dato con el algoritmo correspondiente. ( Blower Fish )
        /// </summary>
        Desencriptar = 9,




        /// <summary>
        /// 10 - Actividad para cualquier otra . (Generica)
        /// </summary>
        Generica = 10

    }
    /// <summary>
    /// Enumeradores los cuales se utilizan en las llamadas a las funciones
    /// </summary>
    public enum enumTipoArchivoLicencias
    {

        /// <summary>
        /// 4 - Decripción
        /// </summary>
        LogEncriptar = 4,

        /// <summary>
        /// 10 - Licencias
        /// </summary>
        LogLicencias = 10




    }


    /// <summary>
    /// Enumeradores los cuales se utilizan en las llamadas a las funciones
    /// </summary>
    public enum enumTipoLicencia
    {
        /// <summary>
        /// 1 - Fisica - Control de Equipos - Sin Internet.
        /// </summary>
        FisicaSinInternet = 1,

        /// <summary>
        /// 2 - Software - Control de Equipos - Con Internet.
        /// </summary>
        FisicaConInternet = 2,

        /// <summary>
        /// 3 - Software - Liberación de Páginas WEB.
        /// </summary>
        AccesoWebSites = 3



    }
    /// <summary>
    /// Enumeradores los cuales se utilizan en las llamadas a las funciones
    /// </summary>
    public enum KeyPublic
    {
        /// <summary>
        /// 4 - Parámetros de Configuración.
        /// </summary>
        ParametrosConfiguracion = 4,

        /// <summary>
        /// 5 - Licencias de Acceso.
        /// </summary>
        Licencias = 5


    }

    /// <summary>
    /// Enumeradores los cuales se utilizan en el envio de correos
    /// </summary>
    public enum enumTipoServidorCorreo
    {
        /// <summary>
        /// 1
        /// Envio de correo con Gmail
        /// </summary>
        Gmail = 1,

        /// <summary>
        /// 2
        /// Envio de correo con el CAS Local
        /// </summary>
        Local = 2,

        /// <summary>
        /// 3
        /// Envio de correo con el CAS Externo
        /// </summary>
        Externo = 3

    }

    /// <summary>
    /// Enumeradores para la categoría de los registros de bitácora
    /// </summary>
    public enum enumCategoriaLicencias
    {
        /// <summary>
        /// 1 - Seguimiento.
        /// </summary>
        Trace = 1,

        /// <summary>
        /// 2 - Depuración.
        /// </summary>
        Debug = 2,

        /// <summary>
        /// 3 - Advertencia.
        /// </summary>
        Warning = 3,

        /// <summary>
        /// 4 - Error.
        /// </summary>
        Error = 4

    }

    /// <summary>
    /// Enumeradores para la prioridad de los registros de bitácora
    /// </summary>
    public enum enumPrioridadLicencias
    {
        /// <summary>
        /// 1 - Prioridad baja.
        /// </summary>
        Baja = 1,

        /// <summary>
        /// 2 - Prioridad media.
        /// </summary>
        Media = 2,

        /// <summary>
        /// 3 - Prioridad alta.
        /// </summary>
        Alta = 3

    }

    #endregion

}

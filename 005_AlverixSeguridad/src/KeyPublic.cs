namespace Alverix.Seguridad
{
    /// <summary>
    /// Llaves con las que Encriptacion cifra y descifra cadenas
    /// </summary>
    public enum KeyPublic
    {
        Certificado = 1,
        Correo = 2,
        BD = 3,
        ParametrosConfiguracion = 4
    }
}

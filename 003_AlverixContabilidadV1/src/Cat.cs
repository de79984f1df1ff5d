/*
 * Enum types whose members carry fixed numeric codes, and in some cases explicit XML text, so that
 * values can be stored as integers or written by XmlSerializer as short codes. No member of any of
 * these types has the value 0, so a default-initialised field of any of them holds a value with no
 * name.
 */
using System.Xml.Serialization;

namespace Alverix.ContabilidadV1
{
    public enum MetodosPago
    {
        /// <summary>
        /// The members are listed out of numeric order. Only the assigned numbers matter to casts
        /// and stored integers, so reordering the members is harmless but renumbering them changes
        /// their meaning. This type has no XmlEnum attributes, so XmlSerializer writes the member
        /// name, such as Tarjetas_de_crédito.
        /// </summary>
        NA = 98,
        Otros = 99,
        Efectivo = 1,
        Cheque = 2,
        Transferencia = 3,
        Tarjetas_de_crédito = 4,
        Monederos_electrónicos = 5,
        Dinero_electrónico = 6,
        Tarjetas_digitales = 7,
        Vales_de_despensa = 8,
        Bienes = 9,
        Servicio = 10,
        Por_cuenta_de_tercero = 11,
        Dación_en_pago = 12,
        Pago_por_subrogación = 13,
        Pago_por_consignación = 14,
        Condonación = 15,
        Cancelación = 16
    }

    public enum Natur
    {
        /// <summary>
        /// XmlEnum fixes the XML text as "D" or "A", so renaming a member alone would not change
        /// the serialized output.
        /// </summary>
        [XmlEnum(Name = "D")]
        D = 1, 
        [XmlEnum(Name = "A")]
        A = 2
    }

    public enum Bancos
    {
        /// <summary>
        /// The codes are explicit and not contiguous; for example, BANORTE is 72 while the next
        /// declared member is 901. Casting an integer that falls between listed codes yields an
        /// undefined value.
        /// </summary>
        VACIO = 1,
        BANAMEX = 2,
        BANCOMEXT = 6,
        BANOBRAS = 9,
        BBVA_BANCOMER = 12,
        BANJERCITO = 19,
        HSBC = 21,
        IXE = 32,
        INBURSA = 36,
        INTERACCIONES = 37,
        MIFEL = 42,
        SCOTIABANK = 44,
        BANREGIO = 58,
        INVEX = 59,
        BANSI = 60,
        AFIRME = 62,
        VOLKSWAGEN = 141,
        THE_ROYAL_BANK = 102,
        AMERICAN_EXPRESS = 103,
        TOKYO = 108,
        JP_MORGAN = 110,
        BMONEX = 112,
        VE_POR_MAS = 113,
        ING = 116,
        DEUTSCHE = 124,
        CREDIT_SUISSE = 126,
        AZTECA = 127,
        AUTOFIN = 128,
        BARCLAYS = 129,
        COMPARTAMOS = 130,
        BANCO_FAMSA = 131,
        BMULTIVA = 132,
        ACTINVER = 133,
        WALMART = 134,
        NAFIN = 135,
        INTERBANCO = 136,
        ABC_CAPITAL = 138,
        CIBANCO = 143,
        BBASE = 145,
        BANSEFI = 166,
        HIPOTECARIA_FEDERAL = 167,
        CONSUBANCO = 140,
        AKALA = 78,
        BANCOPPEL = 137,
        BAJIO = 30,
        UBS_BANK = 139,
        BANORTE = 72,
        CLS = 901,
        INDEVAL = 902,
        SANTANDER = 14,
        MERRILL_LYNCH = 615,
        OACTIN = 65,
        BAMSA = 106,
        MONEXCB = 600,
        GBM = 601,
        MASARI = 602,
        VALUE = 605,
        ESTRUCTURADORES = 606,
        TIBER = 607,
        VECTOR = 608,
        B_B = 610,
        ACCIVAL = 614,
        FINAMEX = 616,
        VALMEX = 617,
        UNICA = 618,
        MAPFRE = 619,
        PROFUTURO = 620,
        CB_ACTINVER = 621,
        SKANDIA = 623,
        CBDEUTSCHE = 626,
        ZURICH = 627,
        ZURICHVI = 628,
        SU_CASITA = 629,
        CB_INTERCAM = 630,
        CI_BOLSA = 631,
        BULLTICK_CB = 632,
        STERLING = 633,
        FINCOMUN = 634,
        HDI_SEGUROS = 636,
        ORDER = 638,
        CB_JPMORGAN = 640,
        REFORMA = 642,
        STP = 646,
        TELECOMM = 647,
        EVERCORE = 648,
        /// <summary>
        /// The trailing underscore keeps this name distinct from SKANDIA, which is 623, while this
        /// member is 649.
        /// </summary>
        SKANDIA_ = 649,
        SEGMTY = 651,
        ASEA = 652,
        KUSPIT = 653,
        SOFIEXPRESS = 655,
        UNAGRA = 656,
        OPCIONES_EMPRESARIALES_DEL_NOROESTE = 659,
        LIBERTAD = 670
    }

    public enum TipoSolicitud
    {
        /// <summary>
        /// Each XML name equals its member name, so the serialized text is the two-letter code,
        /// such as AF.
        /// </summary>
        [XmlEnum(Name = "AF")]
        AF = 1,
        [XmlEnum(Name = "FC")]
        FC = 2,
        [XmlEnum(Name = "DE")]
        DE = 3,
        [XmlEnum(Name = "CO")]
        CO = 4
    }

    public enum TipoEnvio
    {
        [XmlEnum(Name = "N")]
        N = 1,
        [XmlEnum(Name = "C")]
        C = 2
    }

    public enum Mes
    {
        /// <summary>
        /// The values match calendar month numbers, so casting 3 yields MARZO, while casting 13 or
        /// 0 yields an unnamed value.
        /// </summary>
        ENERO = 1,
        FEBRERO = 2,
        MARZO = 3,
        ABRIL = 4,
        MAYO = 5,
        JUNIO = 6,
        JULIO = 7,
        AGOSTO = 8,
        SEPTIEMBRE = 9,
        OCTUBRE = 10,
        NOVIEMBRE = 11,
        DICIEMBRE = 12
    }
}

/*
 * Checks the conversions Utilerias applies to workbook text: month names or numbers, send and
 * request types, dates, and bank names and payment methods turned into codes. The second test
 * checks that text outside those lists throws instead of producing a value.
 */
using System;
using MIRALOR.Framework;
using Xunit;

namespace ContabilidadExpress.Tests
{
    public class UtileriasTests
    {
        [Fact]
        public void ConvierteLosValoresDelLibro()
        {
            Assert.Equal(1, Utilerias.ObtieneIdMes("Enero"));
            // A month number given as text is accepted as well as a month name.
            Assert.Equal(3, Utilerias.ObtieneIdMes("3"));
            Assert.Equal("N", Utilerias.ObtieneTipoEnvio("Normal"));
            // Case is ignored, so a single lower-case letter maps to its code.
            Assert.Equal("C", Utilerias.ObtieneTipoEnvio("c"));
            // Only the leading code before the description is kept.
            Assert.Equal("AF", Utilerias.ObtieneTipoSolicitud("AF - Acto de Fiscalización"));
            // Day/month/year text with a time part becomes year-month-day without the time.
            Assert.Equal("2024-02-15", Utilerias.ObtieneCadenaFechaFormatoUSA("15/02/2024 00:00:00"));
            // Bank names match regardless of case, and blank input gives an empty code rather than
            // an error.
            Assert.Equal("012", Utilerias.ObtieneCodigoBancoCadena("bbva bancomer"));
            Assert.Equal("138", Utilerias.ObtieneCodigoBancoCadena("ABC CAPITAL"));
            Assert.Equal("615", Utilerias.ObtieneCodigoBancoCadena("Merrill Lynch"));
            Assert.Equal(string.Empty, Utilerias.ObtieneCodigoBancoCadena(""));
            Assert.Equal("04", Utilerias.ObtieneCodigoMetodoPagoCadena("Tarjetas de crédito"));
            // Whitespace-only input also gives an empty string.
            Assert.Equal(string.Empty, Utilerias.ObtieneCodigoMetodoPagoCadena(" "));
        }

        [Fact]
        public void RechazaTextosQueNoCorresponden()
        {
            // A month out of range or misspelled throws instead of being mapped to a default.
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneIdMes("13"));
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneIdMes("Enro"));
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneTipoEnvio("Urgente"));
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneTipoSolicitud("ZZ"));
            // Dates already written year first are refused, so input must put the day first.
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneCadenaFechaFormatoUSA("2024-02-15"));
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneCodigoBancoCadena("Banco Inexistente"));
            Assert.ThrowsAny<Exception>(() => Utilerias.ObtieneCodigoMetodoPagoCadena("Trueque"));
        }
    }
}

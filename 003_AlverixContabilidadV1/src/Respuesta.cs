/*
 * Result holder with an integer code, a message and a response XML string. Codigo starts at 0 and
 * both strings start as null until they are set.
 */
using System;

namespace Alverix.ContabilidadV1
{
	public class Respuesta
        {
            public int Codigo { get; set; }
            
            public string Mensaje { get; set; }
            
            public string XMLRespuesta { get; set; }

            public Respuesta() { }

            public void Dispose()
            {
                GC.SuppressFinalize(this);
            }
            ~Respuesta()
            {
                Dispose();
            }
        }
}

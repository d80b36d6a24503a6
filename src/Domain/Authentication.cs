/*
 * Certificate entity whose three fields map by name onto CertificadoDigitalType.
 */
using System;

namespace Ralrolio.Evolution.Domain.Entities.Authentication
{
    public class Certificado
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public DateTime FechaCaducidad { get; set; }
    }
}

/*
 * Registers one mapping profile that converts Certificado entities into CertificadoDigitalType
 * contracts.
 */
using Ralrolio.Core.Infraestructure.Adapter.AutoMapper;
using Ralrolio.Evolution.Domain.Entities.Authentication;
using Ralrolio.Evolution.Services.DataContract;

namespace Ralrolio.Evolution.Services.Infraestructure.Adapter.Profile
{
    public class ProcesosTypeProfile : EntityProfile
    {
        protected override void Configure()
        {
            this.CreateCertificadoDigitalTypeMap();
        }

        /// <summary>
        /// Maps only from Certificado to CertificadoDigitalType, matching members by name with no
        /// custom rules; no reverse map is created.
        /// </summary>
        private void CreateCertificadoDigitalTypeMap() => this.CreateMap<Certificado, CertificadoDigitalType>();
    }
}

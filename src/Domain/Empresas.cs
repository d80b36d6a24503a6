/*
 * Company and postal address entities. Mapping takes Empresa's Codigo and NombreEmpresa as the
 * company's Codigo and Nombre. Domicilio is copied field by field, with its street type, province
 * and town mapped to their own types.
 */
using Ralrolio.Evolution.Domain.Entities.Maestros;

namespace Ralrolio.Evolution.Domain.Entities.Empresas
{
    public class Empresa
    {
        public string Codigo { get; set; }
        public string NombreEmpresa { get; set; }
    }

    public class Domicilio
    {
        public TipoVia TipoVia { get; set; }
        public string NombreVia { get; set; }
        public string Numero { get; set; }
        public string Escalera { get; set; }
        public string Piso { get; set; }
        public string Puerta { get; set; }
        public Provincia Provincia { get; set; }
        public Poblacion Poblacion { get; set; }
        public string CodigoPostal { get; set; }
    }
}

/*
 * Company, work-centre and Social Security settings of the labour domain. A mapped EmpresaLaboral
 * merges MainCentro and Centros into one list.
 */
using System.Collections.Generic;
using Ralrolio.Evolution.Domain.Entities.Bancos;
using Ralrolio.Evolution.Domain.Entities.Empresas;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas.Convenios;

namespace Ralrolio.Evolution.Laboral.Domain.Entities.Empresas
{
    public enum RegimenEnum { Ninguno, General }

    public class EmpresaLaboral
    {
        public int Id { get; set; }
        public Empresa Empresa { get; set; }
        /// <summary>
        /// Not repeated in Centros; the tests expect it first in the mapped list.
        /// </summary>
        public Centro MainCentro { get; set; }
        public List<Centro> Centros { get; set; }
    }

    public class Centro
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public List<ConvenioEmpresa> Convenios { get; set; }
        public List<CuentaBanco> CuentasBanco { get; set; }
        public ConfiguracionSeguridadSocial ConfiguracionSeguridadSocial { get; set; }
    }

    public class ConfiguracionSeguridadSocial
    {
        /// <summary>
        /// Null here maps to Ninguno, since CentroType.Regimen cannot be null.
        /// </summary>
        public RegimenEnum? RegimenLaboral { get; set; }
    }
}

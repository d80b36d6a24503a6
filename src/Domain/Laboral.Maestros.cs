/*
 * Labour master records, each mapped onto its data-contract type.
 */
namespace Ralrolio.Evolution.Laboral.Domain.Entities.Maestros
{
    public class Contrato
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    public class CodigoCNO
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Flattened into CodigoCNOType's CodigoGrupo and DescripcionGrupo; a null group leaves
        /// both null.
        /// </summary>
        public GrupoCNO GrupoCNO { get; set; }
    }

    public class GrupoCNO
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    public class LimiteGrupoTarifa
    {
        /// <summary>
        /// Becomes TarifaType.Codigo, under a different name.
        /// </summary>
        public int GrupoCotizacion { get; set; }
        public string Descripcion { get; set; }
    }
}

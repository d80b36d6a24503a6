/*
 * Shared master records: sex, street type, province, town and country. Each class maps by name
 * onto its data-contract type.
 */
namespace Ralrolio.Evolution.Domain.Entities.Maestros
{
    public enum TipoSexo { Hombre, Mujer }

    public class TipoVia
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    public class Provincia
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }

    public class Poblacion
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Maps to PoblacionType.Provincia; the tests set only its Codigo.
        /// </summary>
        public Provincia Provincia { get; set; }
    }

    /// <summary>
    /// Its Codigo also feeds TrabajadorType.CodigoPais.
    /// </summary>
    public class Pais
    {
        public int Codigo { get; set; }
        public string Nombre { get; set; }
    }
}

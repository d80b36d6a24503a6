/*
 * Worker entities: a Trabajador owns its company and a list of records, and each Ficha groups tax,
 * identification, contract and parameter parts. Mapping flattens several of these nested and
 * nullable parts into the non-nullable fields of the data-contract types.
 */
using System;
using System.Collections.Generic;
using Ralrolio.Evolution.Domain.Entities.Empresas;
using Ralrolio.Evolution.Domain.Entities.Maestros;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas.Convenios;
using Ralrolio.Evolution.Laboral.Domain.Entities.Maestros;
using Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores.Parametros;

namespace Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores
{
    /// <summary>
    /// SinEstuidos is the value the tests expect when NivelFormativo is null.
    /// </summary>
    public enum TipoNivelFormativo { SinEstuidos, Superiores }

    public class Trabajador
    {
        public int Id { get; set; }
        public string CodigoTrabajador { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string SegundoApellido { get; set; }
        public string NifCif { get; set; }
        public DateTime? FechaNacimiento { get; set; }
        /// <summary>
        /// Mapped to the flat CodigoPais; null gives 724 in the tests.
        /// </summary>
        public Pais Nacionalidad { get; set; }
        public string NAF { get; set; }
        public EmpresaLaboral Empresa { get; set; }
        public List<Ficha> Fichas { get; set; }
    }

    /// <summary>
    /// Maps to FichaType: DatosIrpf supplies NoResidente and DatosParametros.FormasPago supplies
    /// FormasPago, so neither wrapper appears in the result.
    /// </summary>
    public class Ficha
    {
        public int Id { get; set; }
        public int Numero { get; set; }
        public DatosIrpf DatosIrpf { get; set; }
        public DatosIdentificacion DatosIdentificacion { get; set; }
        public DatosContrato DatosContrato { get; set; }
        public DatosParametros DatosParametros { get; set; }
    }

    public class DatosIrpf
    {
        public bool TrabajadorNoResidente { get; set; }
    }

    public class DatosIdentificacion
    {
        public int Id { get; set; }
        public Domicilio Domicilio { get; set; }
        /// <summary>
        /// Null maps to Mujer in the tests.
        /// </summary>
        public TipoSexo? Sexo { get; set; }
        /// <summary>
        /// The tests and the example point this at the company's MainCentro, so the same Centro
        /// object is also reachable through Empresa.
        /// </summary>
        public Centro CentroTrabajo { get; set; }
        public ConvenioEmpresa ConvenioColectivo { get; set; }
        public Categoria CategoriaConvenio { get; set; }
        public CodigoCNO CodigoCNO { get; set; }
    }

    public class DatosContrato
    {
        public int Id { get; set; }
        public decimal HorasDePresenciaLunes { get; set; }
        public decimal HorasDePresenciaMartes { get; set; }
        public decimal HorasDePresenciaMiercoles { get; set; }
        public decimal HorasDePresenciaJueves { get; set; }
        public decimal HorasDePresenciaViernes { get; set; }
        public decimal HorasDePresenciaSabado { get; set; }
        public decimal HorasDePresenciaDomingo { get; set; }
        /// <summary>
        /// Null maps to the time of mapping in the tests.
        /// </summary>
        public DateTime? FechaAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public DatosContratoAfiliacion DatosContratoAfiliacion { get; set; }
    }

    public class DatosContratoAfiliacion
    {
        /// <summary>
        /// Lifted onto DatosContratoType.NivelFormativo when mapped.
        /// </summary>
        public TipoNivelFormativo? NivelFormativo { get; set; }
    }
}

/*
 * Flat data-contract shapes that the mapping profiles fill from the domain entities; they carry
 * only settable properties and no logic. Compared with the entities, several nullable values
 * become non-nullable, nested settings are lifted onto their parent and some fields are renamed.
 * Each of these differences needs a matching rule or fallback in the profiles.
 */
using System;
using System.Collections.Generic;
using Ralrolio.Evolution.Domain.Entities.Maestros;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas;
using Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores;

namespace Ralrolio.Evolution.Services.DataContract
{
    /// <summary>
    /// Codigo and Nombre come from the company's Empresa part. Centros holds the main centre
    /// followed by the other centres.
    /// </summary>
    public class EmpresaType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public List<CentroType> Centros { get; set; }
    }

    public class CentroType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public List<ConvenioType> Convenios { get; set; }
        /// <summary>
        /// Each account's IBAN lands in CodigoCuenta, as the tests expect for ES10 and ES20.
        /// </summary>
        public List<CuentaBancoType> CuentasBancos { get; set; }
        /// <summary>
        /// Not nullable, while the source regime is; the tests expect a missing regime to give
        /// Ninguno.
        /// </summary>
        public RegimenEnum Regimen { get; set; }
    }

    public class ConvenioType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public List<CategoriaType> Categorias { get; set; }
    }

    public class CategoriaType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public int Anyo { get; set; }
        public string Descripcion { get; set; }
    }

    public class CuentaBancoType
    {
        public int Id { get; set; }
        public string CodigoCuenta { get; set; }
    }

    public class CertificadoDigitalType
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public DateTime FechaCaducidad { get; set; }
    }

    public class TrabajadorType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string SegundoApellido { get; set; }
        public string NifCif { get; set; }
        public DateTime? FechaNacimiento { get; set; }
        /// <summary>
        /// Taken from the worker's Nacionalidad code; with no Nacionalidad the tests expect 724.
        /// </summary>
        public int CodigoPais { get; set; }
        public string NAF { get; set; }
        public EmpresaType Empresa { get; set; }
        public List<FichaType> Fichas { get; set; }
    }

    public class FichaType
    {
        public int Id { get; set; }
        public int Numero { get; set; }
        /// <summary>
        /// Taken from the record's DatosIrpf.TrabajadorNoResidente.
        /// </summary>
        public bool NoResidente { get; set; }
        public DatosIdentificacionType DatosIdentificacion { get; set; }
        public DatosContratoType DatosContrato { get; set; }
        public FormasPagoType FormasPago { get; set; }
    }

    public class DatosIdentificacionType
    {
        public int Id { get; set; }
        public DomicilioType Domicilio { get; set; }
        /// <summary>
        /// Not nullable; the tests expect a missing sex to map to Mujer.
        /// </summary>
        public TipoSexo TipoSexo { get; set; }
        public CentroType CentroTrabajo { get; set; }
        public ConvenioType ConvenioColectivo { get; set; }
        public CategoriaType CategoriaConvenio { get; set; }
        public CodigoCNOType CodigoCNO { get; set; }
    }

    public class DomicilioType
    {
        public TipoViaType TipoVia { get; set; }
        public string NombreVia { get; set; }
        public string Numero { get; set; }
        public string Escalera { get; set; }
        public string Piso { get; set; }
        public string Puerta { get; set; }
        public ProvinciaType Provincia { get; set; }
        public PoblacionType Poblacion { get; set; }
        public string CodigoPostal { get; set; }
    }

    public class DatosContratoType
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
        /// Not nullable; when the source date is null, the tests expect a value between the times
        /// taken just before and just after mapping.
        /// </summary>
        public DateTime FechaAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        /// <summary>
        /// Lifted from the source contract's DatosContratoAfiliacion; null gives SinEstuidos in the
        /// tests.
        /// </summary>
        public TipoNivelFormativo NivelFormativo { get; set; }
    }

    public class ContratoType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Has Banco where the source enum has Transferencia. The tests expect Metalico to map to
    /// Metalico, and both Transferencia and null to map to Banco.
    /// </summary>
    public enum FormaPagoEnumType { Metalico, Banco }

    public class FormasPagoType
    {
        public int Id { get; set; }
        public CuentaBancoType CuentaPagoCentro { get; set; }
        /// <summary>
        /// Built from the source DatosCCCPago entries, each CodigoIban becoming CodigoCuenta.
        /// </summary>
        public List<CuentaBancoTrabajadorType> CuentasTrabajador { get; set; }
        public FormaPagoEnumType FormaPago { get; set; }
    }

    public class CuentaBancoTrabajadorType
    {
        public int Id { get; set; }
        public string CodigoCuenta { get; set; }
    }

    public class TipoViaType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    public class ProvinciaType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }

    public class PoblacionType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public ProvinciaType Provincia { get; set; }
    }

    /// <summary>
    /// CodigoGrupo and DescripcionGrupo flatten the source GrupoCNO and stay null when that group
    /// is null.
    /// </summary>
    public class CodigoCNOType
    {
        public int Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string CodigoGrupo { get; set; }
        public string DescripcionGrupo { get; set; }
    }

    /// <summary>
    /// Codigo holds the source GrupoCotizacion, which is 5 in the tests.
    /// </summary>
    public class TarifaType
    {
        public int Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    public class PaisType
    {
        public int Codigo { get; set; }
        public string Nombre { get; set; }
    }
}

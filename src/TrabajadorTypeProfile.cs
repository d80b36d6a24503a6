/*
 * Registers AutoMapper maps that turn a worker domain entity and everything hanging off it
 * (records, identification, address, contract data, payment methods, bank accounts and lookup
 * master data) into the service's data-contract types. Configure registers each source/destination
 * pair once. Nested members such as Fichas, Domicilio or CuentasTrabajador are converted through
 * the other maps registered here, which AutoMapper links once the whole configuration is built, so
 * the order of the calls does not matter. Several members substitute a fixed default when the
 * source value is null, so the contract never carries those nulls.
 */
using AutoMapper;
using Ralrolio.Core.Infraestructure.Adapter.AutoMapper;
using Ralrolio.Evolution.Services.DataContract;
namespace Ralrolio.Evolution.Services.Infraestructure.Adapter.Profile
{
    public class TrabajadorTypeProfile : EntityProfile
    {
        /// <summary>
        /// Each helper registers exactly one source/destination pair; a nested member whose pair is
        /// not registered anywhere in the configuration cannot be mapped.
        /// </summary>
        protected override void Configure()
        {
            CreateTrabajadorTypeMap();
            CreateFichaTypeMap();
            CreateDatosIdentificacionTypeMap();
            CreateDomicilioTypeMap();
            CreateDatosContratoTypeMap();
            CreateContratoTypeMap();
            CreateFormasPagoTypeMap();
            CreateDatosCCCPagoTypeMap();
            CreateTipoViaTypeMap();
            CreateProvinciaTypeMap();
            CreatePoblacionTypeMap();
            CreateCodigoCNOTypeMap();
            CreateTarifaTypeMap();
            CreatePaisTypeMap();
        }
        private void CreateTrabajadorTypeMap()
        {
            // Codigo comes from CodigoTrabajador, not from a member named Codigo. CodigoPais
            // flattens the nationality to its code and falls back to 724 when Nacionalidad is
            // null. Fichas is mapped element by element through the Ficha map below, and Empresa
            // needs a map for its own type elsewhere in the configuration.
            CreateMap<Evolution.Laboral.Domain.Entities.Trabajadores.Trabajador, TrabajadorType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.CodigoTrabajador))
                .ForMember(x => x.Nombre, x => x.MapFrom(src => src.Nombre))
                .ForMember(x => x.Apellido, x => x.MapFrom(src => src.Apellido))
                .ForMember(x => x.SegundoApellido, x => x.MapFrom(src => src.SegundoApellido))
                .ForMember(x => x.NifCif, x => x.MapFrom(src => src.NifCif))
                .ForMember(x => x.FechaNacimiento, x => x.MapFrom(src => src.FechaNacimiento))
                .ForMember(x => x.CodigoPais, x => x.MapFrom(src => src.Nacionalidad != null ? src.Nacionalidad.Codigo : 724))
                .ForMember( x => x.NAF, x => x.MapFrom( src => src.NAF ) )
                .ForMember(x => x.Empresa, x => x.MapFrom(src => src.Empresa))
                .ForMember(x => x.Fichas, x => x.MapFrom(src => src.Fichas));
        }
        private void CreateFichaTypeMap()
        {
            // NoResidente and FormasPago reach two levels deep into DatosIrpf and DatosParametros.
            // AutoMapper's expression-based MapFrom yields the destination default instead of
            // throwing when an intermediate object is null. DatosIdentificacion and DatosContrato
            // go through their own maps in this class.
            CreateMap<Evolution.Laboral.Domain.Entities.Trabajadores.Ficha, FichaType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Numero, x => x.MapFrom(src => src.Numero))
                .ForMember(x => x.NoResidente, x => x.MapFrom(src => src.DatosIrpf.TrabajadorNoResidente))
                .ForMember(x => x.DatosIdentificacion, x => x.MapFrom(src => src.DatosIdentificacion))
                .ForMember(x => x.DatosContrato, x => x.MapFrom(src => src.DatosContrato))
                .ForMember(x => x.FormasPago, x => x.MapFrom(src => src.DatosParametros.FormasPago))
                ;
        }
        private void CreateDatosIdentificacionTypeMap()
        {
            // TipoSexo reads the nullable Sexo and defaults to Mujer when it has no value, so the
            // contract always holds a concrete sex. Domicilio and CodigoCNO are converted by the
            // Domicilio and CodigoCNO maps further down.
            CreateMap<Evolution.Laboral.Domain.Entities.Trabajadores.DatosIdentificacion, DatosIdentificacionType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Domicilio, x => x.MapFrom(src => src.Domicilio))
                .ForMember(x => x.TipoSexo, x => x.MapFrom(src => src.Sexo != null ? src.Sexo.Value : Evolution.Domain.Entities.Maestros.TipoSexo.Mujer))
                .ForMember(x => x.CentroTrabajo, x => x.MapFrom(src => src.CentroTrabajo))
                .ForMember(x => x.ConvenioColectivo, x => x.MapFrom(src => src.ConvenioColectivo))
                .ForMember(x => x.CategoriaConvenio, x => x.MapFrom(src => src.CategoriaConvenio))
                .ForMember(x => x.CodigoCNO, x => x.MapFrom(src => src.CodigoCNO));
        }
        private void CreateDomicilioTypeMap()
        {
            // Copies the address field by field. TipoVia, Provincia and Poblacion become nested
            // lookup types through their own maps, and Poblacion brings its own Provincia as well,
            // so a single address can carry the province twice.
            CreateMap<Evolution.Domain.Entities.Empresas.Domicilio, DomicilioType>()
                .ForMember(x => x.TipoVia, x => x.MapFrom(src => src.TipoVia))
                .ForMember(x => x.NombreVia, x => x.MapFrom(src => src.NombreVia))
                .ForMember(x => x.Numero, x => x.MapFrom(src => src.Numero))
                .ForMember(x => x.Escalera, x => x.MapFrom(src => src.Escalera))
                .ForMember(x => x.Piso, x => x.MapFrom(src => src.Piso))
                .ForMember(x => x.Puerta, x => x.MapFrom(src => src.Puerta))
                .ForMember(x => x.Provincia, x => x.MapFrom(src => src.Provincia))
                .ForMember(x => x.Poblacion, x => x.MapFrom(src => src.Poblacion))
                .ForMember(x => x.CodigoPostal, x => x.MapFrom(src => src.CodigoPostal));
        }
        private void CreateDatosContratoTypeMap()
        {
            // The seven weekday presence hours are copied one to one. A missing FechaAlta becomes
            // DateTime.Now at the moment of mapping, so mapping the same record twice without a
            // start date gives different values. FechaBaja stays as it is. A null NivelFormativo
            // inside DatosContratoAfiliacion becomes SinEstuidos.
            CreateMap<Evolution.Laboral.Domain.Entities.Trabajadores.DatosContrato, DatosContratoType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.HorasDePresenciaLunes, x => x.MapFrom(src => src.HorasDePresenciaLunes))
                .ForMember(x => x.HorasDePresenciaMartes, x => x.MapFrom(src => src.HorasDePresenciaMartes))
                .ForMember(x => x.HorasDePresenciaMiercoles, x => x.MapFrom(src => src.HorasDePresenciaMiercoles))
                .ForMember(x => x.HorasDePresenciaJueves, x => x.MapFrom(src => src.HorasDePresenciaJueves))
                .ForMember(x => x.HorasDePresenciaViernes, x => x.MapFrom(src => src.HorasDePresenciaViernes))
                .ForMember(x => x.HorasDePresenciaSabado, x => x.MapFrom(src => src.HorasDePresenciaSabado))
                .ForMember(x => x.HorasDePresenciaDomingo, x => x.MapFrom(src => src.HorasDePresenciaDomingo))
                .ForMember(x => x.FechaAlta, x => x.MapFrom(src => src.FechaAlta != null ? src.FechaAlta.Value : System.DateTime.Now ))
                .ForMember(x => x.FechaBaja, x => x.MapFrom(src => src.FechaBaja))
                .ForMember(x => x.NivelFormativo, x => x.MapFrom(src => src.DatosContratoAfiliacion.NivelFormativo != null ? src.DatosContratoAfiliacion.NivelFormativo.Value : Evolution.Laboral.Domain.Entities.Trabajadores.TipoNivelFormativo.SinEstuidos));
        }
        private void CreateContratoTypeMap()
        {
            // Maps the contract master entity to its id, code and description only.
            CreateMap<Evolution.Laboral.Domain.Entities.Maestros.Contrato, ContratoType >()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Descripcion, x => x.MapFrom(src => src.Descripcion));
        }
        /// <summary>
        /// Only a FormaDePago of Metalico maps to Metalico. Null and every other value map to Banco,
        /// so a missing payment method is reported as a bank payment.
        /// </summary>
        private void CreateFormasPagoTypeMap()
        {
            // CuentasTrabajador is built from the DatosCCCPago collection, one
            // CuentaBancoTrabajadorType per entry, through the map below. For example, FormaDePago
            // = Metalico gives Metalico, and a null FormaDePago gives Banco.
            CreateMap<Evolution.Laboral.Domain.Entities.Trabajadores.Parametros.DatosFormasPago, FormasPagoType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.CuentaPagoCentro, x => x.MapFrom(src => src.CuentaPagoCentro))
                .ForMember(x => x.CuentasTrabajador, x => x.MapFrom(src => src.DatosCCCPago))
                .ForMember(x => x.FormaPago, x => x.MapFrom(src => src.FormaDePago != null && src.FormaDePago.Value == Evolution.Laboral.Domain.Entities.Trabajadores.Parametros.TipoFormaPago.Metalico ? FormaPagoEnumType.Metalico : FormaPagoEnumType.Banco));
        }
        private void CreateDatosCCCPagoTypeMap()
        {
            // Only the account code is configured explicitly, and it is filled with the IBAN. Any
            // other destination member is left to AutoMapper's same-name convention.
            CreateMap<Evolution.Laboral.Domain.Entities.Trabajadores.Parametros.DatosCCCPago, CuentaBancoTrabajadorType>()
                .ForMember( x => x.CodigoCuenta, x => x.MapFrom(src => src.CodigoIban));
        }
        private void CreateTipoViaTypeMap()
        {
            // Maps the street-type lookup used by DomicilioType.TipoVia.
            CreateMap<Evolution.Domain.Entities.Maestros.TipoVia, TipoViaType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Descripcion, x => x.MapFrom(src => src.Descripcion));
        }
        private void CreateProvinciaTypeMap()
        {
            // Maps the province lookup. It is used both directly by the address and nested inside
            // PoblacionType.
            CreateMap<Evolution.Domain.Entities.Maestros.Provincia, ProvinciaType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Nombre, x => x.MapFrom(src => src.Nombre));
        }
        private void CreatePoblacionTypeMap()
        {
            // Maps the town lookup. Its Provincia goes through the province map above, so each
            // town carries its province.
            CreateMap<Evolution.Domain.Entities.Maestros.Poblacion, PoblacionType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Nombre, x => x.MapFrom(src => src.Nombre))
                .ForMember(x => x.Provincia, x => x.MapFrom(src => src.Provincia));
        }
        private void CreateCodigoCNOTypeMap()
        {
            // Flattens the parent CNO group into two plain members. When GrupoCNO is null, both
            // CodigoGrupo and DescripcionGrupo become null instead of failing.
            CreateMap<Evolution.Laboral.Domain.Entities.Maestros.CodigoCNO, CodigoCNOType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Descripcion, x => x.MapFrom(src => src.Descripcion))
                .ForMember(x => x.CodigoGrupo, x => x.MapFrom(src => src.GrupoCNO != null ? src.GrupoCNO.Codigo : null))
                .ForMember(x => x.DescripcionGrupo, x => x.MapFrom(src => src.GrupoCNO != null ? src.GrupoCNO.Descripcion  : null));
        }
        private void CreateTarifaTypeMap()
        {
            // The tariff contract's Codigo is taken from the cotización group of a
            // LimiteGrupoTarifa entry, so TarifaType has no id of its own here.
            CreateMap< Evolution.Laboral.Domain.Entities.Maestros.LimiteGrupoTarifa, TarifaType>()
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.GrupoCotizacion))
                .ForMember(x => x.Descripcion, x => x.MapFrom(src => src.Descripcion));
        }
        private void CreatePaisTypeMap()
        {
            // Maps the country master to code and name. TrabajadorType itself takes only the
            // nationality's code, through the worker map above.
            CreateMap< Evolution.Domain.Entities.Maestros.Pais, PaisType>()
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Nombre, x => x.MapFrom(src => src.Nombre));
        }
    }
}

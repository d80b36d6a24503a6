/*
 * Configures AutoMapper maps that turn company domain entities into service data contracts. A
 * company maps to a contract whose centre list puts the main centre first, followed by the other
 * centres. Each centre, agreement, category and bank account maps to its own contract type.
 * Configure registers all five maps, and AutoMapper then uses the centre, agreement, category and
 * bank account maps to convert the nested collections reached from a company. GetCentros builds
 * the same centre list through the static Mapper, so the maps must be configured before it is
 * called.
 */
using System.Collections.Generic;
using System.Linq;

using AutoMapper;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas.Convenios;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas;
using Ralrolio.Evolution.Services.DataContract;
using Ralrolio.Core.Infraestructure.Adapter.AutoMapper;
using Ralrolio.Evolution.Laboral.Domain.Entities.Maestros;
using Ralrolio.Evolution.Domain.Entities.Bancos;

namespace Ralrolio.Evolution.Services.Infraestructure.Adapter.Profile
{
    public class EmpresaTypeProfile : EntityProfile
    {
        protected override void Configure()
        {
            CreateEmpresaTypeMap();
            CreateCentroTypeMap();
            CreateConvenioTypeMap();
            CreateCategoriaTypeMap();
            CreateCuentaBancoTypeMap();
        }

        /// <summary>
        /// Id comes from the company record itself, while the code and name come from its linked
        /// Empresa. For a main centre M and centres A, B, the Centros list becomes M, A, B, each
        /// converted by the centre map.
        /// </summary>
        private void CreateEmpresaTypeMap()
        {
            CreateMap<EmpresaLaboral, EmpresaType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Empresa.Codigo))
                .ForMember(x => x.Nombre, x => x.MapFrom(src => src.Empresa.NombreEmpresa))
                .ForMember(x => x.Centros, x => x.MapFrom(src => new List<Centro> { src.MainCentro}.Concat(src.Centros)));
        }

        /// <summary>
        /// Builds the same main-first centre list as the company map, then maps it in one call
        /// through the static Mapper.
        /// </summary>
        static List<CentroType> GetCentros(EmpresaLaboral src)
        {
            return Mapper.Map<IEnumerable<Centro>, List<CentroType>>(new List<Centro> { src.MainCentro }.Concat(src.Centros));
        }


        private void CreateCentroTypeMap()
        {
            // Regimen reads the nullable regime from the social security configuration and falls
            // back to RegimenEnum.Ninguno when it has no value.
            CreateMap<Centro, CentroType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Nombre, x => x.MapFrom(src => src.Nombre))
                .ForMember(x => x.Convenios, x => x.MapFrom(src => src.Convenios))
                .ForMember(x => x.CuentasBancos, x => x.MapFrom(src => src.CuentasBanco))
                .ForMember(x => x.Regimen, x => x.MapFrom(src => 
                src.ConfiguracionSeguridadSocial.RegimenLaboral != null? 
                src.ConfiguracionSeguridadSocial.RegimenLaboral.Value: RegimenEnum.Ninguno))
                ;
        }

        private void CreateConvenioTypeMap()
        {
            CreateMap<ConvenioEmpresa, ConvenioType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Descripcion, x => x.MapFrom(src => src.Descripcion))
                .ForMember(x => x.Categorias, x => x.MapFrom(src => src.Categorias));
        }

        private void CreateCategoriaTypeMap()
        {
            CreateMap<Categoria, CategoriaType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.Codigo, x => x.MapFrom(src => src.Codigo))
                .ForMember(x => x.Anyo, x => x.MapFrom(src => src.Anyo))
                .ForMember(x => x.Descripcion, x => x.MapFrom(src => src.Descripcion));
        }

        private void CreateCuentaBancoTypeMap()
        {
            // The account's IBAN is what the contract exposes as its account code.
            CreateMap<CuentaBanco, CuentaBancoType>()
                .ForMember(x => x.Id, x => x.MapFrom(src => src.Id))
                .ForMember(x => x.CodigoCuenta, x => x.MapFrom(src => src.IBAN));
        }
    }
}

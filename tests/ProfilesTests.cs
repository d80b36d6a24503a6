/*
 * Unit tests for the three mapping profiles registered together, run through one shared
 * configuration and mapper. Builders create a domain graph whose fields hold mostly distinct
 * values. Each test maps it and joins the results into one space-separated string, so a single
 * Assert.Equal checks many fields and their order at once. Separate tests cover the configuration
 * check, the company, certificate and master maps, and the fallbacks for missing values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Ralrolio.Evolution.Domain.Entities.Authentication;
using Ralrolio.Evolution.Domain.Entities.Bancos;
using Ralrolio.Evolution.Domain.Entities.Empresas;
using Ralrolio.Evolution.Domain.Entities.Maestros;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas.Convenios;
using Ralrolio.Evolution.Laboral.Domain.Entities.Maestros;
using Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores;
using Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores.Parametros;
using Ralrolio.Evolution.Services.DataContract;
using Ralrolio.Evolution.Services.Infraestructure.Adapter.Profile;
using Xunit;

namespace Ralrolio.Evolution.Services.Tests
{
    public class ProfilesTests
    {
        /// <summary>
        /// Built once for the class and shared by every test; the profiles are added in the same
        /// order as in the example program.
        /// </summary>
        static readonly MapperConfiguration Configuration = new MapperConfiguration(cfg =>
        {
            cfg.AddProfile<EmpresaTypeProfile>();
            cfg.AddProfile<ProcesosTypeProfile>();
            cfg.AddProfile<TrabajadorTypeProfile>();
        });

        /// <summary>
        /// An instance mapper from this configuration, separate from the static Mapper the example
        /// program initializes.
        /// </summary>
        static readonly IMapper Mapper = Configuration.CreateMapper();

        /// <summary>
        /// Joins with single spaces, so Join(7, "T7", true) yields "7 T7 True", the form the
        /// expected strings use.
        /// </summary>
        static string Join(params object[] values) => string.Join(" ", values);

        /// <summary>
        /// Returns a new agreement on every call, so ConvenioColectivo and CategoriaConvenio below
        /// come from separate instances.
        /// </summary>
        static ConvenioEmpresa NewConvenio() => new ConvenioEmpresa
        {
            Id = 5, Codigo = "CV", Descripcion = "Oficinas",
            Categorias = new List<Categoria> { new Categoria { Id = 6, Codigo = "CAT", Anyo = 2026, Descripcion = "Oficial" } }
        };

        /// <summary>
        /// Derives every field from id. NewCentro(20) gives Codigo C20, Nombre Centro20 and one
        /// account 20 with IBAN ES20, the values asserted for the second centre.
        /// </summary>
        static Centro NewCentro(int id) => new Centro
        {
            Id = id, Codigo = "C" + id, Nombre = "Centro" + id, Convenios = new List<ConvenioEmpresa> { NewConvenio() },
            CuentasBanco = new List<CuentaBanco> { new CuentaBanco { Id = id, IBAN = "ES" + id } },
            ConfiguracionSeguridadSocial = new ConfiguracionSeguridadSocial { RegimenLaboral = RegimenEnum.General }
        };

        /// <summary>
        /// Keeps centre 10 as MainCentro and only centre 20 in Centros, so a mapped list of both
        /// shows the main centre being added first.
        /// </summary>
        static EmpresaLaboral NewEmpresa() => new EmpresaLaboral
        {
            Id = 1, Empresa = new Empresa { Codigo = "E1", NombreEmpresa = "Norte" },
            MainCentro = NewCentro(10), Centros = new List<Centro> { NewCentro(20) }
        };

        /// <summary>
        /// Fills the mapped fields with values that mostly differ from each other, so a field read
        /// from the wrong source usually changes the joined string.
        /// </summary>
        static Trabajador NewTrabajador()
        {
            var empresa = NewEmpresa();
            // Shared by the address and its town, which is why Madrid appears twice in the
            // expected address.
            var provincia = new Provincia { Id = 28, Codigo = "28", Nombre = "Madrid" };
            var identificacion = new DatosIdentificacion
            {
                Id = 9, Sexo = TipoSexo.Hombre, CentroTrabajo = empresa.MainCentro, ConvenioColectivo = NewConvenio(),
                CategoriaConvenio = NewConvenio().Categorias[0],
                CodigoCNO = new CodigoCNO { Id = 3, Codigo = "2611", Descripcion = "Abogados", GrupoCNO = new GrupoCNO { Codigo = "26", Descripcion = "Juristas" } },
                Domicilio = new Domicilio
                {
                    TipoVia = new TipoVia { Id = 1, Codigo = "CL", Descripcion = "Calle" }, NombreVia = "Mayor", Numero = "3", Escalera = "A",
                    Piso = "2", Puerta = "B", Provincia = provincia, CodigoPostal = "28013",
                    Poblacion = new Poblacion { Id = 79, Codigo = "079", Nombre = "Getafe", Provincia = provincia }
                }
            };
            // Hours 1 to 7 run Monday to Sunday, so swapped days would break the expected "1 2 3 4
            // 5 6 7".
            var contrato = new DatosContrato
            {
                Id = 11, HorasDePresenciaLunes = 1, HorasDePresenciaMartes = 2, HorasDePresenciaMiercoles = 3, HorasDePresenciaJueves = 4,
                HorasDePresenciaViernes = 5, HorasDePresenciaSabado = 6, HorasDePresenciaDomingo = 7,
                FechaAlta = new DateTime(2020, 1, 1), FechaBaja = new DateTime(2026, 6, 30),
                DatosContratoAfiliacion = new DatosContratoAfiliacion { NivelFormativo = TipoNivelFormativo.Superiores }
            };
            // CuentaPagoCentro reuses the main centre's account, hence ES10 in the expected
            // payment string.
            var formasPago = new DatosFormasPago
            {
                Id = 12, CuentaPagoCentro = empresa.MainCentro.CuentasBanco[0], FormaDePago = TipoFormaPago.Metalico,
                DatosCCCPago = new List<DatosCCCPago> { new DatosCCCPago { Id = 13, CodigoIban = "ES76" } }
            };
            return new Trabajador
            {
                Id = 7, CodigoTrabajador = "T7", Nombre = "Ana", Apellido = "Ruiz", SegundoApellido = "Gil", NifCif = "X1",
                FechaNacimiento = new DateTime(1990, 5, 4), Nacionalidad = new Pais { Codigo = 250 }, NAF = "N1", Empresa = empresa,
                Fichas = new List<Ficha> { new Ficha
                {
                    Id = 8, Numero = 1, DatosIrpf = new DatosIrpf { TrabajadorNoResidente = true }, DatosIdentificacion = identificacion,
                    DatosContrato = contrato, DatosParametros = new DatosParametros { FormasPago = formasPago }
                } }
            };
        }

        /// <summary>
        /// AssertConfigurationIsValid fails if any destination member of the registered maps has no
        /// source or rule.
        /// </summary>
        [Fact]
        public void ConfigurationOfTheThreeProfilesIsValid() => Configuration.AssertConfigurationIsValid();

        [Fact]
        public void MapsWorkerWithCompanyAndFicha()
        {
            var t = Mapper.Map<TrabajadorType>(NewTrabajador());

            // FechaNacimiento contributes only its year, 1990, and the company name comes from
            // NombreEmpresa.
            Assert.Equal("7 T7 Ana Ruiz Gil X1 1990 250 N1 Norte",
                Join(t.Id, t.Codigo, t.Nombre, t.Apellido, t.SegundoApellido, t.NifCif, t.FechaNacimiento?.Year, t.CodigoPais, t.NAF, t.Empresa.Nombre));
            var ficha = Assert.Single(t.Fichas);
            var i = ficha.DatosIdentificacion;
            // NoResidente True comes from DatosIrpf, and C10 confirms that CentroTrabajo maps the
            // main centre.
            Assert.Equal("8 1 True 9 Hombre C10 CAT 2026 2611 Abogados 26 Juristas", Join(ficha.Id, ficha.Numero, ficha.NoResidente, i.Id, i.TipoSexo,
                i.CentroTrabajo.Codigo, i.ConvenioColectivo.Categorias[0].Codigo, i.CategoriaConvenio.Anyo, i.CodigoCNO.Codigo,
                i.CodigoCNO.Descripcion, i.CodigoCNO.CodigoGrupo, i.CodigoCNO.DescripcionGrupo));
            var d = i.Domicilio;
            Assert.Equal("Calle Mayor 3 A 2 B 28013 Madrid Getafe Madrid", Join(d.TipoVia.Descripcion, d.NombreVia, d.Numero, d.Escalera,
                d.Piso, d.Puerta, d.CodigoPostal, d.Provincia.Nombre, d.Poblacion.Nombre, d.Poblacion.Provincia.Nombre));
            var c = ficha.DatosContrato;
            // Superiores checks that NivelFormativo was lifted out of DatosContratoAfiliacion.
            Assert.Equal("11 1 2 3 4 5 6 7 2020 2026 Superiores", Join(c.Id, c.HorasDePresenciaLunes, c.HorasDePresenciaMartes,
                c.HorasDePresenciaMiercoles, c.HorasDePresenciaJueves, c.HorasDePresenciaViernes, c.HorasDePresenciaSabado,
                c.HorasDePresenciaDomingo, c.FechaAlta.Year, c.FechaBaja?.Year, c.NivelFormativo));
            var f = ficha.FormasPago;
            // ES10 is the main centre's account; 13 and ES76 are the worker's DatosCCCPago entry.
            Assert.Equal("12 ES10 13 ES76 Metalico", Join(f.Id, f.CuentaPagoCentro.CodigoCuenta, f.CuentasTrabajador[0].Id, f.CuentasTrabajador[0].CodigoCuenta, f.FormaPago));
        }

        [Fact]
        public void MapsCompanyWithMainCentreFirst()
        {
            var e = Mapper.Map<EmpresaType>(NewEmpresa());

            Assert.Equal("1 E1 Norte", Join(e.Id, e.Codigo, e.Nombre));
            // The source Centros holds only centre 20, yet two centres are expected, with 10
            // first.
            Assert.Equal(new[] { "10 C10 Centro10 General ES10", "20 C20 Centro20 General ES20" },
                e.Centros.Select(c => Join(c.Id, c.Codigo, c.Nombre, c.Regimen, c.CuentasBancos.Single().CodigoCuenta)));
            // Index 1 is centre 20, confirming that the agreements and categories of a listed
            // centre are mapped.
            var convenio = e.Centros[1].Convenios.Single();
            var categoria = convenio.Categorias.Single();
            Assert.Equal("5 CV Oficinas 6 CAT 2026 Oficial", Join(convenio.Id, convenio.Codigo, convenio.Descripcion,
                categoria.Id, categoria.Codigo, categoria.Anyo, categoria.Descripcion));
        }

        [Fact]
        public void MapsCertificate()
        {
            // The date is formatted explicitly so the expected string does not depend on the
            // culture's date format.
            var c = Mapper.Map<CertificadoDigitalType>(new Certificado { Id = 4, Nombre = "Sello", FechaCaducidad = new DateTime(2027, 3, 1) });

            Assert.Equal("4 Sello 2027-03-01", Join(c.Id, c.Nombre, c.FechaCaducidad.ToString("yyyy-MM-dd")));
        }

        [Fact]
        public void MapsEachMasterRecord()
        {
            // Each master record is mapped alone. The tarifa shows GrupoCotizacion 5 becoming
            // Codigo, and the town's province carries only Codigo 08.
            var contrato = Mapper.Map<ContratoType>(new Contrato { Id = 1, Codigo = "100", Descripcion = "Indefinido" });
            var via = Mapper.Map<TipoViaType>(new TipoVia { Id = 2, Codigo = "AV", Descripcion = "Avenida" });
            var provincia = Mapper.Map<ProvinciaType>(new Provincia { Id = 8, Codigo = "08", Nombre = "Barcelona" });
            var poblacion = Mapper.Map<PoblacionType>(new Poblacion { Id = 19, Codigo = "019", Nombre = "Badalona", Provincia = new Provincia { Codigo = "08" } });
            var cno = Mapper.Map<CodigoCNOType>(new CodigoCNO { Id = 3, Codigo = "2611", Descripcion = "Abogados", GrupoCNO = new GrupoCNO { Codigo = "26", Descripcion = "Juristas" } });
            var tarifa = Mapper.Map<TarifaType>(new LimiteGrupoTarifa { GrupoCotizacion = 5, Descripcion = "Oficiales" });
            var pais = Mapper.Map<PaisType>(new Pais { Codigo = 724, Nombre = "España" });

            Assert.Equal("1 100 Indefinido | 2 AV Avenida | 8 08 Barcelona | 19 019 Badalona 08 | 3 2611 Abogados 26 Juristas | 5 Oficiales | 724 España",
                Join(contrato.Id, contrato.Codigo, contrato.Descripcion, "|", via.Id, via.Codigo, via.Descripcion, "|", provincia.Id, provincia.Codigo,
                    provincia.Nombre, "|", poblacion.Id, poblacion.Codigo, poblacion.Nombre, poblacion.Provincia.Codigo, "|", cno.Id, cno.Codigo,
                    cno.Descripcion, cno.CodigoGrupo, cno.DescripcionGrupo, "|", tarifa.Codigo, tarifa.Descripcion, "|", pais.Codigo, pais.Nombre));
        }

        [Fact]
        public void MissingValuesTakeTheProfilesFallbacks()
        {
            var source = NewTrabajador();
            // Each nulled value is one that a non-nullable or flattened destination field must
            // cover with a fallback.
            source.Nacionalidad = null;
            var ficha = source.Fichas[0];
            ficha.DatosIdentificacion.Sexo = null;
            // CentroTrabajo is the same object as the company's MainCentro, so this also clears
            // the regime of the company's main centre.
            ficha.DatosIdentificacion.CentroTrabajo.ConfiguracionSeguridadSocial.RegimenLaboral = null;
            ficha.DatosIdentificacion.CodigoCNO.GrupoCNO = null;
            ficha.DatosContrato.FechaAlta = null;
            ficha.DatosContrato.DatosContratoAfiliacion.NivelFormativo = null;
            // Taken before mapping so the FechaAlta fallback can be bounded by the times on both
            // sides of the Map call.
            var before = DateTime.Now;

            var t = Mapper.Map<TrabajadorType>(source);

            var i = t.Fichas[0].DatosIdentificacion;
            var c = t.Fichas[0].DatosContrato;
            // Expected fallbacks: country 724, sex Mujer, regime Ninguno, both group fields null
            // and level SinEstuidos.
            Assert.Equal("724 Mujer Ninguno True True SinEstuidos", Join(t.CodigoPais, i.TipoSexo, i.CentroTrabajo.Regimen,
                i.CodigoCNO.CodigoGrupo == null, i.CodigoCNO.DescripcionGrupo == null, c.NivelFormativo));
            Assert.InRange(c.FechaAlta, before, DateTime.Now);
        }

        /// <summary>
        /// Each case maps a DatosFormasPago holding only FormaDePago and compares the mapped
        /// FormaPago.
        /// </summary>
        [Theory]
        [InlineData(null, FormaPagoEnumType.Banco)]
        [InlineData(TipoFormaPago.Metalico, FormaPagoEnumType.Metalico)]
        [InlineData(TipoFormaPago.Transferencia, FormaPagoEnumType.Banco)]
        public void OnlyCashPaymentMapsToMetalico(TipoFormaPago? formaDePago, FormaPagoEnumType expected)
        {
            Assert.Equal(expected, Mapper.Map<FormasPagoType>(new DatosFormasPago { FormaDePago = formaDePago }).FormaPago);
        }
    }
}

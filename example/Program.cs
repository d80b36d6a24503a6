/*
 * Sets up AutoMapper's static configuration once, then sends hand-built domain objects through it
 * and reads the data-contract results back. NewCentro supplies the centres. The company and the
 * worker's record share the same main centre. Every printed value is read from the mapped objects,
 * not from the sources.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using Ralrolio.Evolution.Domain.Entities.Authentication;
using Ralrolio.Evolution.Domain.Entities.Bancos;
using Ralrolio.Evolution.Domain.Entities.Empresas;
using Ralrolio.Evolution.Domain.Entities.Maestros;
using Ralrolio.Evolution.Laboral.Domain.Entities.Empresas;
using Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores;
using Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores.Parametros;
using Ralrolio.Evolution.Services.DataContract;
using Ralrolio.Evolution.Services.Infraestructure.Adapter.Profile;

namespace Example
{
    /// <summary>
    /// Registers the three profiles as their callers do, maps one worker and one certificate and prints them.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Each centre gets exactly one bank account, so the loop below can index account 0. The
        /// account's Id equals the centre id, its IBAN is a fixed prefix plus that id, and the
        /// centre's regime is General.
        /// </summary>
        static Centro NewCentro(int id, string nombre) => new Centro
        {
            Id = id, Codigo = "C" + id, Nombre = nombre, CuentasBanco = new List<CuentaBanco> { new CuentaBanco { Id = id, IBAN = "ES91210000" + id } },
            ConfiguracionSeguridadSocial = new ConfiguracionSeguridadSocial { RegimenLaboral = RegimenEnum.General }
        };

        static void Main()
        {
            // Must run before any Mapper.Map call, because the static Mapper holds no maps until
            // this completes.
            Mapper.Initialize(cfg =>
            {
                cfg.AddProfile<EmpresaTypeProfile>();
                cfg.AddProfile<ProcesosTypeProfile>();
                cfg.AddProfile<TrabajadorTypeProfile>();
            });
            // MainCentro is kept out of Centros. The tests expect mapping to put it first, so the
            // centre loop prints C10 before C20.
            var empresa = new EmpresaLaboral
            {
                Id = 1, Empresa = new Empresa { Codigo = "E1", NombreEmpresa = "Talleres Norte" },
                MainCentro = NewCentro(10, "Sede Madrid"), Centros = new List<Centro> { NewCentro(20, "Almacén Getafe") }
            };
            // DatosContratoAfiliacion is present but empty, so NivelFormativo takes the fallback
            // the tests expect, SinEstuidos. The empty DatosIrpf leaves NoResidente false.
            var ficha = new Ficha
            {
                Id = 8, Numero = 1, DatosIrpf = new DatosIrpf(),
                DatosIdentificacion = new DatosIdentificacion { Id = 9, Sexo = TipoSexo.Hombre, CentroTrabajo = empresa.MainCentro },
                DatosContrato = new DatosContrato { Id = 11, HorasDePresenciaLunes = 8, FechaAlta = new DateTime(2020, 1, 1), DatosContratoAfiliacion = new DatosContratoAfiliacion() },
                DatosParametros = new DatosParametros { FormasPago = new DatosFormasPago { Id = 12, FormaDePago = TipoFormaPago.Metalico } }
            };
            // The source Pais code 250 becomes the flat CodigoPais, and CodigoTrabajador becomes
            // Codigo.
            var trabajador = Mapper.Map<TrabajadorType>(new Trabajador
            {
                Id = 7, CodigoTrabajador = "T7", Nombre = "Ana", Apellido = "Ruiz", NifCif = "12345678Z",
                Nacionalidad = new Pais { Codigo = 250 }, Empresa = empresa, Fichas = new List<Ficha> { ficha }
            });

            Console.WriteLine($"Trabajador {trabajador.Codigo}: {trabajador.Nombre} {trabajador.Apellido}, NIF {trabajador.NifCif}, país {trabajador.CodigoPais}");
            Console.WriteLine($"Empresa {trabajador.Empresa.Codigo}: {trabajador.Empresa.Nombre}");
            foreach (var centro in trabajador.Empresa.Centros)
                Console.WriteLine($"  Centro {centro.Codigo}: {centro.Nombre}, régimen {centro.Regimen}, cuenta {centro.CuentasBancos[0].CodigoCuenta}");
            foreach (var f in trabajador.Fichas)
                Console.WriteLine($"Ficha {f.Numero}: sexo {f.DatosIdentificacion.TipoSexo}, centro {f.DatosIdentificacion.CentroTrabajo.Codigo}, " +
                    $"alta {f.DatosContrato.FechaAlta:yyyy-MM-dd}, lunes {f.DatosContrato.HorasDePresenciaLunes} h, nivel {f.DatosContrato.NivelFormativo}, pago {f.FormasPago.FormaPago}");

            var certificado = Mapper.Map<CertificadoDigitalType>(new Certificado { Id = 4, Nombre = "Sello de empresa", FechaCaducidad = new DateTime(2027, 3, 1) });
            Console.WriteLine($"Certificado {certificado.Id}: {certificado.Nombre}, caduca {certificado.FechaCaducidad:yyyy-MM-dd}");
        }
    }
}

/*
 * Payment settings held in a worker's record.
 */
using System.Collections.Generic;
using Ralrolio.Evolution.Domain.Entities.Bancos;

namespace Ralrolio.Evolution.Laboral.Domain.Entities.Trabajadores.Parametros
{
    /// <summary>
    /// Only Metalico keeps its name when mapped; Transferencia and a null value both become Banco.
    /// </summary>
    public enum TipoFormaPago { Metalico, Transferencia }

    public class DatosParametros
    {
        public DatosFormasPago FormasPago { get; set; }
    }

    public class DatosFormasPago
    {
        public int Id { get; set; }
        public CuentaBanco CuentaPagoCentro { get; set; }
        /// <summary>
        /// Each entry becomes a CuentaBancoTrabajadorType, with CodigoIban going to CodigoCuenta.
        /// </summary>
        public List<DatosCCCPago> DatosCCCPago { get; set; }
        public TipoFormaPago? FormaDePago { get; set; }
    }

    public class DatosCCCPago
    {
        public int Id { get; set; }
        public string CodigoIban { get; set; }
    }
}

/*
 * Bank account entity; when mapped, IBAN becomes CodigoCuenta.
 */
namespace Ralrolio.Evolution.Domain.Entities.Bancos
{
    public class CuentaBanco
    {
        public int Id { get; set; }
        public string IBAN { get; set; }
    }
}

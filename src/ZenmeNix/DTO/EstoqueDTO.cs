/*
 * A product's available and reserved stock, named to match EstoqueDAO's column aliases.
 */
namespace ZenmeNix.DTO
{
    public class EstoqueDTO
    {
        public int CodProd { get; set; }
        public double SaldoDisponivel { get; set; }
        public double SaldoReservado { get; set; }
    }
}

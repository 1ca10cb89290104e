/*
 * Product and quantity of one order line; the quantity is a double.
 */
namespace ZenmeNix.DTO
{
    public class PedidoVendaItemDTO
    {
        public int CodProd { get; set; }
        public double Qtditem { get; set; }
    }
}

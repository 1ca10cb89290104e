/*
 * One product's price in a price table, filled by column name.
 */
namespace ZenmeNix.DTO
{
    public class TabelaPrecoDTO
    {
        public int CodTabPreco { get; set; }
        public int CodProd { get; set; }
        public double Preco { get; set; }
    }
}

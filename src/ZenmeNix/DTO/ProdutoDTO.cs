/*
 * Product code, description and category, filled by column name from Produto.
 */
namespace ZenmeNix.DTO
{
    public class ProdutoDTO
    {
        public int CodProd { get; set; }
        public string DescrProd { get; set; }
        public int CodCatProd { get; set; }
    }
}

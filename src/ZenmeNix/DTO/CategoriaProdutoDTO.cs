/*
 * Product category code and description, filled by column name from CategoriaProduto.
 */
namespace ZenmeNix.DTO
{
    public class CategoriaProdutoDTO
    {
        public int CodCatProd { get; set; }
        public string DescrCatProd { get; set; }
    }
}

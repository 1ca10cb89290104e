/*
 * Passed to every data call; it carries the company code and receives the last database error
 * message in Erro.
 */
namespace ZenmeNix.DTO
{
    public class ConfiguracaoDTO
    {
        public int CodEmpr { get; set; }
        public string Erro { get; set; }
        public PedidoVendaItemDTO PedidoVendaItem { get; set; }
        public ProdutoDTO Produto { get; set; }
    }
}

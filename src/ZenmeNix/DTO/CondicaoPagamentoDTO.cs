/*
 * Payment term code and description, filled by column name from CondicaoPagamento.
 */
namespace ZenmeNix.DTO
{
    public class CondicaoPagamentoDTO
    {
        public int CodCondPgto { get; set; }
        public string DescrCondPgto { get; set; }
    }
}

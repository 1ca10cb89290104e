/*
 * Lists payment terms, with one column equality per parameter given, or all rows for an empty
 * list.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class CondicaoPagamentoDAO
    {
        public List<CondicaoPagamentoDTO> RetornarCondicoesPagamento(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Filtrar<CondicaoPagamentoDTO>("SELECT * FROM CondicaoPagamento", listParams, confDTO);
        }
    }
}

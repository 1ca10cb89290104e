/*
 * Returns the CondicaoPagamentoDTO list by handing the caller's parameters and configuration to a
 * new CondicaoPagamentoDAO, adding no filtering of its own.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class CondicaoPagamentoBLL
    {
        private ZenmeNix.DAO.CondicaoPagamentoDAO condPgtoDAO;

        public List<ZenmeNix.DTO.CondicaoPagamentoDTO> RetornarCondicoesPagamento(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            condPgtoDAO = new ZenmeNix.DAO.CondicaoPagamentoDAO();
            return condPgtoDAO.RetornarCondicoesPagamento(listParams, confDTO);
        }
    }
}

/*
 * Reads and updates stock rows through a new EstoqueDAO per call. PedidoVendaItemBLL uses the read
 * after inserting an order item. The update returns nothing, so its outcome cannot come from a
 * return value.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class EstoqueBLL
    {
        private ZenmeNix.DAO.EstoqueDAO estoqueDAO;

        public List<ZenmeNix.DTO.EstoqueDTO> RetornarDadosEstoqueProduto(List<ZenmeNix.DataBase.DTO.ParamDTO> listParametros, ZenmeNix.DTO.ConfiguracaoDTO configuracaoDTO)
        {
            estoqueDAO = new ZenmeNix.DAO.EstoqueDAO();
            return estoqueDAO.RetornarDadosEstoqueProduto(listParametros, configuracaoDTO);
        }

        public void AtualizarDadosEstoque(List<ZenmeNix.DataBase.DTO.ParamDTO> listParametros, ZenmeNix.DTO.ConfiguracaoDTO configuracaoDTO)
        {
            estoqueDAO = new ZenmeNix.DAO.EstoqueDAO();
            estoqueDAO.AtualizarDadosEstoque(listParametros, configuracaoDTO);
        }
    }
}

/*
 * Returns the integer code that OperacaoDAO finds for the given parameters. PedidoVendaBLL passes
 * company, type S and description VENDA.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class OperacaoBLL
    {

        public int RetornarTes(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            ZenmeNix.DAO.OperacaoDAO operacaoDAO = new ZenmeNix.DAO.OperacaoDAO();
            return operacaoDAO.RetornarTes(listParams, confDTO);
        }
    }
}

using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    /// <summary>
    /// Adds an order item and then moves its quantity from available to reserved stock.
    /// </summary>
    public class PedidoVendaItemBLL
    {
        public bool InserirPedidoVendaItem(List<ZenmeNix.DataBase.DTO.ParamDTO> listParam, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {

            List<ZenmeNix.DataBase.DTO.ParamDTO> listParamTesPed = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
            OperacaoBLL operBLL = new OperacaoBLL();

            // Same sale operation lookup as the order insert, so item and order share the code.
            listParamTesPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodEmpr", ValorParametro = confDTO.CodEmpr });
            listParamTesPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@TipoTes", ValorParametro = "S" });
            listParamTesPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@DescrFinTes", ValorParametro = "VENDA" });
            int codTesPed = operBLL.RetornarTes(listParamTesPed, confDTO);

            listParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodTes", ValorParametro = codTesPed });
            

            ZenmeNix.DAO.PedidoVendaItemDAO dao = new ZenmeNix.DAO.PedidoVendaItemDAO();
            bool result = dao.InserirPedidoVendaItem(listParam, confDTO);

            // Stock is touched only after the item insert succeeds.
            if (result == true)
            {

                EstoqueBLL estoqueBll = new EstoqueBLL();

                List<ZenmeNix.DataBase.DTO.ParamDTO> listParamEstoquePro = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
                listParamEstoquePro.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodEmpr", ValorParametro = confDTO.CodEmpr });
                // The product and quantity come from confDTO.PedidoVendaItem, not from listParam,
                // so both must describe the same item.
                listParamEstoquePro.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodProd", ValorParametro = confDTO.PedidoVendaItem.CodProd });

                //montar dto para consultar estoque
                ZenmeNix.DTO.ProdutoDTO prodDTO = new ZenmeNix.DTO.ProdutoDTO();
                prodDTO.CodProd = confDTO.PedidoVendaItem.CodProd;
                confDTO.Produto = prodDTO;

                // Its balances are not used, as the update below works from the stored ones. An
                // empty result still throws.
                ZenmeNix.DTO.EstoqueDTO estoqueDTO = estoqueBll.RetornarDadosEstoqueProduto(listParamEstoquePro, confDTO)[0];
                // The quantity moves in one update, so items inserted at the same time each reserve
                // theirs. For example, available 10 and reserved 2 with a quantity of 3 give 7 and 5.
                // Nothing stops available from going below zero.
                List<ZenmeNix.DataBase.DTO.ParamDTO> listParametros = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
                listParametros.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@Qtditem", ValorParametro = confDTO.PedidoVendaItem.Qtditem });
                // The update is keyed by product alone, with no "@CodEmpr".
                listParametros.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodProd", ValorParametro = confDTO.PedidoVendaItem.CodProd });

                new ZenmeNix.DAO.EstoqueDAO().ReservarEstoque(listParametros, confDTO);

                // Success depends on confDTO.Erro being empty. Any error text left over from
                // earlier steps also makes this return false, even though the item is already
                // inserted.
                if (!string.IsNullOrEmpty(confDTO.Erro))
                    return false;
                else
                    return true;

            }

            else
                return false;

        }
    }
}

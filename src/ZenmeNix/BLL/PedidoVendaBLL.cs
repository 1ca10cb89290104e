/*
 * Inserts a sales order after adding two values the caller does not supply: an operation code
 * looked up through OperacaoBLL and the next order number from PedidoVendaDAO. Both lookups use
 * confDTO.CodEmpr, not any @CodEmpr in the caller's list. Both results are appended to the
 * caller's list before the insert, so that list is changed. Listing passes straight to the DAO.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class PedidoVendaBLL
    {

        public int InserirPedidoVenda(List<ZenmeNix.DataBase.DTO.ParamDTO> listParam, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            ZenmeNix.DAO.PedidoVendaDAO dao = new ZenmeNix.DAO.PedidoVendaDAO();
            OperacaoBLL operBLL = new OperacaoBLL();
            List<ZenmeNix.DataBase.DTO.ParamDTO> listParamTesPed = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
            List<ZenmeNix.DataBase.DTO.ParamDTO> listParamNumPed = new List<ZenmeNix.DataBase.DTO.ParamDTO>();

            listParamTesPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodEmpr", ValorParametro = confDTO.CodEmpr });
            listParamTesPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@TipoTes", ValorParametro = "S" });
            listParamTesPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@DescrFinTes", ValorParametro = "VENDA" });
            // The code is fetched by company, type S and description VENDA, and PedidoVendaItemBLL
            // does the same lookup for each item.
            int codTesPed = operBLL.RetornarTes(listParamTesPed, confDTO);

            listParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodTes", ValorParametro = codTesPed });


            listParamNumPed.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodEmpr", ValorParametro = confDTO.CodEmpr });
            // The next order number is the last number plus one within the company. For example,
            // 118 gives 119. The insert takes the next free number if another order took it meanwhile.
            int codPedido = dao.RetornarNumPed(listParamNumPed, confDTO) + 1;
            listParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@NumPed", ValorParametro = codPedido });



            return dao.InserirPedidoVenda(listParam, confDTO);
        }

        /// <summary>
        /// Listing adds nothing of its own, and the parameters go to ListarPedidosDeVendas as
        /// given.
        /// </summary>
        public List<ZenmeNix.DTO.PedidoVendaDTO> ListarPedidoVenda(List<ZenmeNix.DataBase.DTO.ParamDTO> listParam, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            ZenmeNix.DAO.PedidoVendaDAO dao = new ZenmeNix.DAO.PedidoVendaDAO();
            return dao.ListarPedidosDeVendas(listParam, confDTO);
        }

    }
}

/*
 * Adds one product line to an order, keyed by company and order number; all five parameters must
 * be in the list.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class PedidoVendaItemDAO
    {
        public bool InserirPedidoVendaItem(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("INSERT INTO PedidoVendaItem (CodEmpr, NumPed, CodProd, Qtditem, CodTes) VALUES (@CodEmpr, @NumPed, @CodProd, @Qtditem, @CodTes)", listParams, confDTO);
        }
    }
}

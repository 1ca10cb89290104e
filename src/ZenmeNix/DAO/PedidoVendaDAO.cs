using System;
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class PedidoVendaDAO
    {
        public int RetornarNumPed(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return Convert.ToInt32(AcessoDados.Escalar("SELECT MAX(NumPed) FROM PedidoVenda WHERE CodEmpr = @CodEmpr", listParams, confDTO));
        }

        /// <summary>
        /// Inserts the order under @NumPed, or under the company's next number when another order
        /// took @NumPed meanwhile. Returns the inserted order's NumPed, 0 when the insert fails.
        /// </summary>
        public int InserirPedidoVenda(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return Convert.ToInt32(AcessoDados.Escalar("INSERT INTO PedidoVenda (CodEmpr, NumPed, CodCli, CodCondPgto, CodTes) VALUES (@CodEmpr, (SELECT MAX(IFNULL(MAX(NumPed), 0) + 1, @NumPed) FROM PedidoVenda WHERE CodEmpr = @CodEmpr), @CodCli, @CodCondPgto, @CodTes); SELECT NumPed FROM PedidoVenda WHERE rowid = last_insert_rowid()", listParams, confDTO));
        }

        public List<PedidoVendaDTO> ListarPedidosDeVendas(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Filtrar<PedidoVendaDTO>("SELECT * FROM PedidoVenda", listParams, confDTO);
        }
    }
}

/*
 * Reads and changes a product's stock balances. The read aliases SaldoDisp and SaldoReserv to the
 * EstoqueDTO property names. The writes either set both balances or shift a quantity from one
 * balance to the other.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class EstoqueDAO
    {
        public List<EstoqueDTO> RetornarDadosEstoqueProduto(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // The aliases are needed because Consultar matches columns to properties by exact
            // name.
            return AcessoDados.Consultar<EstoqueDTO>("SELECT CodProd, SaldoDisp AS SaldoDisponivel, SaldoReserv AS SaldoReservado FROM Estoque WHERE CodEmpr = @CodEmpr AND CodProd = @CodProd", listParams, confDTO);
        }

        public void AtualizarDadosEstoque(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Both balances must be given, and the product is matched by CodProd alone.
            AcessoDados.Executar("UPDATE Estoque SET SaldoDisp = @SaldoDisp, SaldoReserv = @SaldoReserv WHERE CodProd = @CodProd", listParams, confDTO);
        }

        /// <summary>
        /// Moves @Qtditem of the product from available to reserved in one update.
        /// </summary>
        public void ReservarEstoque(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Worked example: 10 available and 0 reserved with @Qtditem 3 becomes 7 and 3, and the
            // sum of the two stays the same.
            AcessoDados.Executar("UPDATE Estoque SET SaldoDisp = SaldoDisp - @Qtditem, SaldoReserv = SaldoReserv + @Qtditem WHERE CodProd = @CodProd", listParams, confDTO);
        }
    }
}

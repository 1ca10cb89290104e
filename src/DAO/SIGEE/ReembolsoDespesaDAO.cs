/*
 * Counts or fetches an employee's 'KM' expense rows for one calendar day. Both queries share one
 * filter and one parameter builder, which takes CodFunc and DataDespesa from the DTO.
 */
using System;
using System.Collections.Generic;
using DTO.SIGEE;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace DAO.SIGEE
{
    /// <summary>
    /// Its callers pass no ConfiguracaoDTO, so a database error reads as 0.
    /// </summary>
    public class ReembolsoDespesaDAO
    {
        private const string FiltroKmDia = " FROM ReembolsoDespesa WHERE TipoDespesa = 'KM' AND CodFunc = @CodFunc AND date(DataDespesa) = date(@DataDespesa)";

        public int RetornarQtdDespesaKmPorDia(ReembolsoDespesaDTO reembolsoDespesaDTO)
        {
            return Convert.ToInt32(AcessoDados.Escalar("SELECT COUNT(*)" + FiltroKmDia, Parametros(reembolsoDespesaDTO), new ConfiguracaoDTO()));
        }

        public int RetornarDespesaKmFuncionarioDia(ReembolsoDespesaDTO reembolsoDespesaDTO)
        {
            // When several KM rows match, ExecuteScalar yields the first row's code; when none
            // match it yields null, which Convert.ToInt32 turns into 0.
            return Convert.ToInt32(AcessoDados.Escalar("SELECT CodReembolso" + FiltroKmDia, Parametros(reembolsoDespesaDTO), new ConfiguracaoDTO()));
        }

        private List<ParamDTO> Parametros(ReembolsoDespesaDTO reembolsoDespesaDTO)
        {
            return new List<ParamDTO>
            {
                new ParamDTO { NomeParametro = "@CodFunc", ValorParametro = reembolsoDespesaDTO.CodFunc },
                new ParamDTO { NomeParametro = "@DataDespesa", ValorParametro = reembolsoDespesaDTO.DataDespesa }
            };
        }
    }
}

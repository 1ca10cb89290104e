/*
 * Writes and lists employee positions in HistoricoLocalizacao.
 */
using System.Collections.Generic;
using DTO.SIGEE;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace SIGEE.DAO
{
    public class HistoricoLocalizacaoDAO
    {
        public bool InserirHistoricoLocalizacao(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("INSERT INTO HistoricoLocalizacao (CodFunc, Latitude, Longitude, DataHora) VALUES (@CodFunc, @Latitude, @Longitude, @DataHora)", listParams, confDTO);
        }

        public List<HistoricoLocalizacaoDTO> ListarHistoricoLocalizacao(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Each parameter becomes an exact equality, so passing @DataHora keeps only rows
            // stored at that exact time, not the whole day.
            return AcessoDados.Filtrar<HistoricoLocalizacaoDTO>("SELECT * FROM HistoricoLocalizacao", listParams, confDTO);
        }
    }
}

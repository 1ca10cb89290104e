/*
 * Adds one latitude, longitude and time point to a task's route in TrajetoTarefa, returning true
 * when the row was written; the list must carry all four parameters.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace DAO.SIGEE
{
    public class TrajetoTarefaDAO
    {
        public bool InserirTrajeto(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("INSERT INTO TrajetoTarefa (CodTarefa, Latitude, Longitude, DataHora) VALUES (@CodTarefa, @Latitude, @Longitude, @DataHora)", listParams, confDTO);
        }
    }
}

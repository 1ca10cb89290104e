/*
 * Updates a task's Situacao and Observacao by CodTarefa, returning true only when a row changed.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace DAO.SIGEE
{
    public class TarefaDAO
    {
        public bool AtualizarDadosTarefa(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("UPDATE Tarefa SET Situacao = @Situacao, Observacao = @Observacao WHERE CodTarefa = @CodTarefa", listParams, confDTO);
        }
    }
}

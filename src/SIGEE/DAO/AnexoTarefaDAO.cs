/*
 * Stores a file attached to a task, with its name and content, in AnexoTarefa; a byte array passed
 * in @Arquivo is written as a blob.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace SIGEE.DAO
{
    public class AnexoTarefaDAO
    {
        public bool Inserir(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("INSERT INTO AnexoTarefa (CodTarefa, NomeArquivo, Arquivo) VALUES (@CodTarefa, @NomeArquivo, @Arquivo)", listParams, confDTO);
        }
    }
}

/*
 * Stores a device IMEI on an employee, the value that ValidarLoginPorImei later looks up; returns
 * true when a row changed.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class FuncionarioDAO
    {
        public bool AlterarImeiFuncionario(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Executar("UPDATE Funcionario SET Imei = @Imei WHERE CodFunc = @CodFunc", listParams, confDTO);
        }
    }
}

/*
 * Forwards the parameter list to a new FuncionarioDAO's AlterarImeiFuncionario and returns its
 * Boolean result, adding no checks.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class FuncionarioBLL
    {

        public bool AlterarImeiFuncionario(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            ZenmeNix.DAO.FuncionarioDAO funcDAO = new ZenmeNix.DAO.FuncionarioDAO();
            return funcDAO.AlterarImeiFuncionario(listParams, confDTO);
        }
    }
}

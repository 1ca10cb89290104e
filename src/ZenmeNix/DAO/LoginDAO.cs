/*
 * Checks a login either by user and password or by device IMEI, and loads the employee behind a
 * user into a LoginDTO. The password check yields only CodUsuario.
 * RetornarDadosFuncionarioPorLogin then fills CodFunc and NomeFunc into the same object, found by
 * @CodUsu.
 */
using System.Collections.Generic;
using System.Linq;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class LoginDAO
    {
        /// <summary>
        /// Aliases CodUsu to CodUsuario so that Consultar fills the LoginDTO property.
        /// </summary>
        private const string SelectFuncionario = "SELECT u.CodUsu AS CodUsuario, f.CodFunc, f.NomeFunc FROM Usuario u JOIN Funcionario f ON f.CodFunc = u.CodFunc";

        /// <summary>
        /// Never null: CodUsuario is 0 when user and password don't match.
        /// </summary>
        public LoginDTO ValidarLogin(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Consultar<LoginDTO>("SELECT CodUsu AS CodUsuario FROM Usuario WHERE Login = @Login AND Senha = @Senha", listParams, confDTO).FirstOrDefault() ?? new LoginDTO();
        }

        public void RetornarDadosFuncionarioPorLogin(List<ParamDTO> listParams, ConfiguracaoDTO confDTO, ref LoginDTO loginDTO)
        {
            // Overwrites the fields once per matching row, so the last row wins; with no match the
            // DTO is left as it was.
            foreach (LoginDTO funcionario in AcessoDados.Consultar<LoginDTO>(SelectFuncionario + " WHERE u.CodUsu = @CodUsu", listParams, confDTO))
            {
                loginDTO.CodFunc = funcionario.CodFunc;
                loginDTO.NomeFunc = funcionario.NomeFunc;
            }
        }

        public LoginDTO ValidarLoginPorImei(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // Same fallback as ValidarLogin: an unknown IMEI gives a LoginDTO whose CodUsuario is
            // 0.
            return AcessoDados.Consultar<LoginDTO>(SelectFuncionario + " WHERE f.Imei = @Imei", listParams, confDTO).FirstOrDefault() ?? new LoginDTO();
        }
    }
}

/*
 * Builds the login result in steps that share one LoginDTO. The DAO first validates the
 * credentials or the IMEI, then a one-entry list holding @CodUsu from that DTO drives the
 * follow-up lookups. ValidarLogin also fills employee data into the same DTO by ref before
 * attaching access days, while ValidarLoginPorImei attaches only the access days.
 */
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class LoginBLL
    {
        private ZenmeNix.DAO.LoginDAO loginDAO;

        public ZenmeNix.DTO.LoginDTO ValidarLogin(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            loginDAO = new ZenmeNix.DAO.LoginDAO();

            ZenmeNix.DTO.LoginDTO loginDTO = loginDAO.ValidarLogin(listParams, confDTO);

            List<ZenmeNix.DataBase.DTO.ParamDTO> ListParam = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
            ListParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodUsu", ValorParametro = loginDTO.CodUsuario });

            // Runs after validation because it needs CodUsuario. Passing by ref lets the DAO fill
            // fields on, or replace, the DTO returned below.
            loginDAO.RetornarDadosFuncionarioPorLogin(ListParam, confDTO, ref loginDTO);

            AcessoSistemaBLL acessoSistemaBLL = new AcessoSistemaBLL();
            loginDTO.DiasAcesso = acessoSistemaBLL.RetornarDiasAcessoUsuario(ListParam, confDTO);

            return loginDTO;
        }

        public ZenmeNix.DTO.LoginDTO ValidarLoginPorImei(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            loginDAO = new ZenmeNix.DAO.LoginDAO();

            ZenmeNix.DTO.LoginDTO loginDTO = loginDAO.ValidarLoginPorImei(listParams, confDTO);

            AcessoSistemaBLL acessoSistemaBLL = new AcessoSistemaBLL();

            List<ZenmeNix.DataBase.DTO.ParamDTO> ListParam = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
            ListParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodUsu", ValorParametro = loginDTO.CodUsuario });

            loginDTO.DiasAcesso = acessoSistemaBLL.RetornarDiasAcessoUsuario(ListParam, confDTO);

            return loginDTO;
        }
    }
}

/*
 * Reads customers and guards customer inserts against a repeated tax number within a company.
 * InserirCliente pulls @CodEmpr and @CGCCPFCli from the caller's list and asks VerificarCnpj for
 * an existing holder. Only when none is found does it append a new @NumCli and insert; otherwise
 * it writes a message to confDTO.Erro and returns false. VerificarCnpj reads the clienteDAO field,
 * so each public method must assign that field first, as all four do.
 */
using System;
using System.Collections.Generic;

namespace ZenmeNix.BLL
{
    public class ClienteBLL
    {
        private ZenmeNix.DAO.ClienteDAO clienteDAO;

        public List<ZenmeNix.DTO.ClienteDTO> RetornarTodosClientes(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new ZenmeNix.DAO.ClienteDAO();
            return clienteDAO.RetornarTodosClientes(listParams, confDTO);
        }

        public ZenmeNix.DTO.ClienteDTO RetornarCliente(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new ZenmeNix.DAO.ClienteDAO();
            return clienteDAO.RetornarCliente(listParams, confDTO);
        }

        public bool InserirCliente(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new ZenmeNix.DAO.ClienteDAO();
            int CodEmprParam = 0;
            String CGCCPFCli = string.Empty;

            // Takes the first parameter named exactly @CodEmpr, matched case-sensitively. If none
            // is present, the company stays 0, and the duplicate check and numbering run for
            // company 0.
            foreach (ZenmeNix.DataBase.DTO.ParamDTO param in listParams)
            {
                if (param.NomeParametro.Equals("@CodEmpr"))
                {
                    CodEmprParam = Convert.ToInt32(param.ValorParametro);
                    break;
                }
            }

            // Takes the first @CGCCPFCli value as text. If it is absent, the check searches for an
            // empty tax number.
            foreach (ZenmeNix.DataBase.DTO.ParamDTO param in listParams)
            {
                if (param.NomeParametro.Equals("@CGCCPFCli"))
                {
                    CGCCPFCli = param.ValorParametro.ToString();
                    break;
                }
            }

            String NomeFunc = VerificarCnpj(CGCCPFCli, CodEmprParam, confDTO);

            // An empty result means no customer holds this tax number in the company, so the
            // insert may go ahead.
            if (NomeFunc.Equals(""))
            {
                // The next customer number is the highest stored number plus one. For example, a
                // last number of 41 gives 42. The insert takes the next free number if another
                // customer took it meanwhile.
                listParams.Add(new ZenmeNix.DataBase.DTO.ParamDTO() { NomeParametro = "@NumCli", ValorParametro = clienteDAO.RetornarUltimoNum(CodEmprParam, confDTO) + 1 });
                // The @NumCli entry is appended to the caller's own list, so the list passed in
                // comes back holding it.
                return clienteDAO.InserirCliente(listParams, confDTO);
            }
            else
            {
                // EMPTY marks a match whose record has no salesperson name, and that case gets its
                // own message. Either message goes to confDTO.Erro for the caller to show, since
                // the false return alone carries no reason.
                if(NomeFunc.Equals("EMPTY"))
                    confDTO.Erro = "Já existe o cliente com o CNPJ " + CGCCPFCli + ". O cliente não possui vendedor.";
                else
                    confDTO.Erro = "Já existe o cliente com o CNPJ " + CGCCPFCli + " cadastrado para o vendedor " + NomeFunc;

                return false;
            }


        }

        public bool EditarCliente(List<ZenmeNix.DataBase.DTO.ParamDTO> listParams, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            clienteDAO = new ZenmeNix.DAO.ClienteDAO();
            int CodEmprParam = 0;
            String CGCCPFCli = string.Empty;

            foreach (ZenmeNix.DataBase.DTO.ParamDTO param in listParams)
            {
                if (param.NomeParametro.Equals("@CodEmpr"))
                {
                    CodEmprParam = Convert.ToInt32(param.ValorParametro);
                    break;
                }
            }

            foreach (ZenmeNix.DataBase.DTO.ParamDTO param in listParams)
            {
                if (param.NomeParametro.Equals("@CGCCPFCli"))
                {
                    CGCCPFCli = param.ValorParametro.ToString();
                    break;
                }
            }

            String NomeFunc = "";

            if (NomeFunc.Equals(""))
            {
                listParams.Add(new ZenmeNix.DataBase.DTO.ParamDTO() { NomeParametro = "@NumCli", ValorParametro = clienteDAO.RetornarUltimoNum(CodEmprParam, confDTO) + 1 });
                return clienteDAO.EditarCliente(listParams, confDTO);
            }
            else
            {
                if (NomeFunc.Equals("EMPTY"))
                    confDTO.Erro = "Já existe o cliente com o CNPJ " + CGCCPFCli + ". O cliente não possui vendedor.";
                else
                    confDTO.Erro = "Já existe o cliente com o CNPJ " + CGCCPFCli + " cadastrado para o vendedor " + NomeFunc;

                return false;
            }


        }

        /// <summary>
        /// Returns "" when no customer in company codEmpr has this tax number, "EMPTY" when the
        /// first match has an empty NomeFunc, and that name otherwise. Only the first row counts:
        /// for example, two matches named A and B give A.
        /// </summary>
        private String VerificarCnpj(String cpfcnpj, int codEmpr, ZenmeNix.DTO.ConfiguracaoDTO confDTO)
        {
            List<ZenmeNix.DataBase.DTO.ParamDTO> ListParam = new List<ZenmeNix.DataBase.DTO.ParamDTO>();
            ListParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CgcCpfCli", ValorParametro = cpfcnpj });
            ListParam.Add(new ZenmeNix.DataBase.DTO.ParamDTO { NomeParametro = "@CodEmpr", ValorParametro = codEmpr }); 
            List<ZenmeNix.DTO.ClienteDTO> clientes = this.clienteDAO.RetornarQtdCnpj(ListParam, confDTO);

            if (clientes.Count > 0)
            {
                if (clientes[0].NomeFunc.Equals(""))
                    return "EMPTY";
                else
                    return clientes[0].NomeFunc;
            }
            else
            {
                return "";
            }

        }

    }
}

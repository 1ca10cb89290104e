/*
 * Forwards two integer queries to a new ReembolsoDespesaDAO per call and returns the DAO's number
 * unchanged. Each query is keyed by one ReembolsoDespesaDTO instead of a parameter list.
 */
namespace BLL.SIGEE
{
    public class ReembolsoDespesaBLL
    {
        public int RetornarQtdDespesaKmPorDia(DTO.SIGEE.ReembolsoDespesaDTO reembolsoDespesaDTO)
        {
            DAO.SIGEE.ReembolsoDespesaDAO reembolsoDespesaDAO = new DAO.SIGEE.ReembolsoDespesaDAO();
            return reembolsoDespesaDAO.RetornarQtdDespesaKmPorDia(reembolsoDespesaDTO);
        }

        public int RetornarDespesaKmFuncionarioDia(DTO.SIGEE.ReembolsoDespesaDTO reembolsoDespesaDTO)
        {
            DAO.SIGEE.ReembolsoDespesaDAO reembolsoDespesaDAO = new DAO.SIGEE.ReembolsoDespesaDAO();
            return reembolsoDespesaDAO.RetornarDespesaKmFuncionarioDia(reembolsoDespesaDTO);
        }
    }
}

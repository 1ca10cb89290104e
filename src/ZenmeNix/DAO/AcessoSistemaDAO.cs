/*
 * Lists the weekdays on which a user may access the system, ordered by DiaSemana; the list must
 * carry @CodUsu.
 */
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class AcessoSistemaDAO
    {
        public List<AcessoSistemaDTO> RetornarDiasAcesso(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return AcessoDados.Consultar<AcessoSistemaDTO>("SELECT CodUsu, DiaSemana FROM AcessoSistema WHERE CodUsu = @CodUsu ORDER BY DiaSemana", listParams, confDTO);
        }
    }
}

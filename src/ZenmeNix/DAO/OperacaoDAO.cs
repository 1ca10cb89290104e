/*
 * Finds the operation code for a company, type and description, giving 0 when none matches or the
 * query fails.
 */
using System;
using System.Collections.Generic;
using ZenmeNix.DataBase;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DAO
{
    public class OperacaoDAO
    {
        public int RetornarTes(List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return Convert.ToInt32(AcessoDados.Escalar("SELECT CodTes FROM Operacao WHERE CodEmpr = @CodEmpr AND TipoTes = @TipoTes AND DescrFinTes = @DescrFinTes", listParams, confDTO));
        }
    }
}

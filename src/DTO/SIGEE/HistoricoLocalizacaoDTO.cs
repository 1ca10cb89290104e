/*
 * One recorded position of an employee; Consultar fills it by column name and converts the stored
 * DataHora value into a DateTime.
 */
using System;

namespace DTO.SIGEE
{
    public class HistoricoLocalizacaoDTO
    {
        public int CodHistorico { get; set; }
        public int CodFunc { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime DataHora { get; set; }
    }
}

/*
 * Carries the employee and the day that the KM expense queries filter on.
 */
using System;

namespace DTO.SIGEE
{
    public class ReembolsoDespesaDTO
    {
        public int CodFunc { get; set; }
        public DateTime DataDespesa { get; set; }
    }
}

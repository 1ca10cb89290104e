/*
 * Customer row for the SIGEE side, filled by column name from the Cliente table.
 */
namespace DTO.SIGEE
{
    public class ClienteDTO
    {
        public int CodCli { get; set; }
        public string NomeCli { get; set; }
        public string CGCCPFCli { get; set; }
        public int CodFunc { get; set; }
    }
}

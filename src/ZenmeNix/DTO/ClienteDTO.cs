/*
 * Customer row, numbered per company in NumCli; NomeFunc carries the seller's name from the join
 * in RetornarQtdCnpj.
 */
namespace ZenmeNix.DTO
{
    public class ClienteDTO
    {
        public int CodCli { get; set; }
        public int CodEmpr { get; set; }
        public int NumCli { get; set; }
        public string NomeCli { get; set; }
        public string CGCCPFCli { get; set; }
        public int CodFunc { get; set; }
        public string NomeFunc { get; set; }
    }
}

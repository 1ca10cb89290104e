/*
 * Result of a login check; CodUsuario 0 means no match, and DiasAcesso can hold AcessoSistemaDTO
 * rows.
 */
using System.Collections.Generic;

namespace ZenmeNix.DTO
{
    public class LoginDTO
    {
        public int CodUsuario { get; set; }
        public int CodFunc { get; set; }
        public string NomeFunc { get; set; }
        public List<AcessoSistemaDTO> DiasAcesso { get; set; }
    }
}

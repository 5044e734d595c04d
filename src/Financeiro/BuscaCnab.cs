/*
 * Search request made of two plain strings: the search term and the kind of CNAB search.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Financeiro
{
    public class BuscaCnab
    {
        public string Busca { get; set; }
        public string TipoBuscaCnab { get; set; }
    }
}

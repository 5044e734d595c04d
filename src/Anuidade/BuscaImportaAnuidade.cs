/*
 * Search input holding a search term and a CNAB search type, both strings.
 */
using System;

namespace Data.Entities.Anuidade
{
    public class BuscaImportaAnuidade
    {
        public String Busca { get; set; }
        public String TipoBuscaCnab { get; set; }
    }
}

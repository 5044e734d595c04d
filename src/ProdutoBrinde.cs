/*
 * Gift product entity whose constructor starts Brindes as an empty list, so adding to it never
 * meets null.
 */
using System.Collections.Generic;

namespace Data.Entities
{
    public class ProdutoBrinde
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public virtual ICollection<Brinde> Brindes { get; set; }
        public ProdutoBrinde()
        {
            this.Brindes = new List<Brinde>();
        }
    }          
}

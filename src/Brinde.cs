/*
 * Brinde records that a user received a ProdutoBrinde, joined by the UsuarioId and ProdutoBrindeId
 * foreign key columns. BrindeDireito is a flat shape of strings only, with no key or navigation.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class Brinde
    {
        public int Id { get; set; }
        public DateTime Data { get; set; }
        public int UsuarioId { get; set; }
        public int ProdutoBrindeId { get; set; }

        [ForeignKey("UsuarioId")]
        public virtual Usuario Usuario { get; set; }

        [ForeignKey("ProdutoBrindeId")]
        public virtual ProdutoBrinde ProdutoBrinde { get; set; }
        /// <summary>
        /// A new instance carries the local creation time in Data unless Data is set afterwards.
        /// </summary>
        public Brinde()
        {
            Data = DateTime.Now;
        }
    }

    public class BrindeDireito
    {
        public string Login { get; set; }
        public string Inscricao { get; set; }
        public string Associado { get; set; }
        public string Anuidade { get; set; }
        public string Brinde { get; set; }
        public string RequerAssociacao { get; set; }
    }
}

/*
 * Regional entity with a description, a soft-delete flag and its CidadeRegional rows. The
 * constructor stamps DataInclusao but leaves Cidades null until it is assigned or loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Data.Entities
{
    public class Regional
    {
        [Key]
        public int Id { get; set; }

        public string Descricao { get; set; }

        public DateTime DataInclusao { get; set; }

        public bool IsDeleted { get; set; }

        public virtual List<CidadeRegional> Cidades { get; set; }

        public Regional()
        {
            DataInclusao = DateTime.Now;
        }
    }
}

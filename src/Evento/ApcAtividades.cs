/*
 * Stores one activity of an Apc, with a description, an enrollment cap and its list of
 * enrollments; nothing in this class checks LimiteInscricao against the size of Inscritos.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    public class ApcAtividades
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public int LimiteInscricao { get; set; }
        public virtual Apc Apc { get; set; }
        public virtual List<ApcAtividadesInscricao> Inscritos { get; set; }
    }
}

/*
 * Stores an activity group with its list of ApcAtividades and two flags, Cientifico and
 * AtividadeUnica; Id is the key by Entity Framework naming convention.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities.Evento
{
    public class Apc
    {
        public int Id { get; set; }
        public virtual List<ApcAtividades> Atividades { get; set; }
        public bool Cientifico { get; set; }
        public bool AtividadeUnica { get; set; }
    }
}

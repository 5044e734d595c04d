/*
 * Registration search criteria. The ints default to 0 when unset, and because Inativa is nullable
 * it has an unset state apart from true and false.
 */
namespace Data.Entities.Evento
{
    public class InscricaoFiltro
    {
        public int EventoId { get; set; }
        public int CategoriaId { get; set; }
        public string Sigla { get; set; }
        public string PalavraChave { get; set; }
        public bool? Inativa { get; set; }
    }
}

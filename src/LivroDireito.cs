/*
 * Livro records an entry per user id, and its Data is set to local time on construction.
 * LivroDireito is a flat shape of strings only, with no keys.
 */
using System;

namespace Data.Entities
{
    public class Livro
    {
        public int Id { get; set; }
        public int UsuarioId { get; set; }
        public DateTime Data { get; set; }
        public Livro()
        {
            Data = DateTime.Now;
        }
    }

    public class LivroDireito
    {
        public string Login { get; set; }
        public string Inscricao { get; set; }
        public string Associado { get; set; }
        public string Anuidade { get; set; }
        public string Livro { get; set; }

    }
}

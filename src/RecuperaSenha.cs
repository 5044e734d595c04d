/*
 * Password-recovery record per user id, and the constructor sets it active and stamps DataInclusao
 * with local time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Data.Entities
{
    public class RecuperaSenha
    {
        public int Id { get; set; }

        public int UsuarioId { get; set; }

        public DateTime DataInclusao { get; set; }

        public bool Ativo { get; set; }

        public RecuperaSenha()
        {
            DataInclusao = DateTime.Now;
            Ativo = true;
        }
    }
}

/*
 * Stores a billed user: login, category, name, a phone split into country code, area code and
 * number, email, association type, a billing address, and the charges billed to them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities.Financeiro
{
    public class UsuarioCobranca
    {
        [Key]
        public int Id { get; set; }

        public string LoginUsuario { get; set; }

        public int CategoriaAssociado { get; set; }

        public string Nome { get; set; }

        public string TelefoneNumero { get; set; }

        public string Email { get; set; }

        public TipoAssociacao TipoAssociacao { get; set; }

        public string TelefoneDDI { get; set; }

        public string TelefoneDDD { get; set; }

        public int EnderecoCobrancaId { get; set; }

        public virtual EnderecoCobranca EnderecoCobranca { get; set; }

        /// <summary>
        /// InverseProperty binds this list only to Cobranca.UsuarioCobranca, because Cobranca also
        /// points here through UsuarioResponsavel; Json.NET skips the list.
        /// </summary>
        [JsonIgnore]
        [InverseProperty("UsuarioCobranca")]
        public virtual IList<Cobranca> Cobrancas { get; set; }
    }
}

/*
 * Central user entity holding identity and registration data, professional registration and social
 * profile links, each link with its own visibility flag. It also holds soft-delete and status
 * flags and navigations to many related lists. Id and Guid are database-generated, so the database
 * supplies their values on insert. The constructor creates six collections and leaves the rest
 * null.
 */
using Data.Entities.Anuidade;
using Data.Entities.Evento;
using Data.Entities.Financeiro;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class Usuario
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string Nome { get; set; }
        public string NomeCracha { get; set; }
        public string Login { get; set; }
        public string Senha { get; set; }
        public int EstadoCivil { get; set; }

        /// <summary>
        /// Not the key, but still marked Identity, so a value set in code is replaced by the one
        /// the database generates when the row is inserted.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Guid { get; set; }
        public string Rg { get; set; }
        public DateTime DataNascimento { get; set; }
        public string Sexo { get; set; }
        public bool NewsLetter { get; set; }

        public string Crm { get; set; }
        public string CrmUf { get; set; }
        public string Tego { get; set; }
        public DateTime DataAlteracao { get; set; }
        public DateTime DataInclusao { get; set; }

        public bool IsDeleted { get; set; }
        public bool IsInativo { get; set; }
        public bool IsAdmin { get; set; }

        public int Categoria { get; set; }

        public string PathPrint { get; set; }

        /// <summary>
        /// Plain int with no ForeignKey attribute, unlike UsuarioAno.RegionalId, so this entity has
        /// no navigation to Regional.
        /// </summary>
        public int Regional { get; set; }

        public string PathFoto { get; set; }

        public bool Atualizado { get; set; }

        public bool AnuidadePaga { get; set; }

        public bool EnderecoInvalido { get; set; }

        public string Facebook { get; set; }

        public bool IsPublicFacebook { get; set; }

        public string Linkedin { get; set; }

        public bool IsPublicLinkedin { get; set; }

        public string Lattes { get; set; }

        public bool IsPublicLattes { get; set; }

        public string Twitter { get; set; }

        public bool IsPublicTwitter { get; set; }

        public int? InstituicaoResidenciaId { get; set; }

        public string InstituicaoAtual { get; set; }

        [ForeignKey("InstituicaoResidenciaId")]
        public virtual InstituicaoResidencia InstituicaoResidencia { get; set; }

        public int? LastModifiedByUsuarioId { get; set; }

        /// <summary>
        /// Self-reference to another Usuario, JSON-ignored so that serializing a user does not
        /// follow a chain of such references.
        /// </summary>
        [ForeignKey("LastModifiedByUsuarioId")]
        [JsonIgnoreAttribute]
        public virtual Usuario LastModifiedByUsuario { get; set; }

        public int? UsuarioMobileId { get; set; }

        public string SecretariaNome { get; set; }

        public string SecretariaEmail { get; set; }

        public bool Falecido { get; set; }

        public DateTime? DataFalecido { get; set; }

        public string Pis { get; set; }

        /// <summary>
        /// Optional one-way link, since UsuarioMobile has no navigation back to its user.
        /// </summary>
        [ForeignKey("UsuarioMobileId")]
        public virtual UsuarioMobile UsuarioMobile { get; set; }

        /// <summary>
        /// The constructor does not create Enderecos, Cupoms, Emails, Telefones, Formacoes or
        /// either Rel list, so on a new instance they are null until assigned or loaded.
        /// </summary>
        public virtual IList<Endereco> Enderecos { get; set; }

        public virtual IList<AnuidadeGerada> Anuidades { get; set; }

        public virtual IList<Cupom> Cupoms { get; set; }

        public virtual IList<Email> Emails { get; set; }

        public virtual IList<Telefone> Telefones { get; set; }

        public virtual IList<Formacao> Formacoes { get; set; }

        public virtual IList<RelUsuarioAssociado> RelUsuarioAssociado { get; set; }

        public virtual IList<RelUsuarioNaoAssociado> RelUsuarioNaoAssociado { get; set; }

        public virtual IList<UsuarioLiberadoEvento> EventosLiberados { get; set; }

        public virtual IList<UsuarioAno> UsuarioAnos { get; set; }

        public virtual IList<CargoUsuario> Cargos { get; set; }

        public virtual IList<UsuarioCredito> Creditos { get; set; }

        /// <summary>
        /// The only collection hidden from JSON. Each Brinde has a Usuario navigation that points
        /// back here and is not itself ignored.
        /// </summary>
        [JsonIgnoreAttribute]
        public virtual IList<Brinde> Brindes { get; set; }

        public Usuario()
        {
            EventosLiberados = new List<UsuarioLiberadoEvento>();
            Anuidades = new List<AnuidadeGerada>();
            UsuarioAnos = new List<UsuarioAno>();
            Cargos =  new List<CargoUsuario>();
            Creditos = new List<UsuarioCredito>();
            Brindes =  new List<Brinde>();
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Data.Entities
{
    /// <summary>
    /// A client system allowed to call the services, with its production and test addresses and
    /// credentials.
    /// </summary>
    public class Aplicacao
    {
        [Key]
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public Guid Token { get; set; }
        public Guid SecretToken { get; set; }
        /// <summary>
        /// Address and credentials of the application's test environment.
        /// </summary>
        public string TestUrl { get; set; }
        public Guid TestToken { get; set; }
        public Guid TestSecretToken { get; set; }

        /// <summary>
        /// The service methods this application may call.
        /// </summary>
        public virtual IList<AplicacaoServico> Servicos { get; set; }
    }
}

/*
 * Log entry of a service and method call, with its parameters held as a single string. It is tied
 * to an Aplicacao, and Data gets no default, so callers must set it.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class Log
    {
        public int Id { get; set; }
        public string Servico { get; set; }
        public string Metodo { get; set; }
        public string Parametros { get; set; }
        public DateTime Data { get; set; }

        public virtual Aplicacao Aplicacao { get; set; }
    }
}

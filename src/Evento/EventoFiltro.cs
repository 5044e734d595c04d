using System;

namespace Data.Entities.Evento
{
    /// <summary>
    /// Search criteria for events. Unset dates stay at DateTime.MinValue and an unset card number
    /// stays at 0.
    /// </summary>
    public class EventoFiltro
    {
        public string Descricao { get; set; }
        public DateTime DataInicioEvento { get; set; }
        public DateTime DataFinalEvento { get; set; }
        public string NomeLocal { get; set; }
        /// <summary>
        /// Atenção: Usar como propriedades combinatórias
        /// </summary>
        public int NumeroAfiliacaoCartao { get; set; }
        /// <summary>
        /// Atenção: Usar como propriedades combinatórias
        /// </summary>
        public string AgenciaBoleto { get; set; }
        /// <summary>
        /// Atenção: Usar como propriedades combinatórias
        /// </summary>
        public string ContaCorrenteBoleto { get; set; }
        /// <summary>
        /// Coupon and login criteria match fields of Cupom and UsuarioEvento.
        /// </summary>
        public string CodigoCupom { get; set; }
        public string LoginUsuario { get; set; }
    }
}

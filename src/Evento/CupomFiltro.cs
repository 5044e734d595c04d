/*
 * Coupon search criteria. The date fields are non-nullable, so unset bounds come through as
 * DateTime.MinValue rather than null.
 */
using System;

namespace Data.Entities.Evento
{
    public class CupomFiltro
    {
        public int CupomId { get; set; }
        public string CodigoCupom { get; set; }
        public string LoginUsuario { get; set; }
        public DateTime DataEmissaoInicio { get; set; }
        public DateTime DataEmissaoFinal { get; set; }
    }
}

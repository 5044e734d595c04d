/*
 * Credit type with Anuidade as zero, so a default value means Anuidade.
 */
namespace Data.Entities
{
    public enum TipoCredito
    {
        Anuidade = 0,
        Inscricao = 1
    }
}

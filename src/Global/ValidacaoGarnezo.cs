/*
 * Validation states with Aguadando as zero, followed by Aprovado and Reprovado.
 */
namespace Data.Entities.Global
{
    public enum ValidacaoGarnezo
    {
        Aguadando = 0,
        Aprovado = 1,
        Reprovado = 2
    }
}

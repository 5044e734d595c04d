/*
 * Marital status values 1 to 6. Description attributes give accented display text for Viuvo and
 * UniaoEstavel.
 */
using System.ComponentModel;

namespace Data.Entities.Global
{
    public enum EstadoCivil
    {
        [Description("Viúvo")]
        Viuvo = 1,
        Casado = 2,
        Solteiro = 3,
        Divorciado = 4,
        [Description("União Estável")]
        UniaoEstavel = 5,
        Outros = 6
    }
}

/*
 * Address kind, with Residencial as zero, so a default value reads as Residencial.
 */
namespace Data.Entities.AcaoSocial
{
    public enum TipoEndereco
    { 
        Residencial = 0,
        Comercial = 1
    }
}

namespace Data.Entities.Financeiro
{
    /// <summary>
    /// Inexistente is 9, not 3; the gap is part of the stored values.
    /// </summary>
    public enum IndicadorCodigoSegurancaCartao
    {
        //Define que O código de segurança não foi informado.
        NaoInformado = 0,
        //Define que O código de segurança foi informado.
        Informado = 1,
        // Define que O código de segurança é ilegível.
        Ilegível = 2,
        // Define que O código de segurança é inexistente.
        Inexistente = 9
    }
}

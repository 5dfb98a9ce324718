namespace WeltaVio.Dominio.ModelosTabelas
{

    public enum TipoVendaEnum
    {
        AVISTA,
        CONVENIADO,
        PRAZO,
        PROMOCAO_CARNAVAL,
        PROMOCAO_PASCOA,
        PROMOCAO_ANIVERSARIO,
        PROMOCAO_DIAMAES,
        PROMOCAO_DIAPAIS,
        PROMOCAO_NATAL
    }
}

/*
 * Twenty-one colour names grouped by hue, numbered 0 (AzulAgua) to 20 (Branco) by position, so
 * inserting one shifts every later number.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
    public enum CorEnum
    {
        AzulAgua,
        Azul,
        AzulCeleste,
        AzulClaro,
        AzulMarinho,

        Verde,
        VerdeClaro,
        VerdeEscuro,
        VerdeFloresta,

        Vermelho,
        VermelhoAlaranjado,
        VermelhoEscuro,
        Amarelo,
        Dourado,
        DouradoEscuro,

        Preto,
        Marrom,
        Pink,
        Roxo,
        RosaClaro,

        Branco
    }
}

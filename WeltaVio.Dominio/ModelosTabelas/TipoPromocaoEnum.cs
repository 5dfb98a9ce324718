/*
 * Eight promotion targets; the first three match TipoClienteEnum's names and its numbers 0 to 2.
 */
namespace WeltaVio.Dominio.ModelosTabelas
{
   public enum TipoPromocaoEnum
   {
       AVISTA,
       CONVENIADO,
       PRAZO,
       TODOS,
       ParaQualquerAtendimento,
       ApenasParaAtendimento,
       ApenasParaDelivery_Televenda_WebEcommerce,
       ApenasParaFuncionariosEmpresaTeleAtendimento
   }
}

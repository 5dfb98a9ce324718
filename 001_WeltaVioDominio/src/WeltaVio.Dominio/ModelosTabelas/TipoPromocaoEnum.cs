namespace WeltaVio.Dominio.ModelosTabelas
{
   public enum TipoPromocaoEnum
   {
       AVISTA,
       CONVENIADO,
       PRAZO,
       TODOS
   }
}

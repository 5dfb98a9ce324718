namespace WeltaVio.Dominio.Util.Resources
{
    public static class ImagesResource
    {
        /// <summary>
        /// Imagem exibida ao lado do campo quando a validação não encontra erro.
        /// </summary>
        public static string AcceptSource
        {
            // Pack URI: the image must be a resource in WeltaVio.Sistema.
            get { return "pack://application:,,,/WeltaVio.Sistema;component/Images/accept.png"; }
        }
    }
}

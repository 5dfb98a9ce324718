/*
 * Looks up client data for one CNPJ through the FindFirstWithFilter method of a WCF REST service
 * and returns the raw reply.
 */
using System;
using WeltaVio.Dominio.ModelosTabelas;
namespace WeltaVio.WebApi.AcessoDados
{
    public class UserDataClient
    {
        private string _url;

        public UserDataClient(string url)
        {
            this._url = url;
        }

        public string GetConfiguracoesPorWebService(string cnpj)
        {
            try
            {
                string url = "http://" + _url + "/clientesweltavioRESTful/serviceclienterestful.svc";
                // Example: cnpj "123" becomes the escaped filter "Cnpj = 123", with a 30-second
                // timeout.
                string retorno = RequestClass.RequestWcfRest(url, "FindFirstWithFilter", "Cnpj = " + cnpj, 30);
                return retorno;
            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}

/*
 * Queries remote read-only views of type T over the same "/api/{type name}" URL scheme as BaseDao
 * and returns the raw response strings. GET is used for filters, ids and custom methods, and POST
 * is used for named methods that take a JSON body. The constructor stores the base address once
 * and every call reuses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

    namespace WeltaVio.WebApi.AcessoDados
    {
    public class BaseViewDao<T> where T : Dominio.Views.EntidadeView
    {
        /// <summary>
        /// This base address goes in front of every request and is set only by the constructor.
        /// </summary>
        private string _url;
        public BaseViewDao(string url)
        {
            this._url = url;
        }
        public long Count(string where)
        {
            throw new NotImplementedException();
        }

        public long Count()
        {
            throw new NotImplementedException();
        }
        public string FindAll(string where, string[] orderList)
        {
            try
            {
                string url="";
                // Unlike FindAll in BaseDao, an empty filter here requests the bare collection
                // URL, such as ".../api/MinhaView", instead of a "-1/where" path.
                if (string.IsNullOrEmpty(where))
                {
                    url = _url + "/api/" + typeof(T).Name;
                }
                else
                    url = _url + "/api/" + typeof(T).Name + "/" + where + "/where";
                string retorno = RequestClass.Request(url, "", "", 100);
                return retorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string FindAllWithStartLimit(string where, string[] orderList, int start, int limit)
        {
            throw new NotImplementedException();
        }

        public string FindFirst(string[] orders)
        {
            throw new NotImplementedException();
        }

        public string FindFirst(string where, string[] orderList)
        {
            try
            {
                // FindFirst still maps an empty filter to "-1". So for an empty filter it requests
                // ".../api/MinhaView/-1/where" while FindAll requests the bare collection.
                if (string.IsNullOrEmpty(where))
                    where = "-1";
                string url = _url + "/api/" + typeof(T).Name + "/" + where + "/where";
                string retorno = RequestClass.Request(url, "", "", 60);
                return retorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string FindCustom(string methodName, string[] parameters)
        {
            try
            {
                // Returns null without a request when the method name or parameter list is empty.
                // A null array makes Any throw.
                if (string.IsNullOrEmpty(methodName) || !parameters.Any())
                    return null;

                string parametrosString = "";
                foreach (string item in parameters)
                {
                    // Example: {"3","x"} with method "Abc" gives ".../api/MinhaView/3/x/Abc".
                    parametrosString += item + "/";
                }
                string url = _url + "/api/" + typeof(T).Name + "/" + parametrosString + methodName;
                string retorno = RequestClass.Request(url, "", "", 60);
                return retorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string Test(int id, int timeout)
        {
            try
            {
                // Fetches one view row by id with a timeout in seconds chosen by the caller.
                string url = _url + "/api/" + typeof(T).Name + "/" + id;
                string retorno = RequestClass.Request(url, "", "", timeout);
                return retorno;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string ParameterlessPostAndGet(string methodName, string json)
        {
            try
            {
                if (string.IsNullOrEmpty(methodName) || string.IsNullOrEmpty(json))
                    return null;

                string url = _url + "/api/" + typeof(T).Name + "/" + methodName;

                KeyValuePair<bool, string> retorno = RequestClass.Post(url, json, 100);
                // Only a 2xx POST returns the body. Any other status that doesn't throw yields
                // null.
                if (retorno.Key)
                    return retorno.Value;
                else
                {
                    return null;

                }

            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}

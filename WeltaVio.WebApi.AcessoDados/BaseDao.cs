/*
 * Calls a remote REST API for entity type T and hands back the server's raw reply, usually a JSON
 * string, without parsing it. Each working method builds a URL from the stored base address,
 * "/api/" and the simple name of T, with an id, filter, method name or parameter segments added.
 * It then passes that URL to RequestClass for a GET, POST or DELETE. The base address is the only
 * state, set once by the constructor. Exceptions from RequestClass reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WeltaVio.Dominio.ModelosTabelas;


namespace WeltaVio.WebApi.AcessoDados
{
    public class BaseDao<T> : IDao<T> where T : Entidade
    {
        /// <summary>
        /// Every request path is built on this base address, so one instance always targets one
        /// server.
        /// </summary>
        private string _url;
        public BaseDao(string url)
        {
            this._url = url;
        }

        public string Get(int id)
        {
            try
            {
                string url = _url + "/api/" + typeof(T).Name + "/" + id;
                string retorno = RequestClass.Request(url, "", "", 20);

                return retorno;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public T Refresh(T entidade)
        {
            throw new NotImplementedException();
        }

        public void Delete(T entidade)
        {
            try
            {
                // The entity's Id becomes the last path segment. The server reply is only written
                // to the console, so a failed delete shows up to the caller only as an exception.
                string url = _url + "/api/" + typeof(T).Name + "/" + entidade.Id;
                RequestClass.Delete(url, 40);

            }
            catch (Exception)
            {
                throw;
            }
        }

        public T Save(T entidade)
        {
            throw new NotImplementedException();
        }
        public KeyValuePair<bool, string> SaveOrUpdate(T entidade, string json)
        {
            // The JSON is posted to the collection URL, such as ".../api/Produto", and entidade
            // itself is not sent. Key is true only for a 2xx status. Since GetResponse throws on
            // error statuses, most failures arrive as exceptions.
            KeyValuePair<bool, string> retorno = RequestClass.Post(_url + "/api/" + typeof(T).Name, json, 40);
            return retorno;
        }

        public T SaveOrUpdateCopy(T entidade)
        {
            throw new NotImplementedException();
        }

        public void Update(T entidade)
        {
            throw new NotImplementedException();
        }

        public long Count(string where)
        {
            throw new NotImplementedException();
        }

        public long Count()
        {
            throw new NotImplementedException();
        }

        public bool Exists(string where)
        {
            throw new NotImplementedException();
        }
        public bool Exists()
        {
            throw new NotImplementedException();
        }
        public string FindAll(string where, string[] orderList)
        {
            try
            {
                // An empty or null filter is replaced by "-1" so the path keeps its segment, for
                // example ".../api/Produto/-1/where". The filter text goes into the path without
                // escaping, so it must already be valid as a URL segment.
                if (string.IsNullOrEmpty(where))
                    where = "-1";
                string url = _url + "/api/" + typeof(T).Name + "/" + where + "/where";
                // List queries get a 100-second timeout, longer than the 20 seconds used by Get.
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
                if (string.IsNullOrEmpty(where))
                    where = "-1";
                // This is the same URL that FindAll builds for the same filter, so the server
                // decides what comes back. Only the timeout differs, at 60 seconds.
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
                // With no method name or no parameters this returns null and sends nothing. A null
                // parameters array makes Any throw ArgumentNullException.
                if (string.IsNullOrEmpty(methodName) || !parameters.Any())
                    return null;

                string parametrosString = "";
                foreach (string item in parameters)
                {
                    // Each parameter is followed by a slash and the method name comes last. For
                    // example, {"5","abc"} with "Busca" gives ".../api/Produto/5/abc/Busca".
                    parametrosString += item+"/";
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
                // This is the same URL as Get, but the caller picks the timeout in seconds.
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
                // Null comes back both for empty input and when Post reports a non-2xx status, so
                // callers cannot tell the two cases apart.
                if (string.IsNullOrEmpty(methodName) || string.IsNullOrEmpty(json))
                    return null;
                
                string url = _url + "/api/" + typeof(T).Name + "/" + methodName;

                KeyValuePair<bool, string> retorno = RequestClass.Post(url, json, 100);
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

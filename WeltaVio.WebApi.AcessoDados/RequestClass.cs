/*
 * Provides static HTTP helpers over HttpWebRequest that the data-access classes use.
 * RequestWcfRest and Request send GETs, Post sends a JSON body and returns a success flag with the
 * reply, and Delete sends a DELETE. Each helper converts its timeout from seconds to milliseconds
 * and reads the whole response as a string. Exceptions are passed on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


namespace WeltaVio.WebApi.AcessoDados
{
    public class RequestClass
    {

        /// <summary>
        /// Builds "url/methodName?where=escaped-filter", and a null filter becomes an empty query
        /// value.
        /// </summary>
        public static string RequestWcfRest(string url, string methodName, string parameters, int timeoutInSeconds)
        {

            HttpWebRequest request = null;
            try
            {

                // EscapeDataString keeps spaces and "=" inside the value. For example, "Cnpj =
                // 123" becomes "Cnpj%20%3D%20123".
                request = WebRequest.Create(url + "/" + methodName + "?where=" + Uri.EscapeDataString(parameters ?? "")) as HttpWebRequest;
                request.Method = "GET";
                request.ProtocolVersion = HttpVersion.Version10;
                request.ContentType = "application/x-www-form-urlencoded";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0; .NET CLR 1.1.4322)";
                // The timeout is given in seconds but HttpWebRequest expects milliseconds, so 30
                // becomes 30000.
                request.Timeout = timeoutInSeconds * 1000;

                // If the server asks for authentication, the credentials of the current process
                // are sent.
                request.UseDefaultCredentials = true;
                HttpWebResponse response = null;

                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (Exception)
                {
                    throw;
                }
                
                // The body is decoded as UTF-8 whatever charset the response declares.
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string retorno_final = reader.ReadToEnd();

                reader.Close();
                reader.Dispose();
                response.Close();
                response.Dispose();
                return retorno_final;
            }
            catch (WebException ex)
            {
                // A WebException carrying a response, such as an HTTP error status, has its body
                // read before the exception is thrown on to the caller.
                if (ex.Response != null)
                {
                    StreamReader reader = new StreamReader(ex.Response.GetResponseStream());
                    string respon = reader.ReadToEnd();
                    reader.Close();
                }
                throw ex;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public static string Request(string url, string methodName, string parameters, int timeoutInSeconds)
        {

            HttpWebRequest request = null;
            try
            {

                // The URL is requested as given, so callers must build the full path.
                request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "GET";
                request.ProtocolVersion = HttpVersion.Version10;
                request.Accept = "text/json";
                request.ContentType = "text/json";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0; .NET CLR 1.1.4322)";
                request.Timeout = timeoutInSeconds * 1000;

                request.UseDefaultCredentials = true;
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (Exception)
                {
                    throw;
                }
                
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string retorno_final = reader.ReadToEnd();

                reader.Close();
                reader.Dispose();
                response.Close();
                response.Dispose();
                return retorno_final;
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    StreamReader reader = new StreamReader(ex.Response.GetResponseStream());
                    string respon = reader.ReadToEnd();
                    reader.Close();
                }
                throw ex;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public static KeyValuePair<bool, string> Post(string url, string json, int timeoutInSeconds)
        {
            try
            {
                // Create a request using a URL that can receive a post. 
                WebRequest request = WebRequest.Create(url);

                request.Method = "POST";

                // ContentLength must be the UTF-8 byte count and not the character count. For
                // example, "é" is one character but two bytes.
                byte[] bytesArray = Encoding.UTF8.GetBytes(json);

                request.ContentType = "application/json";
                request.ContentLength = bytesArray.Length;
                ((HttpWebRequest)request).Accept = "text/json";
                // The timeout covers getting the request stream and the response, in milliseconds.
                request.Timeout = timeoutInSeconds*1000;

                // Get the request stream.
                Stream dataStream = request.GetRequestStream();

                // Write the data to the request stream.
                dataStream.Write(bytesArray, 0, bytesArray.Length);

                // Close the Stream object.
                dataStream.Close();

                // Get the response.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //Ver se deu Certo
                var retorno = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                // The status description and body are written to the console as well as returned.
                Console.WriteLine(response.StatusDescription);

                // Get the stream containing content returned by the server.
                dataStream = response.GetResponseStream();

                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(dataStream);

                // Read the content.
                string responseFromServer = reader.ReadToEnd();

                // Display the content.
                Console.WriteLine(responseFromServer);

                // Clean up the streams.
                reader.Close();
                dataStream.Close();
                response.Close();
                // Key is true only for statuses 200 to 299. GetResponse throws WebException on
                // error statuses, so most failures reach the caller as exceptions instead of a
                // false Key.
                return new KeyValuePair<bool, string>(retorno,responseFromServer);
                
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void Delete(string url, int timeoutInSeconds)
        {

            try
            {
                // Create a request using a URL that can receive a post. 
                WebRequest request = WebRequest.Create(url);

                request.Method = "DELETE";
                request.ContentType = "application/json";
                // Zero or negative timeouts fall back to 40 seconds, and 40 becomes 40000 ms. The
                // request stream is then opened and closed with nothing written, so the DELETE
                // carries an empty body.
                request.Timeout = timeoutInSeconds > 0 ? timeoutInSeconds * 1000 : 40000;

                // Get the request stream.
                Stream dataStream = request.GetRequestStream();
   
                // Close the Stream object.
                dataStream.Close();

                // Get the response.
                WebResponse response = request.GetResponse();

                Console.WriteLine(((HttpWebResponse)response).StatusDescription);

                // The reply is read only to print it, and Delete returns nothing.
                dataStream = response.GetResponseStream();

                StreamReader reader = new StreamReader(dataStream);

                string responseFromServer = reader.ReadToEnd();

                Console.WriteLine(responseFromServer);

                reader.Close();
                dataStream.Close();
                response.Close();

            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}

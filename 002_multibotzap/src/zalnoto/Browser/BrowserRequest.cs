/*
 * Fetches a page body with an HTTP GET that carries a session's cookie header. Any failure is
 * logged through ConstantsCtr and becomes null, so callers check for null rather than catch.
 */
using System;
using System.IO;
using System.Net;
using zalnoto.Constants;

namespace zalnoto.Browser
{
    public static class BrowserRequest
    {
        public static string nameClass = "BrowserRequest";

        /// <summary>
        /// GET com os cookies da sessão; devolve o corpo, ou null em falha.
        /// </summary>
        public static string requestUrl(string url, string cookies)
        {
            try
            {
                var requisicao = (HttpWebRequest)WebRequest.Create(url);
                // The whole cookie string, such as "a=1; b=2", goes into one Cookie header exactly
                // as given; no CookieContainer is involved.
                requisicao.Headers[HttpRequestHeader.Cookie] = cookies;
                // GetResponse throws a WebException for error status codes such as 404 or 500, so
                // those also end in the catch and give null.
                using (var resposta = requisicao.GetResponse())
                using (var leitor = new StreamReader(resposta.GetResponseStream()))
                    return leitor.ReadToEnd();
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
                return null;
            }
        }
    }
}

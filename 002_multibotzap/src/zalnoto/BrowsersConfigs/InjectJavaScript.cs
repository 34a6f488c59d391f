using Microsoft.Web.WebView2.WinForms;
using System;
using System.Threading.Tasks;

namespace zalnoto.BrowsersConfigs
{
    /// <summary>
    /// Runs a script in the page of a WebView2 and returns the JSON text of its value (as
    /// ExecuteScriptAsync gives it: "true", "[...]", "{...}", "\"texto\""), or null when there
    /// is no browser or page, or the value is null/undefined.
    ///
    /// How a value comes back:
    /// - A script that starts with "await" is one expression. ExecuteScriptAsync does not wait
    ///   for promises, so it goes inside an async function that keeps the settled value in
    ///   window.__mbzR['chave'], and the sent text answers the marker "__mbz_pendente__". While
    ///   the answer is that marker, a short read-back script (which names __mbzR) is sent every
    ///   50 ms until it answers the value (or null, if the page was reloaded meanwhile).
    /// - Any other script (statements, the big add-on scripts) is sent unchanged, so its
    ///   declarations stay global; its answer is the JSON of its completion value.
    /// A page that answers the value at once (the WebView2 stand-in's page function) is never
    /// polled. The script always runs on the browser control's UI thread.
    /// </summary>
    public static class InjectJavaScript
    {
        private const string Pendente = "\"__mbz_pendente__\"";

        // O terceiro parâmetro fica pela assinatura dos chamadores: nenhum passa true e nada depende dele.
        public static async Task<dynamic> injectScript(string script, WebView2 browser, bool opcional = false)
        {
            if (browser == null) return null;

            string texto = script;
            string chave = null;
            if (script.TrimStart().StartsWith("await"))
            {
                chave = Guid.NewGuid().ToString("N");
                texto = "(function(r){r['" + chave + "']=null;(async()=>(" + script.Trim().TrimEnd(';') + "\n))()"
                      + ".then(function(v){r['" + chave + "']={v:v};},function(){r['" + chave + "']={v:null};});"
                      + "return '__mbz_pendente__';})(window.__mbzR=window.__mbzR||{})";
            }

            string resposta = await Executar(texto, browser);
            while (chave != null && resposta == Pendente)
            {
                await Task.Delay(50);
                resposta = await Executar("(function(r){var x=r['" + chave + "'];return x===undefined?null:x===null?'__mbz_pendente__':(delete r['"
                                        + chave + "'],x.v);})(window.__mbzR||{})", browser);
            }
            return resposta == null || resposta == "null" ? null : resposta;
        }

        private static Task<string> Executar(string texto, WebView2 browser)
        {
            if (browser.InvokeRequired)
            {
                return (Task<string>)browser.Invoke(new Func<Task<string>>(() => Executar(texto, browser)));
            }
            return browser.CoreWebView2 == null ? Task.FromResult<string>(null) : browser.CoreWebView2.ExecuteScriptAsync(texto);
        }
    }
}

/*
 * Reads and acts on the signed-in WhatsApp account by running scripts in a WebView2 page. Each
 * call sends one "await window.MBZ..." expression through InjectJavaScript.injectScript and turns
 * the JSON text answer into a value, with a fallback when the answer is null. Contact and group
 * ids are built from Filter.ValidateNumber plus a suffix. Failures are reported through
 * ConstantsCtr.ErrorMessage under nameClass.
 */
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Model;

namespace zalnoto.WhatsApp
{
    public static class Profile
    {
        public static string nameClass = "Profile";

        /// <summary>
        /// Endereço da foto da própria conta, ou null.
        /// </summary>
        public static async Task<string> getImageProfile(WebView2 browser)
        {
            var resposta = await InjectJavaScript.injectScript("await window.MBZ.foto(null)", browser);
            // CleanResponseJson unwraps a JSON string answer, so a quoted address becomes the bare
            // address text.
            return resposta == null ? null : Utils.CleanResponseJson((string)resposta);
        }

        /// <summary>
        /// Número e nome da própria conta; vazios quando a página não responde.
        /// </summary>
        public static async Task<ModelDataUser> getProfileData(WebView2 browser)
        {
            var resposta = await InjectJavaScript.injectScript("await window.MBZ.perfil()", browser);
            // A null answer and a JSON "null" answer (Newtonsoft deserializes it to null) both
            // fall back to an empty number and name.
            return (resposta == null ? null : JsonConvert.DeserializeObject<ModelDataUser>((string)resposta)) ?? new ModelDataUser { Number = "", Name = "" };
        }

        /// <summary>
        /// Exceptions from an async void method reach no caller, so they are caught here and
        /// reported instead.
        /// </summary>
        public static async void logout(BrowserControl browser)
        {
            try
            {
                await InjectJavaScript.injectScript("await window.MBZ.sair()", browser.WebViewBrowser);
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        /// <summary>
        /// Endereço da foto de um contato ou grupo, ou "False" quando não há.
        /// </summary>
        public static async Task<string> getImage(WebView2 browser, string number, bool isGroup, int typesend, bool numberid)
        {
            string id = Filter.ValidateNumber(numberid, number) + (numberid ? "@lid" : isGroup ? "@g.us" : "@c.us");
            // SerializeObject quotes and escapes the id, so it enters the script as a JavaScript
            // string literal.
            var resposta = await InjectJavaScript.injectScript("await window.MBZ.foto(" + JsonConvert.SerializeObject(id) + ")", browser);
            return resposta == null ? "False" : Utils.CleanResponseJson((string)resposta);
        }
    }
}

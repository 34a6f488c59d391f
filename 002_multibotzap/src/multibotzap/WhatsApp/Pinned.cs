/*
 * Pins or unpins one chat by building a suffixed chat id and passing it with the pin flag to
 * window.WAPI.pinnedAddOrRemove, logging any exception instead of throwing.
 */
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Model;
using multibotzap.View;
using System;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;

namespace multibotzap.WhatsApp
{
    public class Pinned
    {
        public static string nameClass = "Pinned";

        /// <summary>
        /// Fixa ou desafixa o chat via <c>window.WAPI.pinnedAddOrRemove</c>.
        /// </summary>
        public static async void AddOrRemove(WebView2 WebViewBrowser, string number, bool pinned, bool isgroup, int typesend, bool numberid)
        {
            try
            {
                // @lid takes precedence over the group flag; otherwise the suffix is @g.us for
                // groups and @c.us for contacts.
                var nr = string.Format("{0}{1}", zalnoto.WhatsApp.Filter.ValidateNumber(numberid, number), numberid ? "@lid" : (isgroup ? "@g.us" : "@c.us"));
                // The id is embedded as a quoted JSON string, and the flag becomes the script
                // literal true or false.
                await InjectJavaScript.injectScript($"window.WAPI.pinnedAddOrRemove({Newtonsoft.Json.JsonConvert.SerializeObject(nr)}, {pinned.ToString().ToLower()});", WebViewBrowser);
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(Pinned.nameClass, ex);
            }
        }
    }
}

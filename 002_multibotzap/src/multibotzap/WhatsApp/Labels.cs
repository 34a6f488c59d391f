/*
 * Reads and changes WhatsApp chat labels through window.WAPI functions in a WebView2 page.
 * GetTagsInfo passes the raw script result through Utils.CleanResponseJson before deserializing
 * it. AddOrRemoveTags turns plain numbers into suffixed chat ids and sends the ids and label
 * changes as JSON arguments in a single script call. It is async void, so callers cannot await it,
 * and its errors are logged rather than thrown.
 */
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Model;
using multibotzap.WhatsApp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;

namespace multibotzap.WhatsApp
{
    public class Labels
    {
        public static string nameClass = "Labels";

        /// <summary>
        /// Lê as etiquetas e suas contagens via <c>window.WAPI.getLabelsInfo()</c>.
        /// </summary>
        public static async Task<List<ModelLabelsInfo>> GetTagsInfo(WebView2 chromiumWebBrowser)
        {
            // Any exception, including a deserialization failure, is logged and produces null, the
            // same as an empty script result.
            try
            {
                var result = await InjectJavaScript.injectScript("await window.WAPI.getLabelsInfo()", chromiumWebBrowser);
                if (result != null)
                {
                    return JsonConvert.DeserializeObject<List<ModelLabelsInfo>>(zalnoto.WhatsApp.Utils.CleanResponseJson(result.ToString()));
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }

            return null;
        }

        /// <summary>
        /// Aplica ou remove etiquetas nos chats via <c>window.WAPI.addOrRemoveLabels</c>.
        /// </summary>
        public static async void AddOrRemoveTags(List<string> chatIds, List<ModelLabels> options, WebView2 chromiumWebBrowser, bool isgroup, int typesend, bool numberid)
        {
            try
            {
                var listIds = new List<string>();
                chatIds.ForEach(number =>
                {
                    var number2 = string.Format("{0}{1}", zalnoto.WhatsApp.Filter.ValidateNumber(numberid, number), numberid ? "@lid" : (isgroup ? "@g.us" : "@c.us"));
                    listIds.Add(number2);
                });

                // Both values are embedded as JSON literals, e.g. options becomes
                // [{"labelId":"...","type":"Add"}] and the ids a string array.
                var jsonModel = Newtonsoft.Json.JsonConvert.SerializeObject(options);
                var jsonIds = Newtonsoft.Json.JsonConvert.SerializeObject(listIds);

                // The script's result is not inspected, so a failed label change inside the page
                // is not reported here.
                await InjectJavaScript.injectScript($"await window.WAPI.addOrRemoveLabels({jsonIds}, {jsonModel})", chromiumWebBrowser);
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }
    }

    /// <summary>
    /// Referência de etiqueta para alteração. <c>type</c>: "Add" ou "Remove".
    /// </summary>
    public class ModelLabels
    {
        public string labelId { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// Etiqueta com contagem.
    /// </summary>
    public class ModelLabelsInfo
    {
        public string id { get; set; }
        public string name { get; set; }
        public int? colorIndex { get; set; }
        public string count { get; set; }
    }
}

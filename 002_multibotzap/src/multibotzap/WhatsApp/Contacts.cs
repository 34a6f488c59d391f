/*
 * Reads the contact and chat lists from a WhatsApp Web page hosted in a WebView2 by injecting a
 * script that calls window.MBZ.pessoas, then turns the returned JSON array into ModelContacts
 * rows. getContacts and getChats share Pessoas and differ only in the list kind passed to the page
 * and the type label stored on each row. All rows share one lazily built 40x40 default photo. A
 * JSON shape for contacts and an abstract converter that unescapes a string token before
 * deserializing it are also declared here.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace multibotzap.WhatsApp
{
    public static class Contacts
    {
        private static System.Drawing.Image fotoPadrao;
        public static string nameClass = "Contacts";
        public static async Task<List<multibotzap.Model.ModelContacts>> getContacts(Microsoft.Web.WebView2.WinForms.WebView2 chromiumWebBrowser)
        {
            return await Pessoas(chromiumWebBrowser, "contatos", "Contact");
        }
        public static async Task<List<multibotzap.Model.ModelContacts>> getChats(Microsoft.Web.WebView2.WinForms.WebView2 chromiumWebBrowser)
        {
            return await Pessoas(chromiumWebBrowser, "conversas", "Chat");
        }
        /// <summary>
        /// Built on first read and cached in fotoPadrao, so later reads return the same Image
        /// instance.
        /// </summary>
        public static System.Drawing.Image FotoPadrao => fotoPadrao ?? (fotoPadrao = zalnoto.WhatsApp.Utils.ResizeImage(multibotzap.Properties.Resources.profilezp, 40, 40));
        private static async Task<List<multibotzap.Model.ModelContacts>> Pessoas(Microsoft.Web.WebView2.WinForms.WebView2 chromiumWebBrowser, string tipo, string rotulo)
        {
            var lista = new List<multibotzap.Model.ModelContacts>();

            // When window.MBZ is absent the script resolves to an empty array, so the result is an
            // empty list rather than null.
            var script = await zalnoto.BrowsersConfigs.InjectJavaScript.injectScript("await Promise.resolve(window.MBZ ? window.MBZ.pessoas('" + tipo + "') : [])", chromiumWebBrowser, false);

            if (script == null)
            {
                // Callers must handle both a null result here and an empty list.
                return null;
            }
            try
            {
                foreach (JToken item in JArray.Parse(Convert.ToString(script)))
                {
                    var id = (string)item["id"] ?? "";
                    var number = zalnoto.WhatsApp.Filter.ValidateNumber(false, id);

                    // Entries whose validated number has fewer than 10 characters are skipped and
                    // produce no row.
                    if (number.Length < 10)
                    {
                        continue;
                    }

                    var nome = ((string)item["name"] ?? "").Trim();

                    // sem nome real: o WA usa o proprio numero como "nome" — nao mostra isso na coluna.
                    if (Regex.Replace(nome, "[^0-9]", "") == number)
                    {
                        nome = "";
                    }

                    lista.Add(new multibotzap.Model.ModelContacts
                    {
                        name = nome,
                        number = number,
                        foto = FotoPadrao,
                        business = (item["isBusiness"]?.Value<bool?>() ?? false) ? "Sim" : "Não",
                        type = rotulo,
                        custom = "Default",
                        url = ""
                    });
                }
            }
            catch (Exception ex)
            {
                // On a parse or field error the exception is reported and the rows collected
                // before it are still returned.
                zalnoto.Constants.ConstantsCtr.ErrorMessage(nameClass, ex);
            }

            return lista;
        }
    }

    public class ModelWbContacts
    {
        public string pushname { get; set; }
        [JsonIgnore]
        public string verifiedName { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string formattedName { get; set; }
        public object profilePicThumb { get; set; }
        public bool isBusiness { get; set; }
    }

    public abstract class CustomModelConverter : JsonConverter<ModelWbContacts>
    {
        public override ModelWbContacts ReadJson(JsonReader reader, Type objectType,
            ModelWbContacts existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // The token value is treated as escaped JSON text; Regex.Unescape turns sequences such
            // as \" back into quotes before it is parsed.
            return JsonConvert.DeserializeObject<ModelWbContacts>(Regex.Unescape(reader.Value.ToString()));
        }
    }
}

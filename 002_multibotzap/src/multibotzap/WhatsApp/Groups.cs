/*
 * Reads WhatsApp Web group data from a WebView2 page by running scripts against a window.MBZ
 * object and deserializing their JSON results with Newtonsoft.Json. getGroupsInModel builds on
 * getGroups to produce rows for the UI grid. A null return means the script gave no result, while
 * an empty list can mean no groups or a parse failure. Parse errors are logged through
 * ConstantsCtr.ErrorMessage, tagged with nameClass.
 */
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;

namespace multibotzap.WhatsApp
{
    public static class Groups
    {
        public static string nameClass = "Groups";

        /// <summary>
        /// Obtém os grupos via <c>window.MBZ.grupos()</c> e os desserializa em <see cref="ModelWbGroups"/>.
        /// </summary>
        public static async Task<List<ModelWbGroups>> getGroups(WebView2 chromiumWebBrowser)
        {
            // When window.MBZ is absent, the script evaluates to an empty array instead of calling
            // grupos().
            var result = await InjectJavaScript.injectScript("await Promise.resolve(window.MBZ ? window.MBZ.grupos() : [])", chromiumWebBrowser);
            // A null script result is passed through as null, separate from the empty-list cases
            // below.
            if (result == null)
            {
                return null;
            }

            try
            {
                // A JSON "null" deserializes to null and is replaced here by an empty list.
                return JsonConvert.DeserializeObject<List<ModelWbGroups>>(Convert.ToString(result)) ?? new List<ModelWbGroups>();
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
                return new List<ModelWbGroups>();
            }
        }

        /// <summary>
        /// Lista os participantes do grupo via <c>window.MBZ.membros</c>, passando o id serializado em JSON.
        /// </summary>
        public static async Task<ModelWbGroupsParticipants> getParticipantsGroups(WebView2 chromiumWebBrowser, string id)
        {
            var arg = JsonConvert.SerializeObject(id ?? "");
            var result = await InjectJavaScript.injectScript(
                $"await (window.MBZ ? window.MBZ.membros({arg}) : Promise.resolve(null))",
                chromiumWebBrowser);
            if (result == null)
            {
                return null;
            }

            try
            {
                // Unlike getGroups, a null deserialization result is returned as is rather than
                // replaced.
                return JsonConvert.DeserializeObject<ModelWbGroupsParticipants>(Convert.ToString(result));
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
                return null;
            }
        }

        /// <summary>
        /// Converte os grupos para a lista da UI <see cref="ModelGroups"/> (número contendo <c>@g.us</c>).
        /// </summary>
        public static async Task<List<ModelGroups>> getGroupsInModel(WebView2 chromiumWebBrowser)
        {
            var data = await Groups.getGroups(chromiumWebBrowser);
            if (data == null)
            {
                return null;
            }

            // Drops null entries and any entry whose number lacks @g.us; a null number counts as
            // empty and is dropped.
            return data
                .Where(g => g != null && (g.number ?? "").Contains("@g.us"))
                .Select(g =>
                {
                    var name = g.name ?? "";
                    // A missing participant list yields counts of "0" rather than an exception.
                    var participants = g.participants ?? new List<ModelParticipantAssign>();
                    // Counts are stored as decimal strings, and a member with either admin flag
                    // counts once. For example, members flagged admin, super admin, both, and
                    // neither give participants "4" and admins "3".
                    return new ModelGroups()
                    {
                        name = name,
                        number = g.number,
                        foto = Contacts.FotoPadrao,
                        type = "Group",
                        url = "",
                        participants = participants.Count.ToString(),
                        admins = participants.Count(e => e.isAdmin || e.isSuperAdmin).ToString(),
                    };
                })
                .ToList();
        }
    }

    /// <summary>
    /// Grupo retornado por <c>grupos()</c>.
    /// </summary>
    public class ModelWbGroups
    {
        /// <summary>
        /// Property names must match the JSON keys produced by grupos(); Newtonsoft matches them
        /// case-insensitively by default.
        /// </summary>
        public string name { get; set; }
        public string number { get; set; }
        public List<ModelParticipantAssign> participants { get; set; }
    }

    /// <summary>
    /// Membro resumido de um grupo.
    /// </summary>
    public class ModelParticipantAssign
    {
        public string name { get; set; }
        public string number { get; set; }
        public bool isSuperAdmin { get; set; }
        public bool isAdmin { get; set; }
        public string profilePicThumb { get; set; }
    }

    /// <summary>
    /// Envelope de participantes vindo de <c>MBZ.membros</c>.
    /// </summary>
    public class ModelWbGroupsParticipants
    {
        public int total { get; set; }
        public int escondidos { get; set; }
        public string id { get; set; }
        public string subject { get; set; }
        public List<ModelParticipant> participants { get; set; }
    }

    /// <summary>
    /// Participante individual.
    /// </summary>
    public class ModelParticipant
    {
        public string id { get; set; }
        public string name { get; set; }
        public bool isSuperAdmin { get; set; }
        public bool isAdmin { get; set; }
    }
}

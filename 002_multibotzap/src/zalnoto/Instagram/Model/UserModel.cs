/*
 * Minimal shape of a linked account block: FbInfo holds an optional linked_fb_user, which carries
 * only a name.
 */
using Newtonsoft.Json;

namespace zalnoto.Instagram.Model
{
    public class profileFbinfo
    {
        [JsonProperty(PropertyName = "name", Required = Required.Default)]
        public string name { get; set; }
    }

    public class FbInfo
    {
        /// <summary>
        /// A public field rather than a property; Newtonsoft still binds it, and it stays null when
        /// the key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "linked_fb_user", Required = Required.Default)]
        public profileFbinfo linked_fb_user = null;
    }
}

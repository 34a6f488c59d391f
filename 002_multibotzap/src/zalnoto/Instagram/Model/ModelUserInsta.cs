/*
 * JSON shapes for a user info response. ModelUserInsta pairs the user object with a status string
 * that ProfileInsta.getInfoProfile sets to "error" on failure. The user type lives in the
 * multibotzap namespace. The other classes here are not referenced by ModelUserInsta in this file.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace zalnoto.Instagram.Model
{
    public class ModelUserInsta
    {
        /// <summary>
        /// Required.Default lets a response without a "user" key deserialize with user left null
        /// instead of throwing.
        /// </summary>
        [JsonProperty(PropertyName = "user", Required = Required.Default)]
        public multibotzap.Instagram.Model.User user { get; set; }
        public string status { get; set; }
    }


    public class BioLink1
    {
        public string link_id { get; set; }
        public string url { get; set; }
        public string lynx_url { get; set; }
        public string link_type { get; set; }
        public string title { get; set; }
        public bool open_external_url_with_in_app_browser { get; set; }
    }

    public class CreatorShoppingInfo
    {
        public List<object> linked_merchant_accounts { get; set; }
    }

    public class FanClubInfo
    {
        /// <summary>
        /// These are typed as object, so any JSON value, including null, deserializes into them
        /// without a type error.
        /// </summary>
        public object fan_club_id { get; set; }
        public object fan_club_name { get; set; }
        public object is_fan_club_referral_eligible { get; set; }
        public object fan_consideration_page_revamp_eligiblity { get; set; }
        public object is_fan_club_gifting_eligible { get; set; }
    }

    public class HdProfilePicUrlInfo
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class HdProfilePicVersion
    {
        public int width { get; set; }
        public int height { get; set; }
        public string url { get; set; }
    }

    public class PinnedChannelsInfo
    {
        /// <summary>
        /// Elements stay untyped because this model has no channel class.
        /// </summary>
        public List<object> pinned_channels_list { get; set; }
        public bool has_public_channels { get; set; }
    }
}

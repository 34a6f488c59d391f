/*
 * Plain Json.NET model for one user record. Each property has a public getter and setter and a
 * JsonProperty whose name equals the member name, so JSON keys map one-to-one onto the snake_case
 * properties. Deserialization creates the object with the default constructor and fills it through
 * the setters. A key missing from the JSON leaves its member at the type default (0, false or
 * null), because every mapping uses Required.Default. Nested objects go to typed classes, loosely
 * shaped values go to object or List<object>, and JsonIgnore excludes two members.
 */
namespace multibotzap.Instagram.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    /// <summary>
    /// Has no constructor or logic, so any checking of the deserialized values happens wherever a
    /// User is used.
    /// </summary>
    public class User
    {

        /// <summary>
        /// Required.Default lets the key be missing or null without failing the required check.
        /// However, a JSON null for a value-type member such as this bool still fails conversion,
        /// because bool cannot hold null.
        /// </summary>
        [JsonProperty(PropertyName = "has_anonymous_profile_picture", Required = Required.Default)]
        public bool has_anonymous_profile_picture { get; set; }

        /// <summary>
        /// Counts are int, so a JSON number above 2,147,483,647 fails to read rather than wrapping
        /// around.
        /// </summary>
        [JsonProperty(PropertyName = "follower_count", Required = Required.Default)]
        public int follower_count { get; set; }

        [JsonProperty(PropertyName = "media_count", Required = Required.Default)]
        public int media_count { get; set; }

        [JsonProperty(PropertyName = "following_count", Required = Required.Default)]
        public int following_count { get; set; }

        [JsonProperty(PropertyName = "following_tag_count", Required = Required.Default)]
        public int following_tag_count { get; set; }

        /// <summary>
        /// Identifiers such as this one are long, which holds values up to
        /// 9,223,372,036,854,775,807, far beyond the int range of the counts.
        /// </summary>
        [JsonProperty(PropertyName = "ads_page_id", Required = Required.Default)]
        public long ads_page_id { get; set; }

        [JsonProperty(PropertyName = "ads_page_name", Required = Required.Default)]
        public string ads_page_name { get; set; }

        /// <summary>
        /// Stored as text, so the value is kept as given and never parsed into a number here.
        /// </summary>
        [JsonProperty(PropertyName = "fbid_v2", Required = Required.Default)]
        public string fbid_v2 { get; set; }

        /// <summary>
        /// Each element of the JSON array becomes one BioLink, in array order. An absent key leaves
        /// the list null rather than empty, so iterating it needs a null check.
        /// </summary>
        [JsonProperty(PropertyName = "bio_links", Required = Required.Default)]
        public List<BioLink> bio_links { get; set; }

        [JsonProperty(PropertyName = "can_add_fb_group_link_on_profile", Required = Required.Default)]
        public bool can_add_fb_group_link_on_profile { get; set; }

        [JsonProperty(PropertyName = "external_url", Required = Required.Default)]
        public string external_url { get; set; }

        [JsonProperty(PropertyName = "external_lynx_url", Required = Required.Default)]
        public string external_lynx_url { get; set; }

        [JsonProperty(PropertyName = "show_shoppable_feed", Required = Required.Default)]
        public bool show_shoppable_feed { get; set; }

        [JsonProperty(PropertyName = "merchant_checkout_style", Required = Required.Default)]
        public string merchant_checkout_style { get; set; }

        [JsonProperty(PropertyName = "seller_shoppable_feed_type", Required = Required.Default)]
        public string seller_shoppable_feed_type { get; set; }

        [JsonProperty(PropertyName = "has_guides", Required = Required.Default)]
        public bool has_guides { get; set; }

        /// <summary>
        /// Nested JSON object read into HdProfilePicUrlInfo; the member stays null when the key is
        /// absent or null.
        /// </summary>
        [JsonProperty(PropertyName = "hd_profile_pic_url_info", Required = Required.Default)]
        public HdProfilePicUrlInfo hd_profile_pic_url_info { get; set; }

        /// <summary>
        /// One HdProfilePicVersion for each array element, kept in the JSON's order.
        /// </summary>
        [JsonProperty(PropertyName = "hd_profile_pic_versions", Required = Required.Default)]
        public List<HdProfilePicVersion> hd_profile_pic_versions { get; set; }

        [JsonProperty(PropertyName = "is_favorite", Required = Required.Default)]
        public bool is_favorite { get; set; }

        [JsonProperty(PropertyName = "is_favorite_for_stories", Required = Required.Default)]
        public bool is_favorite_for_stories { get; set; }

        [JsonProperty(PropertyName = "is_favorite_for_igtv", Required = Required.Default)]
        public bool is_favorite_for_igtv { get; set; }

        [JsonProperty(PropertyName = "live_subscription_status", Required = Required.Default)]
        public string live_subscription_status { get; set; }

        [JsonProperty(PropertyName = "usertags_count", Required = Required.Default)]
        public int usertags_count { get; set; }

        [JsonProperty(PropertyName = "total_clips_count", Required = Required.Default)]
        public int total_clips_count { get; set; }

        [JsonProperty(PropertyName = "total_igtv_videos", Required = Required.Default)]
        public int total_igtv_videos { get; set; }

        /// <summary>
        /// Plain biography text. biography_with_entities is read separately into
        /// BiographyWithEntities, and this class does nothing to keep the two in step.
        /// </summary>
        [JsonProperty(PropertyName = "biography", Required = Required.Default)]
        public string biography { get; set; }

        [JsonProperty(PropertyName = "biography_with_entities", Required = Required.Default)]
        public BiographyWithEntities biography_with_entities { get; set; }

        [JsonProperty(PropertyName = "show_fb_link_on_profile", Required = Required.Default)]
        public bool show_fb_link_on_profile { get; set; }

        /// <summary>
        /// Held as a raw int; this class defines no enum or meaning for the code values, and the
        /// same holds for account_type and professional_conversion_suggested_account_type.
        /// </summary>
        [JsonProperty(PropertyName = "primary_profile_link_type", Required = Required.Default)]
        public int primary_profile_link_type { get; set; }

        [JsonProperty(PropertyName = "has_biography_translation", Required = Required.Default)]
        public bool has_biography_translation { get; set; }

        [JsonProperty(PropertyName = "can_hide_category", Required = Required.Default)]
        public bool can_hide_category { get; set; }

        [JsonProperty(PropertyName = "can_hide_public_contacts", Required = Required.Default)]
        public bool can_hide_public_contacts { get; set; }

        [JsonProperty(PropertyName = "should_show_category", Required = Required.Default)]
        public bool should_show_category { get; set; }

        [JsonProperty(PropertyName = "category_id", Required = Required.Default)]
        public long category_id { get; set; }

        [JsonProperty(PropertyName = "is_category_tappable", Required = Required.Default)]
        public bool is_category_tappable { get; set; }

        [JsonProperty(PropertyName = "should_show_public_contacts", Required = Required.Default)]
        public bool should_show_public_contacts { get; set; }

        [JsonProperty(PropertyName = "is_eligible_for_smb_support_flow", Required = Required.Default)]
        public bool is_eligible_for_smb_support_flow { get; set; }

        [JsonProperty(PropertyName = "is_eligible_for_lead_center", Required = Required.Default)]
        public bool is_eligible_for_lead_center { get; set; }

        [JsonProperty(PropertyName = "is_experienced_advertiser", Required = Required.Default)]
        public bool is_experienced_advertiser { get; set; }

        [JsonProperty(PropertyName = "lead_details_app_id", Required = Required.Default)]
        public string lead_details_app_id { get; set; }

        [JsonProperty(PropertyName = "is_business", Required = Required.Default)]
        public bool is_business { get; set; }

        [JsonProperty(PropertyName = "professional_conversion_suggested_account_type", Required = Required.Default)]
        public int professional_conversion_suggested_account_type { get; set; }

        [JsonProperty(PropertyName = "account_type", Required = Required.Default)]
        public int account_type { get; set; }

        [JsonProperty(PropertyName = "direct_messaging", Required = Required.Default)]
        public string direct_messaging { get; set; }

        [JsonProperty(PropertyName = "instagram_location_id", Required = Required.Default)]
        public string instagram_location_id { get; set; }

        [JsonProperty(PropertyName = "address_street", Required = Required.Default)]
        public string address_street { get; set; }

        [JsonProperty(PropertyName = "business_contact_method", Required = Required.Default)]
        public string business_contact_method { get; set; }

        /// <summary>
        /// JsonIgnore takes precedence over the JsonProperty on the same member, so Json.NET
        /// neither reads nor writes city_id. It stays 0 unless code sets it.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(PropertyName = "city_id", Required = Required.Default)]
        public long city_id { get; set; }

        [JsonProperty(PropertyName = "city_name", Required = Required.Default)]
        public string city_name { get; set; }

        [JsonProperty(PropertyName = "contact_phone_number", Required = Required.Default)]
        public string contact_phone_number { get; set; }

        [JsonProperty(PropertyName = "is_profile_audio_call_enabled", Required = Required.Default)]
        public bool is_profile_audio_call_enabled { get; set; }

        /// <summary>
        /// Coordinates are double. An absent key gives 0.0, which this class cannot tell apart from
        /// a real zero.
        /// </summary>
        [JsonProperty(PropertyName = "latitude", Required = Required.Default)]
        public double latitude { get; set; }

        [JsonProperty(PropertyName = "longitude", Required = Required.Default)]
        public double longitude { get; set; }

        [JsonProperty(PropertyName = "public_email", Required = Required.Default)]
        public string public_email { get; set; }

        /// <summary>
        /// The phone parts are strings, so leading zeros and a plus sign are kept exactly as given.
        /// </summary>
        [JsonProperty(PropertyName = "public_phone_country_code", Required = Required.Default)]
        public string public_phone_country_code { get; set; }

        [JsonProperty(PropertyName = "public_phone_number", Required = Required.Default)]
        public string public_phone_number { get; set; }

        [JsonProperty(PropertyName = "zip", Required = Required.Default)]
        public string zip { get; set; }

        [JsonProperty(PropertyName = "mutual_followers_count", Required = Required.Default)]
        public int mutual_followers_count { get; set; }

        [JsonProperty(PropertyName = "profile_context", Required = Required.Default)]
        public string profile_context { get; set; }

        /// <summary>
        /// Elements of a List&lt;object&gt; arrive as Json.NET values, for example a JObject for
        /// each object element, so reading their fields needs a cast.
        /// </summary>
        [JsonProperty(PropertyName = "profile_context_links_with_user_ids", Required = Required.Default)]
        public List<object> profile_context_links_with_user_ids { get; set; }

        [JsonProperty(PropertyName = "profile_context_facepile_users", Required = Required.Default)]
        public List<object> profile_context_facepile_users { get; set; }

        [JsonProperty(PropertyName = "has_chaining", Required = Required.Default)]
        public bool has_chaining { get; set; }

        /// <summary>
        /// pk and pk_id are filled from separate keys, and nothing here keeps the two equal.
        /// </summary>
        [JsonProperty(PropertyName = "pk", Required = Required.Default)]
        public long pk { get; set; }


        [JsonProperty(PropertyName = "pk_id", Required = Required.Default)]
        public long pk_id { get; set; }

        [JsonProperty(PropertyName = "username", Required = Required.Default)]
        public string username { get; set; }

        [JsonProperty(PropertyName = "full_name", Required = Required.Default)]
        public string full_name { get; set; }

        [JsonProperty(PropertyName = "is_private", Required = Required.Default)]
        public bool is_private { get; set; }

        [JsonProperty(PropertyName = "is_verified", Required = Required.Default)]
        public bool is_verified { get; set; }

        [JsonProperty(PropertyName = "profile_pic_id", Required = Required.Default)]
        public string profile_pic_id { get; set; }

        [JsonProperty(PropertyName = "profile_pic_url", Required = Required.Default)]
        public string profile_pic_url { get; set; }

        /// <summary>
        /// An object-typed member receives whatever the JSON holds: a JObject or JArray for
        /// structured values, a long, double, string or bool for primitives, and null when the key
        /// is absent.
        /// </summary>
        [JsonProperty(PropertyName = "current_catalog_id", Required = Required.Default)]
        public object current_catalog_id { get; set; }

        [JsonProperty(PropertyName = "mini_shop_seller_onboarding_status", Required = Required.Default)]
        public object mini_shop_seller_onboarding_status { get; set; }

        [JsonProperty(PropertyName = "shopping_post_onboard_nux_type", Required = Required.Default)]
        public object shopping_post_onboard_nux_type { get; set; }

        /// <summary>
        /// Under default settings Json.NET turns a string that looks like an ISO date into a
        /// DateTime, so this member may hold a DateTime rather than a string.
        /// </summary>
        [JsonProperty(PropertyName = "ads_incentive_expiration_date", Required = Required.Default)]
        public object ads_incentive_expiration_date { get; set; }

        [JsonProperty(PropertyName = "displayed_action_button_partner", Required = Required.Default)]
        public object displayed_action_button_partner { get; set; }

        [JsonProperty(PropertyName = "smb_delivery_partner", Required = Required.Default)]
        public object smb_delivery_partner { get; set; }

        [JsonProperty(PropertyName = "smb_support_delivery_partner", Required = Required.Default)]
        public object smb_support_delivery_partner { get; set; }

        [JsonProperty(PropertyName = "displayed_action_button_type", Required = Required.Default)]
        public string displayed_action_button_type { get; set; }

        [JsonProperty(PropertyName = "smb_support_partner", Required = Required.Default)]
        public object smb_support_partner { get; set; }

        /// <summary>
        /// As with city_id, JsonIgnore wins, so this bool is never filled from JSON and stays
        /// false.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(PropertyName = "is_call_to_action_enabled", Required = Required.Default)]
        public bool is_call_to_action_enabled { get; set; }

        /// <summary>
        /// Because the type is object, a JSON integer such as 3 arrives boxed as a long, and
        /// casting it straight to int throws InvalidCastException.
        /// </summary>
        [JsonProperty(PropertyName = "num_of_admined_pages", Required = Required.Default)]
        public object num_of_admined_pages { get; set; }

        /// <summary>
        /// Text category, filled independently of the numeric category_id above.
        /// </summary>
        [JsonProperty(PropertyName = "category", Required = Required.Default)]
        public string category { get; set; }

        /// <summary>
        /// An empty JSON array gives an empty list, while an absent key gives null.
        /// </summary>
        [JsonProperty(PropertyName = "account_badges", Required = Required.Default)]
        public List<object> account_badges { get; set; }

        [JsonProperty(PropertyName = "pinned_channels_info", Required = Required.Default)]
        public PinnedChannelsInfo pinned_channels_info { get; set; }

        /// <summary>
        /// Held as an int, so a JSON number such as 1 reads fine but a JSON true or false fails to
        /// convert.
        /// </summary>
        [JsonProperty(PropertyName = "third_party_downloads_enabled", Required = Required.Default)]
        public int third_party_downloads_enabled { get; set; }
    }
}

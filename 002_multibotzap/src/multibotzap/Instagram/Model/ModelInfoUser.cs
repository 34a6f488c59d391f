/*
 * Newtonsoft.Json bindings for a user-information response: a top-level object with a user and a
 * status string, plus classes for biography text with entities, bio links, profile picture sizes
 * and pinned channel info. Each property maps to a snake_case JSON key through JsonProperty.
 * Required.Default means an absent or null key leaves the property at its default instead of
 * failing deserialization.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace multibotzap.Instagram.Model
{
    public class ModelInfoUser
    {
        [JsonProperty(PropertyName = "user", Required = Required.Default)]
        public User user { get; set; }
        [JsonProperty(PropertyName = "status", Required = Required.Default)]
        public string status { get; set; }
    }

    /// <summary>
    /// Bio text and its entity list; entities stay untyped objects, so a JSON object item comes
    /// back as whatever Newtonsoft builds for it, such as a JObject.
    /// </summary>
    public class BiographyWithEntities
    {
        [JsonProperty(PropertyName = "raw_text", Required = Required.Default)]
        public string raw_text { get; set; }
        [JsonProperty(PropertyName = "entities", Required = Required.Default)]
        public List<object> entities { get; set; }
    }

    /// <summary>
    /// One link in a profile bio; link_id is a long so ids beyond the int range still parse.
    /// </summary>
    public class BioLink
    {
        [JsonProperty(PropertyName = "link_id", Required = Required.Default)]
        public long link_id { get; set; }
        [JsonProperty(PropertyName = "url", Required = Required.Default)]
        public string url { get; set; }
        [JsonProperty(PropertyName = "lynx_url", Required = Required.Default)]
        public string lynx_url { get; set; }
        [JsonProperty(PropertyName = "link_type", Required = Required.Default)]
        public string link_type { get; set; }
        [JsonProperty(PropertyName = "title", Required = Required.Default)]
        public string title { get; set; }
        /// <summary>
        /// Left false when the key is missing, since bool cannot be null.
        /// </summary>
        [JsonProperty(PropertyName = "open_external_url_with_in_app_browser", Required = Required.Default)]
        public bool open_external_url_with_in_app_browser { get; set; }
    }

    /// <summary>
    /// One size of profile picture: pixel width and height with its URL, the same fields as
    /// HdProfilePicVersion.
    /// </summary>
    public class HdProfilePicUrlInfo
    {
        [JsonProperty(PropertyName = "width", Required = Required.Default)]
        public int width { get; set; }
        [JsonProperty(PropertyName = "height", Required = Required.Default)]
        public int height { get; set; }
        [JsonProperty(PropertyName = "url", Required = Required.Default)]
        public string url { get; set; }
    }

    public class HdProfilePicVersion
    {
        [JsonProperty(PropertyName = "width", Required = Required.Default)]
        public int width { get; set; }
        [JsonProperty(PropertyName = "height", Required = Required.Default)]
        public int height { get; set; }
        [JsonProperty(PropertyName = "url", Required = Required.Default)]
        public string url { get; set; }
    }

    /// <summary>
    /// Pinned channel entries are also kept as untyped objects.
    /// </summary>
    public class PinnedChannelsInfo
    {
        [JsonProperty(PropertyName = "pinned_channels_list", Required = Required.Default)]
        public List<object> pinned_channels_list { get; set; }
        [JsonProperty(PropertyName = "has_public_channels", Required = Required.Default)]
        public bool has_public_channels { get; set; }
    }
}

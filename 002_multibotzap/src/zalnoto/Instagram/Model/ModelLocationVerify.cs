/*
 * JSON shape of a location query response, read through Newtonsoft.Json by
 * LocationInsta.getInfoLocationID. The nesting runs ModelLocationData, Data, Location2, the two
 * edge lists (media and top posts), Edge and then Node, which holds one post. No JsonProperty
 * attributes are used, so each property is matched to the JSON key that has the same name.
 * PageInfo carries the cursor that a caller feeds back in to fetch the next page.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace zalnoto.Instagram.Model
{
    public class ModelLocationData
    {
        public Data data { get; set; }
        /// <summary>
        /// Besides values from the response, LocationInsta sets this itself: "429" when the search
        /// was throttled and "error" when the lookup threw.
        /// </summary>
        public string status { get; set; }
    }





    public class Data
    {
        public Location2 location { get; set; }
    }



    public class Dimensions
    {
        public int height { get; set; }
        public int width { get; set; }
    }

    public class Edge
    {
        public Node node { get; set; }
    }

    public class EdgeLikedBy
    {
        public int count { get; set; }
    }

    public class EdgeLocationToMedia
    {
        public int count { get; set; }
        /// <summary>
        /// has_next_page tells whether more media exist, and end_cursor is what to pass back as
        /// nextpage to getInfoLocationID.
        /// </summary>
        public PageInfo page_info { get; set; }
        public List<Edge> edges { get; set; }
    }

    public class EdgeLocationToTopPosts
    {
        public int count { get; set; }
        public PageInfo page_info { get; set; }
        public List<Edge> edges { get; set; }
    }

    public class EdgeMediaPreviewLike
    {
        public int count { get; set; }
    }

    /// <summary>
    /// The caption reuses Edge, so each caption arrives as a Node, and its text lands in Node.text
    /// while the other Node fields stay at their defaults.
    /// </summary>
    public class EdgeMediaToCaption
    {
        public List<Edge> edges { get; set; }
    }

    public class EdgeMediaToComment
    {
        public int count { get; set; }
    }


    public class Location2
    {
        public string id { get; set; }
        public string name { get; set; }
        public bool has_public_page { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
        public string slug { get; set; }
        public string profile_pic_url { get; set; }
        public EdgeLocationToMedia edge_location_to_media { get; set; }
        public EdgeLocationToTopPosts edge_location_to_top_posts { get; set; }
    }

    public class Node
    {
        public bool comments_disabled { get; set; }
        public string id { get; set; }
        public EdgeMediaToCaption edge_media_to_caption { get; set; }
        public string shortcode { get; set; }
        public EdgeMediaToComment edge_media_to_comment { get; set; }
        public int taken_at_timestamp { get; set; }
        public Dimensions dimensions { get; set; }
        public string display_url { get; set; }
        public EdgeLikedBy edge_liked_by { get; set; }
        public EdgeMediaPreviewLike edge_media_preview_like { get; set; }
        public Owner owner { get; set; }
        public string thumbnail_src { get; set; }
        public List<ThumbnailResource> thumbnail_resources { get; set; }
        public bool is_video { get; set; }
        /// <summary>
        /// Filled only when a Node comes from a caption edge; media nodes leave it null.
        /// </summary>
        public string text { get; set; }
        public int video_view_count { get; set; }
    }

    public class Owner
    {
        public string id { get; set; }
    }

    public class PageInfo
    {
        public bool has_next_page { get; set; }
        /// <summary>
        /// Passed back unchanged as the "after" variable of the next getInfoLocationID call.
        /// </summary>
        public string end_cursor { get; set; }
    }

    public class ThumbnailResource
    {
        public string src { get; set; }
        public int config_width { get; set; }
        public int config_height { get; set; }
    }
}

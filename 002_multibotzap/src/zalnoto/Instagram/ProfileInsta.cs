/*
 * Fetches Instagram profile, user id, follower and hashtag data with the caller's cookie string
 * and deserializes each JSON body into a model. Every method runs the blocking
 * BrowserRequest.requestUrl inside Task.Run. Each lambda returns a Task<T>, which Task.Run
 * unwraps, so awaiting gives the model itself. Any exception, including DeserializeObject throwing
 * on a null body, is logged through ConstantsCtr.ErrorMessage. The caller then gets a fresh model
 * whose status is "error", so it should check status rather than expect an exception. Ids,
 * usernames, counts and cursors are placed into the URLs as they are passed in.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using zalnoto.Browser;
using zalnoto.Constants;
using zalnoto.Instagram.Model;
using zalnoto.Model;

namespace zalnoto.Instagram
{
    public class ProfileInsta
    {
        /// <summary>
        /// Label handed to ConstantsCtr.ErrorMessage so logged errors name this class.
        /// </summary>
        static public string className = "Profile";
        /// <summary>
        /// Takes the cookie string first and the numeric user id second; GetUserID and GetFollowers
        /// take cookies after the identifier.
        /// </summary>
        public static async Task<ModelUserInsta> getInfoProfile(String cookies, string id)
        {
            return await Task.Run(() =>
            {
                try
                {
                    ModelUserInsta data = JsonConvert.DeserializeObject<ModelUserInsta>(BrowserRequest.requestUrl("https://i.instagram.com/api/v1/users/" + id + "/info/", cookies));
                    return Task.FromResult(data);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(className, ex);
                }
                return Task.FromResult(new ModelUserInsta { status = "error" });
            });
        }
        /// <summary>
        /// Resolves a username to a ModelUsername through the web profile endpoint. The result's
        /// status is "error" when the request or the parse fails.
        /// </summary>
        public static async Task<ModelUsername> GetUserID(string username, String cookies)
        {
            return await Task.Run(new Func<Task<ModelUsername>>(() =>
            {
                try
                {

                    ModelUsername data = JsonConvert.DeserializeObject<ModelUsername>(BrowserRequest.requestUrl("https://i.instagram.com/api/v1/users/web_profile_info/?username=" + username, cookies));
                    return Task.FromResult(data);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(className, ex);
                }
                return Task.FromResult(new ModelUsername { status = "error" });
            }));
        }

        /// <summary>
        /// quant is placed unquoted as the JSON number "first", so it must be a numeric string such
        /// as "50"; otherwise the variables stop being valid JSON. page is the cursor from the
        /// previous result and stays empty for the first page.
        /// </summary>
        public static async Task<ModelFollowersInsta> GetFollowers(string id, String cookies, string quant, string page = "")
        {
            return await Task.Run(() =>
            {
                try
                {
                    ModelFollowersInsta data = JsonConvert.DeserializeObject<ModelFollowersInsta>(BrowserRequest.requestUrl("https://www.instagram.com/graphql/query/?query_hash=c76146de99bb02f6415203be841dd25a&variables={ \"id\":\"" + id + "\",\"include_reel\":true,\"fetch_mutual\":true,\"first\":" + quant + "}&after=" + page, cookies));
                    return Task.FromResult(data);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(className, ex);
                }
                return Task.FromResult(new ModelFollowersInsta { status = "error" });
            });
        }


        /// <summary>
        /// The username argument is sent as tag_name, so it must hold the hashtag text. first is
        /// the page size and page is the "after" cursor.
        /// </summary>
        public static async Task<ModelHashtagInsta> GetUsersHashtags(string username, string cookies, string page, int first)
        {
            return await Task.Run(() =>
            {
                try
                {
                    ModelHashtagInsta data = JsonConvert.DeserializeObject<ModelHashtagInsta>(BrowserRequest.requestUrl("https://www.instagram.com/graphql/query/?query_hash=9b498c08113f1e09617a1703c22b2f32&tag_name=" + username + "&first=" + first.ToString() + "&after=" + page, cookies));
                    return Task.FromResult(data);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(className, ex);
                }
                return Task.FromResult(new ModelHashtagInsta { status = "error" });
            });
        }
    }

}

/*
 * Looks up media posted at a place, either by place name or by a known location id.
 * getInfoLocation runs a location search, takes the external_id of the first venue it returns and
 * chains into getInfoLocationID. getInfoLocationID fetches the paged media query and deserializes
 * it into ModelLocationData. The two methods fail differently: getInfoLocation returns a model
 * with status "error" or "429", while getInfoLocationID returns null.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using zalnoto.Browser;
using zalnoto.Constants;
using zalnoto.Instagram.Model;
using zalnoto.Model;

namespace zalnoto.Instagram.Username
{
    public class LocationInsta
    {
        /// <summary>
        /// Label handed to ConstantsCtr.ErrorMessage so logged errors name this class.
        /// </summary>
        static public string className = "Location";

        public static async Task<ModelLocationData> getInfoLocation(string cookies, string name, string quant, string nextpage)
        {

            return await Task.Run(() =>
            {
                try
                {
                    // With a null body the ?? turns it into "", which deserializes to null. The
                    // data.status read below then throws and ends in the catch, so the result is
                    // status "error".
                    ModelLocation data = JsonConvert.DeserializeObject<ModelLocation>(BrowserRequest.requestUrl("https://www.instagram.com/api/v1/web/location_search/?search_query=" + name, cookies) ?? "");

                    // A throttled search is passed up with status "429" instead of "error", so
                    // callers can tell rate limiting apart from other failures.
                    if (data.status.Equals("429"))
                    {
                        return Task.FromResult(new ModelLocationData { status = data.status });
                    }
                    else
                    {
                        // Only the first venue is used. With an empty venue list, indexing throws
                        // and the result becomes status "error". If getInfoLocationID fails, this
                        // path can return null rather than an error model.
                        return getInfoLocationID(cookies, data.venues[0].external_id.ToString(), quant, nextpage);
                    }
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(className, ex);
                }
                return Task.FromResult(new ModelLocationData { status = "error" });
            });
        }

        /// <summary>
        /// idfacebook is the location id placed into the query variables. quant is the page size
        /// and nextpage is the end_cursor from the previous page, or empty for the first page.
        /// </summary>
        public static async Task<ModelLocationData> getInfoLocationID(String cookies, string idfacebook, string quant, string nextpage)
        {
            return await Task.Run(() =>
            {
                try
                {
                    // %22 is the URL-encoded double quote, so the variables decode to JSON. quant
                    // sits there as a bare number, and id and after sit inside quotes.
                    string users = BrowserRequest.requestUrl("https://www.instagram.com/graphql/query/?query_hash=ac38b90f0f3981c42092016a37c59bf7&variables={%22id%22:%22" + idfacebook + "%22,%22first%22:" + quant + ",%22after%22:%22" + nextpage + "%22}", cookies);
                    return users != null ? JsonConvert.DeserializeObject<ModelLocationData>(users ?? "") : null;
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(className, ex);
                }
                // Reached only after an exception, so both a failed request and an error give
                // callers null.
                return null;
            });
        }
    }
}

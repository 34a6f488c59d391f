/*
 * Sends WhatsApp messages by injecting calls to window.WAPI into a WebView2 through
 * InjectJavaScript.injectScript, with each send running inside Task.Run. The chat id for each
 * method is the output of Filter.ValidateNumber with a suffix appended. That suffix is "@lid" when
 * numberid is set, otherwise "@g.us" for groups, otherwise "@c.us". Text values go through
 * JsonConvert.SerializeObject, which quotes and escapes them so they form valid JavaScript string
 * literals. When simulator is set, Text, Option and the voice-note path of Audio send chat states
 * around the send through SimulatorMsg, which waits three seconds per call. Results come back as
 * the script's text output, as null when no success is reported, or as an empty string after an
 * exception.
 */
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Threading.Tasks;
using zalnoto.BrowsersConfigs;
using zalnoto.Constants;

namespace zalnoto.WhatsApp.Sender
{
    public static class Mensagem
    {
        public static string nameClass = "Mensagem";
        /// <summary>
        /// Gives three outcomes: the raw result when it contains "success":true, null when the
        /// script ran but reported no success, and string.Empty when something threw. Callers must
        /// tell null apart from empty.
        /// </summary>
        public static async Task<string> Text(WebView2 WebViewBrowser, string number, string message, bool isgroup, int typesend, bool numberid, bool simulator)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    if (simulator)
                    {

                        await SimulatorMsg(WebViewBrowser, number, isgroup, typesend, numberid, 0);
                    }

                    // Example: with numberid false and isgroup true, the id is the ValidateNumber
                    // output followed by "@g.us". With numberid true, "@lid" is used whatever
                    // isgroup says.
                    string phonienumberformated = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                    // The serialized message already carries its own double quotes, so the script
                    // inserts it without quotes, while the chat id sits inside single quotes.
                    message = string.Format("{0}", JsonConvert.SerializeObject(message));
                    var resultsend = await InjectJavaScript.injectScript(string.Format("await window.WAPI.sendMessageToID('{0}', {1})", phonienumberformated, message), WebViewBrowser);
                    if (simulator)
                    {

                        await SimulatorMsg(WebViewBrowser, number, isgroup, typesend, numberid, 2);
                    }
                    // The check is a plain text match on the serialized result. A null result
                    // becomes "" through Convert.ToString, fails the match and yields null.
                    if (Convert.ToString(resultsend).Contains("\"success\":true"))
                    {
                        return Convert.ToString(resultsend);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                return string.Empty;
            });
        }

        /// <summary>
        /// Same flow as Text. The options model is also serialized to a JSON object literal and
        /// passed as the third argument of sendMessageMD.
        /// </summary>
        public static async Task<string> Option(WebView2 WebViewBrowser, string number, string message, ModelOptionsMessage options, bool isgroup, int typesend, bool numberid, bool simulator)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    if (simulator)
                    {

                        await SimulatorMsg(WebViewBrowser, number, isgroup, typesend, numberid, 0);
                    }

                    string phonienumberformated = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                    message = string.Format("{0}", JsonConvert.SerializeObject(message));
                    var optionSerialized = string.Format("{0}", JsonConvert.SerializeObject(options));
                    var resultsend = await InjectJavaScript.injectScript(string.Format("await window.WAPI.sendMessageMD('{0}', {1}, {2})", phonienumberformated, message, optionSerialized), WebViewBrowser);
                    if (simulator)
                    {

                        await SimulatorMsg(WebViewBrowser, number, isgroup, typesend, numberid, 2);
                    }
                    if (Convert.ToString(resultsend).Contains("\"success\":true"))
                    {
                        return Convert.ToString(resultsend);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                return string.Empty;
            });
        }
        /// <summary>
        /// Sends base64 media with a caption and never shows a chat state. It pauses one second
        /// before and after injecting, and returns the raw result without checking for success.
        /// </summary>
        public static async Task<string> File(WebView2 chromiumWebBrowser, string number, string message, string base64, string filename, bool isgroup, int typesend, bool numberid)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(1000);
                    string phonienumberformated = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                    message = string.Format("{0}", JsonConvert.SerializeObject(message));
                    // The arguments go in the order base64, chat id, file name, caption, and null
                    // base64 or file name values become "". The call is injected without await,
                    // unlike the one in Text.
                    var resultsend = await InjectJavaScript.injectScript(string.Format("window.WAPI.sendImage({0}, '{1}', {2}, {3});", JsonConvert.SerializeObject(base64 ?? ""), phonienumberformated, JsonConvert.SerializeObject(filename ?? ""), message), chromiumWebBrowser);
                    await Task.Delay(1000);
                    return Convert.ToString(resultsend);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                return string.Empty;
            });
        }
        /// <summary>
        /// Sends base64 video with a caption, pausing one second before and after, and returns the
        /// raw result without a success check.
        /// </summary>
        public static async Task<string> Video(WebView2 chromiumWebBrowser, string number, string message, string base64, string filename, string type, bool isgroup, int typesend, bool numberid, bool simulator)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    await Task.Delay(1000);
                    string phonienumberformated = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                    // A null message is turned into "" first, so the caption argument is the
                    // literal "" rather than null.
                    message = JsonConvert.SerializeObject(message ?? "");

                    // The arguments go in the order base64, chat id, type, caption; the type
                    // string is passed where File passes the file name.
                    var resultsend = await InjectJavaScript.injectScript(string.Format("await window.WAPI.sendVideo({0}, '{1}', {2}, {3})", JsonConvert.SerializeObject(base64 ?? ""), phonienumberformated, JsonConvert.SerializeObject(type ?? ""), message), chromiumWebBrowser);

                    await Task.Delay(1000);
                    return Convert.ToString(resultsend);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                return string.Empty;
            });
        }
        /// <summary>
        /// Sets the chat state shown to the recipient by numeric code. The code is placed unquoted
        /// as the first argument and the chat id follows in single quotes.
        /// </summary>
        public static async Task<string> SimulatorMsg(WebView2 chromiumWebBrowser, string number, bool isgroup, int typesend, bool numberid, int typesimulator)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    string phonienumberformated = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                    //typesimulator = 0 = "composing"
                    //typesimulator = 1 = "recording"
                    //typesimulator = 2 = "opcional" paused stop write
                    var resultsend = await InjectJavaScript.injectScript(string.Format("window.WAPI.sendChatstate({0},'{1}');", typesimulator, phonienumberformated), chromiumWebBrowser);
                    // The wait makes every call cost at least three seconds, so a simulated Text
                    // or Option send takes about six seconds more than a plain one.
                    await Task.Delay(3000);
                    return Convert.ToString(resultsend);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                return string.Empty;
            });
        }

        /// <summary>
        /// A non-empty message goes out first as a separate Text message. Voice notes (ptt) are
        /// then sent through sendPtt, framed by the recording state (1) and the paused state (2).
        /// Any other audio is sent through File.
        /// </summary>
        public static async Task<string> Audio(WebView2 chromiumWebBrowser, string number, string message, string base64, string filename, bool ptt, bool isgroup, int typesend, bool numberid, bool simulator)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    string numberFiltered = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                    if (!string.IsNullOrEmpty(message))
                    {
                        await Text(chromiumWebBrowser, number, message, isgroup, typesend, numberid, simulator);
                    }
                    dynamic resultsend;
                    if (ptt)
                    {
                        await Task.Delay(500);

                        if (simulator)
                        {

                            await SimulatorMsg(chromiumWebBrowser, number, isgroup, typesend, numberid, 1);
                        }
                        resultsend = await InjectJavaScript.injectScript(string.Format("await window.WAPI.sendPtt({0}, '{1}')", JsonConvert.SerializeObject(base64 ?? ""), numberFiltered), chromiumWebBrowser);
                        // A missing success marker turns the result into null, and
                        // Convert.ToString then returns it as "".
                        if (!Convert.ToString(resultsend).Contains("\"success\":true"))
                        {
                            resultsend = null;
                        }
                        await Task.Delay(1000);

                        if (simulator)
                        {

                            await SimulatorMsg(chromiumWebBrowser, number, isgroup, typesend, numberid, 2);
                        }
                    }
                    else
                    {
                        // On this path the non-empty message is also passed to File as the
                        // caption, after it has already been sent by Text.
                        resultsend = await File(chromiumWebBrowser, number, message, base64, filename, isgroup, typesend, numberid);
                    }
                    return Convert.ToString(resultsend);
                }
                catch (Exception ex)
                {
                    ConstantsCtr.ErrorMessage(nameClass, ex);
                }
                return string.Empty;
            });
        }

        /// <summary>
        /// Unlike the other senders this one has no try/catch, so an exception, for example from
        /// parsing modelButton, reaches the caller through the awaited task.
        /// </summary>
        public static async Task<string> Buttons(WebView2 chromiumWebBrowser, string number, string message, string modelButton, bool isgroup, int typesend, bool numberid)
        {
            return await Task.Run(async () =>
            {

                string numberFiltered = string.Format("{0}{1}", Filter.ValidateNumber(numberid, number), numberid ? "@lid" : isgroup ? "@g.us" : "@c.us");
                message = string.Format("{0}", JsonConvert.SerializeObject(message));
                Console.WriteLine("modelo dos botões: " + modelButton);
                // A non-empty modelButton is parsed and written back as compact JSON so it can be
                // placed in the script as an object literal. A null or empty value is inserted as
                // empty text.
                string buttonsJson = string.IsNullOrEmpty(modelButton) ? modelButton : JToken.Parse(modelButton).ToString(Formatting.None);
                var resultsend = await InjectJavaScript.injectScript(string.Format("window.WAPI.sendButtons('{0}', {1}, {2}, '');", numberFiltered, message, buttonsJson), chromiumWebBrowser);
                await Task.Delay(1000);
                return Convert.ToString(resultsend);
            });

        }

    }
}

/*
 * Runs one contact through a bot's configured message flow in a WhatsApp browser session and
 * writes each outcome to the shared log frame. sendMessagesAction posts actionMessageSend onto the
 * UI thread of an SDControlFrame, and can wait for it to finish. actionMessageSend first works out
 * how to address the contact. It then walks the frame's FlowMessages in order, loading each item's
 * settings into local models and dispatching webhook calls, delays, media sends and text or button
 * sends. Those models carry over between items, so a message can become the caption or body of a
 * later item. convertVariablesMessage fills placeholders in the text, and buttonsReturn and
 * formatMessage shape the button data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using zalnoto.Control;
using dynamic = System.Object;
using Constants = zalnoto.Constants;
using ModelBot = zalnoto.Model;
using Sender = zalnoto.WhatsApp.Sender;
using multibotzap.Control.messages;
using Newtonsoft.Json.Linq;
using WhatsApp = zalnoto.WhatsApp;
using Newtonsoft.Json;
using zalnoto.Classes;
using multibotzap.Model;
using Constants_exe = zalnoto.Constants;
using multibotzap.Classes;
using System.Web;
using System.Net.Http;
using multibotzap.Control.sender;
using multibotzap.UtilsBot;
using System.Security.Cryptography;
using System.IO;


namespace multibotzap.Control
{
    public class SenderFilter
    {
        /// <summary>
        /// Passed as the source tag to every ErrorMessage call in this class.
        /// </summary>
        private static string nameClass = "SenderFilter";
        /// <summary>
        /// Bot number shown as the first argument of every log line this instance writes.
        /// </summary>
        private int id;

        public SenderFilter(int id)
        {
            this.id = id;
        }
        /// <summary>
        /// With modeSync the caller awaits the whole flow. Otherwise it returns as soon as the work
        /// has been queued on the UI thread.
        /// </summary>
        public async Task sendMessagesAction(SDControlFrame sender, string name, string number, bool isgroup, bool checkVerifyNewUser, bool modeSync)
        {
            // Completed from inside the UI-thread lambda once actionMessageSend returns. This lets
            // the synchronous path await work that BeginInvoke only queues.
            var tcs = new TaskCompletionSource<object>();
            // The async lambda is assigned to Action, so BeginInvoke cannot observe its task. The
            // TaskCompletionSource is the only completion signal.
            Action action = async () =>
            {
                await actionMessageSend(sender.sender.getChromeWhatsApp(), sender, name, number, isgroup, checkVerifyNewUser);
                tcs.SetResult(null); // signal completion
            };

            if (modeSync)
            {
                
                // BeginInvoke returns at once. The flow then runs on the control's UI thread,
                // where the browser control is used.
                sender.BeginInvoke(action); // Invoke the UI thread
                await tcs.Task; // Wait until completion
            }
            else
            {
                // Task.Run only posts the action and finishes. The send still runs later on the UI
                // thread, and nothing here waits for it or for tcs.
                await Task.Run(() => sender.BeginInvoke(action));
            }
        }

        /// <summary>
        /// Every exception that is not caught by an inner handler ends the walk for this contact
        /// and is logged by the outer catch.
        /// </summary>
        public async Task actionMessageSend(BrowserControl browser, SDControlFrame sender, string name, string number, bool isgroup, bool checkVerifyNewUser)
        {
            try
            {
                // One counter per item type. The nth item of a type in the loop is read from the
                // nth element of that type's OfType list, because OfType keeps the flow order.
                int mediaindex = 0, messageindex = 0, buttonindex = 0, delayindex = 0, chatgptindex = 0, apiwbindex = 0;
                ModelFlowItemsMedia modelmedias = null;
                ModelFlowItemsMessage modelmessages = null;
                multibotzap.Model.ModelApiWbLayout modelapiwb = null;
                multibotzap.Model.ModelFlowItemsChatGpt modelgpts = null;
                zalnoto.Model.ModelButtonLayout modelbuttons = null;
                ModelHours modelDelay = null;
                // Webhook reply kept from an Apiwbitem until the next Messageitem uses it for
                // variable substitution.
                string responsejson = null;

                int typeSend = Constants_exe.ConstantsConfig.saveSettings.Settings.TypeSendMessage;
                // Only TypeSendMessage 1 runs the id check. It is true when CheckNumber(true, ...)
                // returns at least one entry together with an error whose contact errorCode is
                // 405. Every other type gets false.
                bool isnumberid = typeSend.Equals(1) ? UtilsCreate.Let(await zalnoto.WhatsApp.Filter.CheckNumber(true, number, browser.WebViewBrowser), result => result.list?.Count > 0 && result.error != null && result.error.contact.errorCode.Equals(405)) : false;
                bool isbot = await zalnoto.WhatsApp.Filter.VerifyIsBot(number, browser.WebViewBrowser);
                
                // For a plain contact that is not already an id and not a bot, the first
                // CheckNumber entry's lid becomes the resolved address. If CheckNumber returns an
                // empty list, the indexing throws and the outer catch ends the flow.
                string numberResult = !isgroup && !isnumberid && !isbot ? (await zalnoto.WhatsApp.Filter.CheckNumber(false, number, browser.WebViewBrowser)).list[0]?.lid : number;
                // New-chat verification only runs when requested and the target is not a group.
                // Otherwise every contact counts as new.
                bool numberIsNew = (checkVerifyNewUser && !isgroup) ? await zalnoto.WhatsApp.Filter.VerifyNewChat(number, browser.WebViewBrowser) : true;

                // Only TypeSendMessage 1 addresses the contact by the resolved value. Other types
                // keep the number as given.
                number =  typeSend.Equals(1)? numberResult : number;

                isnumberid = typeSend.Equals(1) || isnumberid != false;
                // When sending by id, group mode is switched off, so the send calls receive
                // isgroup false.
                isgroup = isnumberid != false ? false : isgroup;

                foreach (var item in sender.FlowMessages)
                {
                    // A number with no lid is invalid, also when TypeSendMessage 1 sends by id. The
                    // invalid-number log repeats once per flow item.
                    if (!string.IsNullOrEmpty(numberResult))
                    {
                        if (numberIsNew)
                        {
                            string responseMessage = null;
                            // Position of the current item, used further down to look one item
                            // ahead.
                            int verifynextindex = sender.FlowMessages.IndexOf(item);

                            // Each case only loads models. The if-chain after the switch decides
                            // what to send, so a loaded model can wait for a later item.
                            switch (item.Name)
                            {
                                case "Delayitem":
                                    var listDelayitem = sender.FlowMessages.OfType<Delayitem>().ToList();
                                    // A delay model is taken here and consumed by the delay branch
                                    // in the same iteration.
                                    modelDelay = listDelayitem[delayindex].HoursValues;
                                    delayindex++;
                                    break;

                                case "Messageitem":
                                    var listMessageitem = sender.FlowMessages.OfType<Messageitem>().ToList();
                                    modelmessages = new ModelFlowItemsMessage
                                    {
                                        Resposta = listMessageitem[messageindex].Resposta,
                                        Simulator = listMessageitem[messageindex].Simulator,
                                        LinkPreview = listMessageitem[messageindex].LinkPreview,
                                        ActiveSpinning = listMessageitem[messageindex].ActiveSpinning
                                    };

                                    // Placeholders are filled with the webhook JSON captured
                                    // earlier, if any. The webhook layout and its reply are then
                                    // cleared, so that JSON feeds only this one message.
                                    modelmessages.Resposta = await convertVariablesMessage(modelmessages.Resposta, responsejson, name, number, item, sender);
                                    modelapiwb = null;
                                    responsejson = null;

                                    // When spinning is on, a spintax variant is generated from the
                                    // already substituted text, so variables are resolved before
                                    // variants are picked.
                                    modelmessages.Resposta = modelmessages.ActiveSpinning ? UtilsCreate.GenerateSpintax(modelmessages.Resposta) : modelmessages.Resposta;
                                    messageindex++;
                                    break;

                                case "Mediaitem":
                                    var listMediaitem = sender.FlowMessages.OfType<Mediaitem>().ToList();
                                    modelmedias = new ModelFlowItemsMedia
                                    {
                                        modelMidias = listMediaitem[mediaindex].Media,
                                        Recording = listMediaitem[mediaindex].Simulator.Recording,
                                        MediaIndice = listMediaitem[mediaindex].MediaIndice
                                    };
                                    mediaindex++;
                                    break;

                                case "Apiwbitem":
                                    var listApiwbitem = sender.FlowMessages.OfType<Apiwbitem>().ToList();
                                    modelapiwb = new ModelApiWbLayout
                                    {
                                        
                                        VariablesList = listApiwbitem[apiwbindex].VariablesList,
                                        VariableListIndice = listApiwbitem[apiwbindex].VariableListIndice,
                                        ServerWbConfig = listApiwbitem[apiwbindex].ModelWbConfig
                                    };
                                    apiwbindex++;
                                    break;

                                case "Chatgptitem":
                                    var listChatgptitem = sender.FlowMessages.OfType<Chatgptitem>().ToList();
                                    modelgpts = new ModelFlowItemsChatGpt
                                    {
                                        setOrGetItemGpt = listChatgptitem[chatgptindex].setOrGetItemGpt
                                    };

                                    // The instruction text gets the same substitution as a
                                    // message, but without webhook JSON, since null is passed for
                                    // the JSON.
                                    modelgpts.setOrGetItemGpt.InstructionText = await convertVariablesMessage(modelgpts.setOrGetItemGpt.InstructionText, null, name, number, item, sender);
                                    chatgptindex++;
                                    break;

                                case "Buttonitem":
                                    // formatMessage turns literal \n sequences typed in the three
                                    // button fields into real line breaks.
                                    var checkedvalue = sender.FlowMessages.OfType<multibotzap.Control.messages.Buttonitem>().ToList()[buttonindex];
                                    modelbuttons = new zalnoto.Model.ModelButtonLayout
                                    {
                                        checkedvalue = checkedvalue.ModelButtonLayout.checkedvalue,
                                        indice = checkedvalue.ModelButtonLayout.indice,
                                        Button1 = formatMessage(checkedvalue.ModelButtonLayout.Button1),
                                        Button2 = formatMessage(checkedvalue.ModelButtonLayout.Button2),
                                        Button3 = formatMessage(checkedvalue.ModelButtonLayout.Button3)
                                    };
                                    buttonindex++;
                                    break;
                            }

                            // The branches are exclusive, and a webhook takes priority. An
                            // iteration that runs a webhook sends nothing and moves on to the next
                            // item.
                            if (modelapiwb != null)
                            {
                                // Placeholders in the request body are filled in before sending.
                                // In that step values are JSON-escaped, because the item is an
                                // Apiwbitem.
                                if (!string.IsNullOrEmpty(modelapiwb.ServerWbConfig.Data))
                                {
                                    modelapiwb.ServerWbConfig.Data = await convertVariablesMessage(modelapiwb.ServerWbConfig.Data, null, name, number, item, sender);
                                }

                                Webhook webhook = new Webhook(modelapiwb.ServerWbConfig.Type, modelapiwb.ServerWbConfig.Server, modelapiwb.ServerWbConfig.Data);
                                responsejson = await webhook.RequestServerAsync();
                                // The layout is dropped after one request. responsejson is kept
                                // until the Messageitem case clears it.
                                modelapiwb = null;

                            }
                            else if (modelDelay != null)
                            {
                                try
                                {
                                    // ConvertToMilliseconds example: 0 h 1 min 30 s gives 90 s, so
                                    // the wait is 90,000 ms.
                                    await Task.Delay(ConvertToMilliseconds(modelDelay.Hours, modelDelay.Minutes, modelDelay.Seconds));
                                    modelDelay = null;

                                    // After a pause, pending media and message text are discarded,
                                    // so nothing loaded before the delay is sent after it.
                                    modelmedias = null;

                                    if (!string.IsNullOrEmpty(modelmessages?.Resposta))
                                    {
                                        modelmessages.Resposta = string.Empty;
                                    }

                                    // Skips the text/button branch for this item.
                                    continue;

                                }
                                catch (Exception delayex)
                                {
                                    // A failed wait is logged, and the flow continues with the
                                    // next item.
                                    Constants_exe.ConstantsCtr.ErrorMessage(nameClass, delayex);
                                    continue;
                                }

                            }
                            else if (modelmedias != null)
                            {
                                try
                                {
                                    // Media is sent on a pool thread. Any exception inside the
                                    // lambda reaches the catch below through the await.
                                    await Task.Run(async () =>
                                    {
                                        // A message loaded before the media item becomes its
                                        // caption, trimmed at both ends. With no message the
                                        // caption is empty.
                                        string respostamedia = modelmessages?.Resposta != null ? modelmessages.Resposta.TrimStart().TrimEnd() : "";
                                        
                                        // The send style comes from the media's type list at the
                                        // chosen index, not from the file itself.
                                        string typesend = modelmedias.modelMidias.listtype[modelmedias.MediaIndice];
                                        string media = modelmedias.modelMidias.arquivo;
                                        
                                        string b64 = await UtilsCreate.ConvertFileToBase64Async(modelmedias.modelMidias.pathextracted);

                                        // If the file cannot be read into base64, nothing is sent
                                        // and nothing is logged.
                                        if (b64 != null)
                                        {
                                            // The MIME type comes from the file name and decides
                                            // audio versus other handling. It also becomes the
                                            // prefix of the data URL.
                                            string type = MimeTypes.GetContentType(media);
                                            // "video" maps to "video", "video-ptv" to "ptv", and
                                            // anything else to "file". Only "ptv" gets its own
                                            // sender below, so ordinary videos go out through
                                            // File.
                                            string typeresponse = typesend.Equals("video") ? "video" : (typesend.Equals("video-ptv") ? "ptv" : "file");
                                            string datafile = "data:" + type + ";base64," + b64;

                                            if (type.StartsWith("audio"))
                                            {
                                                // Voice-note style is used only when the configured
                                                // type is exactly "audio-ptt".
                                                bool aptt = typesend.Equals("audio-ptt");
                                                string responsetypeaudio = await Sender.Mensagem.Audio(browser.WebViewBrowser, number, respostamedia, datafile, media, aptt, isgroup, typeSend, isnumberid, modelmedias.Recording);
                                                responseMessage = responsetypeaudio;
                                            }
                                            else if (typeresponse.Equals("ptv"))
                                            {
                                                string responsetypevideo = await Sender.Mensagem.Video(browser.WebViewBrowser, number, respostamedia, datafile, media, typeresponse, isgroup, typeSend, isnumberid, modelmedias.Recording);
                                                responseMessage = responsetypevideo;
                                            }
                                            else
                                            {
                                                string responseFile = await Sender.Mensagem.File(browser.WebViewBrowser, number, respostamedia, datafile, media, isgroup, typeSend, isnumberid);
                                                responseMessage = responseFile;
                                            }

                                            if (!string.IsNullOrEmpty(responseMessage))
                                            {
                                                // The log wording is chosen by MIME prefix, in this
                                                // order: video, image, audio, any other file.
                                                string statusMessageFile = type.StartsWith("video") ? "[ 🤖 Robo - {0} ] = Enviou video 🎥 para o numero '{1}'" : (type.StartsWith("image") ? "[ 🤖 Robo - {0} ] = Enviou imagem 🖼 para o numero '{1}'" : (type.StartsWith("audio") ? "[ 🤖 Robo - {0} ] = Enviou audio 🎵 para o numero '{1}'" : "[ 🤖 Robo - {0} ] = Enviou arquivo 📄 para o numero '{1}'"));
                                                Constants_exe.ConstantsFrames.logsFrame.addLogs(string.Format(statusMessageFile, id, number));
                                            }
                                            else
                                            {
                                                Constants_exe.ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ Não foi possível enviar arquivo para o numero '{1}'", id, number));
                                            }
                                        }
                                    });

                                    // Media and caption are used once. Clearing them keeps the
                                    // caption from being sent again as text later.
                                    modelmedias = null;

                                    if (!string.IsNullOrEmpty(modelmessages?.Resposta))
                                    {
                                        modelmessages.Resposta = string.Empty;
                                    }

                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    Constants_exe.ConstantsCtr.ErrorMessage(nameClass, ex);
                                    continue;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Lookahead: the text goes out now only if the next item is a
                                    // Messageitem or Delayitem, or if this is the last item.
                                    // Before media or buttons it is held so that item can carry
                                    // it.
                                    bool buttonisnext = sender.FlowMessages.Count > verifynextindex + 1 ? sender.FlowMessages[verifynextindex + 1].Name.Equals("Messageitem") || sender.FlowMessages[verifynextindex + 1].Name.Equals("Delayitem") : true;
                                    // Whitespace-only text counts as not blank here and can still
                                    // be sent.
                                    bool is_blank_message = string.IsNullOrEmpty(modelmessages?.Resposta) ? true : false;

                                    // Buttons are sent together with whatever message text is
                                    // pending, regardless of the lookahead.
                                    if (modelbuttons != null && modelbuttons.checkedvalue)
                                    {
                                        string responsebuttons = await Sender.Mensagem.Buttons(browser.WebViewBrowser, number, modelmessages.Resposta, buttonsReturn(modelbuttons), isgroup, typeSend, isnumberid);
                                        responseMessage = responsebuttons;
                                    }
                                    else if (buttonisnext && !is_blank_message)
                                    {
                                        // With link preview on, the text goes through the options
                                        // sender with a fixed preview setup instead of the plain
                                        // text sender.
                                        if (modelmessages.LinkPreview)
                                        {
                                            var modelOptions = new ModelOptionsMessage
                                            {
                                                linkPreview = new LinkPreview
                                                {
                                                    doNotPlayInline = false,
                                                    isLoading = true,
                                                    richPreviewType = 1,
                                                },
                                            };
                                            string responseLinkPreview = await Sender.Mensagem.Option(browser.WebViewBrowser, number, modelmessages.Resposta, modelOptions, isgroup, typeSend, isnumberid, modelmessages.Simulator.Writing);
                                            responseMessage = responseLinkPreview;
                                        }
                                        else
                                        {
                                            string responseText = await Sender.Mensagem.Text(browser.WebViewBrowser, number, modelmessages.Resposta, isgroup, typeSend, isnumberid, modelmessages.Simulator.Writing);
                                            responseMessage = responseText;
                                        }
                                    }

                                    // Log tag: button or text, depending on which sender ran.
                                    string typeMessageTag = modelbuttons != null && modelbuttons.checkedvalue ? "botão 🔘" : "texto 💬";

                                    if (!string.IsNullOrEmpty(responseMessage))
                                    {
                                        // Group sends log the group name. Contact sends log the
                                        // address.
                                        string statusMessage = isgroup ? string.Format("[ 🤖 Robo - {0} ] = Enviou mensagem de {2} para o grupo '{1}'", id, name, typeMessageTag) : string.Format("[ 🤖 Robo - {0} ] = Enviou mensagem de {2} para o numero '{1}'", id, number, typeMessageTag);
                                        // Nothing is logged when the sent text was empty, for
                                        // example buttons without a body.
                                        string messageStatus = !string.IsNullOrEmpty(modelmessages.Resposta) ? statusMessage : null;

                                        if (messageStatus != null)
                                        {
                                            Constants_exe.ConstantsFrames.logsFrame.addLogs(messageStatus);
                                        }

                                        modelbuttons = null;
                                        // Text is cleared only when the lookahead allowed sending.
                                        // Otherwise it stays pending for the item that follows.
                                        modelmessages.Resposta = buttonisnext ? "" : modelmessages.Resposta;

                                        continue;
                                    }
                                    else if (is_blank_message)
                                    {
                                        // Logged for every item that reaches this branch while no
                                        // message text is pending.
                                        Constants_exe.ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ A mensagem não foi enviada para o número '{1}' porque está vazia!", id, number));
                                    }
                                    else if (buttonisnext)
                                    {
                                        // Logged when sending was allowed but the sender returned
                                        // an empty response.
                                        Constants_exe.ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ Não foi possível enviar mensagem para o numero '{1}'", id, number));
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // The error is logged and the loop moves to the next item
                                    // without stopping.
                                    Constants_exe.ConstantsCtr.ErrorMessage(nameClass, ex);
                                }
                            }
                        }
                        else
                        {
                            // Logged once for every flow item, because the check happens inside
                            // the loop.
                            Constants_exe.ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ Não foi possível enviar a mensagem porque você já interagiu com o número '{1}'", id, number));
                        }
                    }
                    else
                    {

                        string statusMessage = "[ 🤖 Robo - {0} ] = ❌ A mensagem não foi enviada porque o número '{1}' é inválido";
                        Constants_exe.ConstantsFrames.logsFrame.addLogs(string.Format(statusMessage, id, number));
                    }
                }
            }
            catch (Exception ex1)
            {
                Constants_exe.ConstantsCtr.ErrorMessage(nameClass, ex1);
            }
        }


        /// <summary>
        /// Item types other than Messageitem, Chatgptitem and Apiwbitem get the message back
        /// unchanged. Substitution order: stored per-phone values, then name, then number, then the
        /// ChatGPT reply, then webhook JSON fields.
        /// </summary>
        public async Task<string> convertVariablesMessage(string message, string json , string name, string number, UserControl messageFlowMessage, SDControlFrame modelBotMessages)
        {
            if (messageFlowMessage.Name == "Messageitem" || messageFlowMessage.Name == "Chatgptitem" || messageFlowMessage.Name == "Apiwbitem")
            {
                

                // A webhook body is JSON, so outside values go in as JSON string text.
                bool isBody = messageFlowMessage.Name == "Apiwbitem";
                // Stored values are looked up only when the text has at least one [[ marker.
                // Failures while reading or replacing them are swallowed.
                if (message.Contains("[["))
                {
                    try
                    {
                        var db = new Classes.StorageDataBaseSQL();
                        var valores = db.GetValuesPorTelefone(number);
                        if (valores != null)
                        {
                            foreach (var kv in valores)
                            {
                                // Entries with a blank key or value are skipped, so their [[Key]]
                                // tokens stay in the text.
                                if (string.IsNullOrWhiteSpace(kv.Key) || string.IsNullOrWhiteSpace(kv.Value)) continue;

                                // nome usa o parâmetro 'name'
                                if (string.Equals(kv.Key.Trim(), "nome", StringComparison.OrdinalIgnoreCase))
                                {
                                    // A stored "nome" value (any case) replaces the name argument.
                                    // It is then used for [[Nome]] below instead of being
                                    // substituted directly.
                                    name = kv.Value.Trim();
                                    continue;
                                }

                                // variável personalizada: [[Chave]]
                                message = System.Text.RegularExpressions.Regex.Replace(
                                    message,
                                    @"\[\[" + System.Text.RegularExpressions.Regex.Escape(kv.Key.Trim()) + @"\]\]",
                                    m => isBody ? zalnoto.WhatsApp.Utils.JsonTexto(kv.Value.Trim()) : kv.Value.Trim(),
                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase
                                );
                            }
                        }
                    }
                    catch
                    {
                        // silencioso: não derruba o fluxo do bot
                    }
                }

                // Se por algum motivo seguiu sem nome, remova tokens e vírgulas isoladas de [[Nome]]
                if (string.IsNullOrWhiteSpace(name) || System.Text.RegularExpressions.Regex.IsMatch(name, @"^[\d +().-]+$"))
                {
                    // Drops [[Nome]] together with the spaces and commas in front of it when the
                    // name is blank or looks like a phone number. Example: name "+55 11 9999" and
                    // text "Olá, [[Nome]]!" gives "Olá!". The match is case-sensitive.
                    message = System.Text.RegularExpressions.Regex.Replace(
                        message,
                        @"[ ,]*\[\[Nome\]\]", ""
                    );
                }

                // Por fim, trocar o restante (se houver) sem comparação frágil
                message = message.Replace("[[Nome]]", isBody ? zalnoto.WhatsApp.Utils.JsonTexto(name) : name);
                // [[Numero]] receives the address as changed by the caller, which can be a lid
                // under TypeSendMessage 1.
                message = message.Replace("[[Numero]]", isBody ? zalnoto.WhatsApp.Utils.JsonTexto(number) : number);

                bool isInputText = messageFlowMessage.Name == "Messageitem" || messageFlowMessage.Name == "Chatgptitem" || messageFlowMessage.Name == "Apiwbitem";
                // Both lists cover the whole flow, not only the items before the current one.
                var lastvaluechatgpt = modelBotMessages.FlowMessages.OfType<Chatgptitem>().Where(item => item.Name == "Chatgptitem" && isInputText).ToList();
                var lastvariableapiwb = modelBotMessages.FlowMessages.OfType<Apiwbitem>().Where(item => item.Name == "Apiwbitem" && isInputText).ToList();

                // A ChatGPT item uses the second-to-last Chatgptitem in the flow, and gets null if
                // there is only one. Any other item uses the last. Example: with three ChatGPT
                // items, a Chatgptitem resolves to the second.
                var lastvariablechatgpt = (messageFlowMessage is Chatgptitem) ? (lastvaluechatgpt.Count > 1 ? lastvaluechatgpt[lastvaluechatgpt.Count - 2] : null) : lastvaluechatgpt.LastOrDefault();
                // Same rule for webhook items. A Messageitem reads fields using the last
                // Apiwbitem's variable list.
                var lastVariablesApiWb = (messageFlowMessage is Apiwbitem) ? (lastvariableapiwb.Count > 1 ? lastvariableapiwb[lastvariableapiwb.Count - 2] : null) : lastvariableapiwb.LastOrDefault();

                if (lastvariablechatgpt != null)
                {
                    string valorEscapado = "[[chatgpt_resposta]]";
                    // The ChatGPT request is made only when the token is present and the chosen
                    // item has instruction text.
                    if (message.Contains(valorEscapado) && !string.IsNullOrEmpty(lastvariablechatgpt.setOrGetItemGpt.InstructionText))
                    {
                        var response = await BotGPT.Response(lastvariablechatgpt.setOrGetItemGpt.InstructionText);
                        message = message.Replace(valorEscapado, response);
                    }
                }

                // JSON substitution needs both a webhook item and a reply. A reply that cannot be
                // parsed throws out of this method to the caller.
                if (lastVariablesApiWb != null && !string.IsNullOrEmpty(json))
                {
                    JsonVariableReplacer replacer = new JsonVariableReplacer();
                    json = zalnoto.WhatsApp.Utils.CleanResponseJson(json);
                    // Finds the part of the reply that matches the configured variable list at the
                    // selected index. When nothing matches, the text is left as it is.
                    var findjson = replacer.FindSimilarObjectInList(JToken.Parse(json), lastVariablesApiWb.VariablesList, lastVariablesApiWb.VariableListIndice);
                    if (findjson != null)
                    {
                        message = zalnoto.WhatsApp.Utils.CleanResponseJson(replacer.ReplaceVariables(message, findjson));
                    }
                }
            }

            return message;
        }

        /// <summary>
        /// Only the two-character sequence backslash-n is replaced, with the platform's line break.
        /// </summary>
        public string formatMessage(string message)
        {
            return message.Replace("\\n", Environment.NewLine);
        }

        /// <summary>
        /// Returns a JSON array of button rows built from the layout's indice. Any indice other
        /// than 0, 1 or 2 produces an empty array.
        /// </summary>
        public string buttonsReturn(zalnoto.Model.ModelButtonLayout item)
        {
            List<dynamic> rows = new List<dynamic>();
            string[] responseButtons;

            switch (item.indice)
            {
                // URL button: Button1 is the label and Button2 the link. The id is a random digit
                // from 0 to 9.
                case 0:
                    rows.Add(new zalnoto.Model.ModelButtonsURL()
                    {
                        id = new Random().Next(10).ToString(),
                        url = item.Button2,
                        text = item.Button1
                    });
                    break;

                // Call button: Button1 is the label and Button2 the phone number, with a random
                // one-digit id.
                case 1:
                    rows.Add(new zalnoto.Model.ModelButtonsPHONE()
                    {
                        id = new Random().Next(10).ToString(),
                        phoneNumber = item.Button2,
                        text = item.Button1
                    });
                    break;

                case 2:
                    responseButtons = new string[]
                    {
                        item.Button1,
                        item.Button2,
                        item.Button3
                    };

                    // Up to three reply buttons. Empty entries are skipped, but ids keep their
                    // positions. Example: "Sim", "", "Não" gives ids "0" and "2".
                    for (int i = 0; i < responseButtons.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(responseButtons[i]))
                        {
                            rows.Add(new zalnoto.Model.ModelButtonsRESPONSE()
                            {
                                id = i.ToString(),
                                reply = "",
                                text = responseButtons[i].ToString()
                            });
                        }
                    }
                    break;
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(rows);
        }

        /// <summary>
        /// Plain int arithmetic. Example: 1 h 2 min 3 s gives 3723 s, which is 3,723,000 ms.
        /// </summary>
        public static int ConvertToMilliseconds(int hours, int minutes, int seconds)
        {
            int totalSeconds = hours * 3600 + minutes * 60 + seconds;
            return totalSeconds * 1000;
        }

        /// <summary>
        /// Returns the length in bytes as reported by FileInfo. FileInfo.Length throws
        /// FileNotFoundException when the path does not exist.
        /// </summary>
        private static long GetFileSize(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            return fileInfo.Length;
        }

    }
}

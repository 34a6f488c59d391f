/*
 * Decides which of one bot's saved rules answers an incoming WhatsApp message, then plays that
 * rule's flow in the bot's browser session. sendMessagesAction reloads the rules and checks them
 * in this order: a group-join welcome, the best keyword or exact rule (scored by Combina and gated
 * by IsLastMessage and IsWithinScheduledHours), a first-contact welcome, then default rules. It
 * starts actionMessageSend without awaiting it. actionMessageSend walks the flow items in order,
 * parking each parsed item in a slot that one dispatch branch consumes, so text can wait for a
 * following media or button item. convertVariablesMessage fills [[...]] placeholders from stored
 * per-number values, contact data, ChatGPT and webhook responses.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using multibotzap.Classes;
using multibotzap.Model;
using multibotzap.UtilsBot;
using multibotzap.WhatsApp;
using zalnoto.Classes;
using zalnoto.Constants;
using zalnoto.Model;
using zalnoto.WhatsApp;
using Mensagem = zalnoto.WhatsApp.Sender.Mensagem;

namespace zalnoto.Control
{
    /// <summary>
    /// Applies the rules of one bot. Every lookup here is limited to rules and contact lists whose
    /// BotId equals this id, or to browser controls whose Id equals it.
    /// </summary>
    public class BotFilter
    {
        // Trigger que casa apenas a 1ª interação do contato com o robô.
        public const string PrimeiroContato = "[[primeiro-contato]]";

        /// <summary>
        /// Bot id this filter serves. It selects rules and the contact list, and it is printed in
        /// every log line written here.
        /// </summary>
        private int id;
        /// <summary>
        /// A rule counts as a first-contact rule when its last-message condition is active and its
        /// text is the PrimeiroContato trigger. Such a rule is then matched by message count
        /// instead of by comparing chat text.
        /// </summary>
        public static bool SoPrimeiroContato(ModelBotMessages r)
        {
            // A null rule, missing messages, a missing condition or an inactive condition all give
            // false, so ordinary rules never count as first-contact ones.
            if (r?.Messages?.LastMessage is not ModelLastMessage m || !m.active) return false;
            // Null text is treated as empty, and surrounding whitespace and case are ignored, so '
            // [[Primeiro-Contato]] ' also qualifies.
            return string.Equals((m.message ?? "").Trim(), PrimeiroContato, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Class name passed with each caught exception to ConstantsCtr.ErrorMessage.
        /// </summary>
        private string nameClass = "BotFilter";
        public BotFilter(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Entry point for one inbound message. quant_message is the chat's message count: on a
        /// private chat, 0 or 1 marks a first contact. Being async void, callers cannot await it.
        /// It returns once a rule is chosen and its send task started, and errors during selection
        /// are reported through the catch below.
        /// </summary>
        public async void sendMessagesAction(BrowserControl browser, string name, string number, string message, int quant_message, bool isgroup)
        {
            try
            {
                {
                    // Rules are re-read from saved settings on every call, so edits take effect on
                    // the next message. Afterwards both names refer to the same list object.
                    ConstantsBot.listaMessages = ConstantsConfig.saveSettings.listaMessages;

                    // Last message of this chat as read from the page. IsLastMessage compares rule
                    // conditions against it.
                    string lastMessage = await Utils.getLastMessage(browser.WebViewBrowser, number);
                    // A group join arrives as this synthetic message text, and it only counts on
                    // group chats.
                    bool joinedGroup = isgroup && message == "[[entrou-no-grupo]]";

                    // Resposta enviada apenas na 1ª interação (mensagem de boas-vindas).
                    ModelBotMessages messagesWelcome = ConstantsBot.listaMessages.Find(message_search =>
                    {
                        // The welcome rule is the first of this bot's rules with question type 2
                        // that is enabled for this chat kind and inside its hours. A missing
                        // TypeSends counts as disabled, and Find yields null when nothing
                        // qualifies.
                        return message_search.BotId.Equals(this.id) && message_search.Messages?.PerguntaMessage is not null && message_search.Messages.PerguntaMessage.TypePergunta.Equals(2) && (isgroup ? (message_search.TypeSends?.Groups ?? false) : (message_search.TypeSends?.Contacts ?? false)) && IsWithinScheduledHours(message_search);
                    });

                    // A group join is answered only by the welcome rule and never falls through to
                    // the keyword or default rules, even when no welcome rule exists.
                    if (joinedGroup)
                    {
                        if (messagesWelcome is not null)
                        {
                            // The welcome goes out with an empty question text and isgroup forced
                            // to true. The task is started but not awaited.
                            Task hello = new(async () => await actionMessageSend(messagesWelcome, "", browser, ConstantsConfig.saveSettings.Settings.Welcome, name, number, true, "Welcome"));
                            hello.Start();
                        }
                        return;
                    }

                    // First contact means a private chat whose message count is 0 or 1; group
                    // chats never count as first contact.
                    bool primeiroContato = !isgroup && !(quant_message > 1);

                    List<ModelBotMessages> messages_filter = ConstantsBot.listaMessages.FindAll(message_search =>
                    {
                        // Type 1 rules are default answers, used only when no exact match and no
                        // welcome was sent.
                        return message_search.BotId.Equals(this.id) && message_search.Messages?.PerguntaMessage is not null && message_search.Messages.PerguntaMessage.TypePergunta.Equals(1) && (isgroup ? (message_search.TypeSends?.Groups ?? false) : (message_search.TypeSends?.Contacts ?? false)) && IsWithinScheduledHours(message_search);
                    });

                    // Picks one type 0 rule. Combina scores each candidate and zero scores are
                    // dropped. Its last-message condition must also hold; a first-contact rule
                    // holds only on a first contact. Ranking puts first-contact rules first (2),
                    // then rules with an active condition (1), then the rest (0), with ties broken
                    // by score. So a keyword rule scoring 5 that has an active condition beats an
                    // exact rule scoring 1000 without one.
                    var exact_match = ConstantsBot.listaMessages
                            .Where(item_bot => item_bot.BotId.Equals(id))
                            .Where(r => r.Messages?.PerguntaMessage is not null
                                && r.Messages.PerguntaMessage.TypePergunta.Equals(0)
                                && (isgroup ? (r.TypeSends?.Groups ?? false) : (r.TypeSends?.Contacts ?? false))
                                && IsWithinScheduledHours(r))
                            .Select(regra => new { regra, pontos = Combina(regra, message) })
                            .Where(x => x.pontos > 0 && (SoPrimeiroContato(x.regra)
                                ? primeiroContato
                                : IsLastMessage(x.regra.Messages.LastMessage, lastMessage)))
                            .OrderByDescending(x => SoPrimeiroContato(x.regra) ? 2
                                                  : Convert.ToInt32(!SoPrimeiroContato(x.regra)
                                                                    && x.regra.Messages.LastMessage is not null
                                                                    && x.regra.Messages.LastMessage.active))
                            .ThenByDescending(x => x.pontos)
                            .Select(x => x.regra)
                            .FirstOrDefault();

                    // Holds at most one rule, since only the best-ranked match survives.
                    var quickMatches = exact_match is not null ? new List<ModelBotMessages> { exact_match } : new List<ModelBotMessages>();

                    // Read once: its Custom, Welcome and Default timing groups are handed to the
                    // matching kind of send.
                    var settings = ConstantsConfig.saveSettings.Settings;

                    // Set by each branch that starts a send, so the no-match log below fires only
                    // when none did.
                    bool send_response = false;

                    // A match is sent unless this is a first contact and a welcome rule exists. In
                    // that case the welcome wins over any match that is not itself a first-contact
                    // rule. Example: a first message 'oi' matching keyword rule 'oi', with a
                    // welcome rule present, sends the welcome instead.
                    bool sendExactOnly = quickMatches.Count > 0 && !(primeiroContato && messagesWelcome is not null && !SoPrimeiroContato(exact_match));

                    if (sendExactOnly)
                    {
                        send_response = true;
                        foreach (var messageresponse in quickMatches)
                        {
                            // Exact and keyword matches use the Custom timing settings and the
                            // type label 'Normal'.
                            Task send = new(async () => await actionMessageSend(messageresponse, message, browser, settings.Custom, name, number, isgroup, "Normal"));
                            send.Start();
                        }
                    }
                    else if (primeiroContato && messagesWelcome is not null)
                    {
                        send_response = true;
                        // Optionally shows a tray balloon for the new contact before sending the
                        // welcome. A balloon failure is swallowed so it cannot stop the welcome.
                        Task hello = new(async () =>
                        {
                            if (settings.isCheckNewUser)
                            {
                                try
                                {
                                    ConstantsFrames.main?.showBalloonNotify("MultiBotZap", "Contato novo: " + name, ToolTipIcon.Info);
                                }
                                catch { }
                            }
                            // The real inbound text is passed here, unlike the group welcome, so
                            // [[Usuario_pergunta]] resolves to it.
                            await actionMessageSend(messagesWelcome, message, browser, settings.Welcome, name, number, isgroup, "Welcome");
                        });
                        hello.Start();
                    }
                    else if (messages_filter is not null && messages_filter.Count > 0)
                    {
                        // Default rules whose active last-message condition holds. A first-contact
                        // condition holds only on a first contact.
                        List<ModelBotMessages> messages_filter_last = messages_filter.FindAll(message_search => message_search.Messages.LastMessage is not null && message_search.Messages.LastMessage.active && (SoPrimeiroContato(message_search) ? primeiroContato : IsLastMessage(message_search.Messages.LastMessage, lastMessage)));
                        // Fallback default: the first type 1 rule without an active last-message
                        // condition.
                        ModelBotMessages filterDefaultMessage = messages_filter.Find(message_search => message_search.Messages.LastMessage is null || message_search.Messages.LastMessage.active == false);

                        // A conditional default wins over the unconditional fallback, and only the
                        // first conditional one is sent.
                        if (messages_filter_last.Count > 0)
                        {
                            send_response = true;
                            foreach (var messageresponse in messages_filter_last.Take(1))
                            {
                                Task send = new(async () => await actionMessageSend(messageresponse, message, browser, settings.Default, name, number, isgroup, "Default"));
                                send.Start();
                            }
                        }
                        else if (filterDefaultMessage is not null)
                        {
                            send_response = true;
                            Task send = new(async () => await actionMessageSend(filterDefaultMessage, message, browser, settings.Default, name, number, isgroup, "Default"));
                            send.Start();
                        }
                    }

                    // Unanswered group messages are not logged; only private chats report that
                    // nothing matched.
                    if (!send_response && isgroup is false)
                    {
                        ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = 📩 Chegou mensagem do número '{1}', mas nenhuma resposta combina com ela", id, number));
                    }
                }
            }
            catch (Exception err)
            {
                ConstantsCtr.ErrorMessage(nameClass, err);
            }
        }
        /// <summary>
        /// Runs a rule's flow items in list order. Configuring items (storage, tag, webhook, pin,
        /// contact, media, button) are parsed into slot variables. In each iteration, one dispatch
        /// branch consumes a slot and clears it. A message item's text stays in modelmessages until
        /// it is sent or used as a media caption, so text followed by media or buttons goes out
        /// with them. typeMessageSettings supplies per-item delays; typeMessage is only forwarded
        /// to webhooks.
        /// </summary>
        public async Task actionMessageSend(ModelBotMessages messageresponselist, string perguntauser, BrowserControl browser, TypeMessage typeMessageSettings, string name, string number, bool isgroup, string typeMessage)
        {
            try
            {
                // Slots that persist across iterations. Each dispatch branch below sets its slot
                // back to null once handled.
                ModelFlowItemsMedia? modelmedias = null;
                ModelFlowItemsMessage? modelmessages = null;
                ModelButtonLayout? modelbuttons = null;
                ModelApiWbLayout? modelapiwb = null;
                ModelStorageLayout? modelStorage = null;
                ModelTagsLayout? modelTag = null;
                ModelFlowItemsChatGpt? modelgpt = null;
                ModelFlowItemsPinned? modelPinned = null;
                ModelFlowItemsContact? modelContact = null;
                // Raw body of the latest webhook response. Following message items can read it
                // until one of them clears it.
                var responsejson = default(string?);
                foreach (var messageresponse in messageresponselist.FlowMessages)
                {
                    var responseMessage = default(string?);
                    // Position of the current item, used to inspect its successor when deciding
                    // whether text must wait. IndexOf returns the item's first position in the
                    // list.
                    var verifynextindex = messageresponselist.FlowMessages.IndexOf(messageresponse);

                    switch (messageresponse.Name)
                    {
                        case "Delayitem":
                            try
                            {
                                multibotzap.Control.messages.ModelHours? hours = JsonConvert.DeserializeObject<multibotzap.Control.messages.ModelHours>(messageresponse.ValueObject);
                                // Example: 0 h 2 min 30 s gives 150 000 ms. Anything above one
                                // hour is cut to 3 600 000 ms, and a missing or unreadable value
                                // waits nothing.
                                int totalMs = ((hours?.Hours ?? 0) * 3600 + (hours?.Minutes ?? 0) * 60 + (hours?.Seconds ?? 0)) * 1000;
                                if (totalMs > 0) await Task.Delay(Math.Min(totalMs, 60 * 60 * 1000));
                            }
                            catch { }
                            // Delay items skip the contact check, the per-item delay and every
                            // dispatch branch.
                            continue;
                        case "Storageitem":
                            modelStorage = JsonConvert.DeserializeObject<ModelStorageLayout>(messageresponse.ValueObject);
                            break;
                        case "Tagsitem":
                            modelTag = JsonConvert.DeserializeObject<ModelTagsLayout>(messageresponse.ValueObject);
                            break;
                        case "Apiwbitem":
                            modelapiwb = JsonConvert.DeserializeObject<ModelApiWbLayout>(messageresponse.ValueObject);
                            break;
                        case "Chatgptitem":
                            modelgpt = JsonConvert.DeserializeObject<ModelFlowItemsChatGpt>(messageresponse.ValueObject);
                            modelgpt.setOrGetItemGpt.InstructionText = await convertVariablesMessage(modelgpt.setOrGetItemGpt.InstructionText, null, name, number, perguntauser, messageresponse, messageresponselist);
                            // The step sends nothing itself: its answer fills [[chatgpt_resposta]]
                            // in a message item, so it skips every dispatch below.
                            continue;
                        case "Pinneditem":
                            modelPinned = JsonConvert.DeserializeObject<ModelFlowItemsPinned>(messageresponse.ValueObject);
                            break;
                        case "Contactitem":
                            modelContact = JsonConvert.DeserializeObject<ModelFlowItemsContact>(messageresponse.ValueObject);
                            break;
                        case "Messageitem":
                            modelmessages = JsonConvert.DeserializeObject<ModelFlowItemsMessage>(messageresponse.ValueObject);
                            // Placeholders are resolved here, including webhook fields from the
                            // response still held in responsejson.
                            modelmessages.Resposta = await convertVariablesMessage(modelmessages.Resposta, responsejson, name, number, perguntauser, messageresponse, messageresponselist);
                            // Spintax is expanded after placeholders, so inserted values are part
                            // of the text that gets spun.
                            if (modelmessages.ActiveSpinning)
                            {
                                modelmessages.Resposta = UtilsCreate.GenerateSpintax(modelmessages.Resposta);
                            }

                            // Second substitution pass with the values stored for this number,
                            // matched by exact key text and case. Empty keys or values are
                            // skipped, and so is an empty answer text.
                            StorageDataBaseSQL storage = new StorageDataBaseSQL();
                            var variables = storage.GetValues(number);
                            if (variables != null)
                            {
                                foreach (var kv in variables)
                                {
                                    if (!string.IsNullOrEmpty(modelmessages.Resposta) && !string.IsNullOrEmpty(kv.Key) && !string.IsNullOrEmpty(kv.Value))
                                    {
                                        modelmessages.Resposta = modelmessages.Resposta.Replace("[[" + kv.Key + "]]", kv.Value);
                                    }
                                }
                            }

                            // Clearing the webhook and its response here stops later items from
                            // reusing old data.
                            modelapiwb = null;
                            responsejson = null;
                            // One-second pause after each message item, before the per-item delay
                            // and dispatch.
                            await Task.Delay(1000);
                            break;
                        case "Mediaitem":
                            modelmedias = JsonConvert.DeserializeObject<ModelFlowItemsMedia>(messageresponse.ValueObject);
                            break;
                        case "Buttonitem":
                            modelbuttons = JsonConvert.DeserializeObject<ModelButtonLayout>(messageresponse.ValueObject);
                            break;
                    }

                    // When this bot has replies turned off for the number (its entry's Response is
                    // anything but 'Ativado'), every item reaching here is skipped except a
                    // contact item. That lets a contact item switch replies back on.
                    ModelBotContacts botcontacts = ConstantsConfig.saveSettingsContacts.listaContacts.Find(item_bot => item_bot.BotId.Equals(id));
                    if (botcontacts != null && modelContact is null)
                    {
                        var listcontact = botcontacts.botContacts.FindAll(contact_search => contact_search.Number == number && !contact_search.Response.Equals("Ativado"));
                        if (listcontact.Count > 0)
                        {
                            continue;
                        }
                    }

                    if (typeMessageSettings != null)
                    {
                        // MediaDelay applies when a media slot with a file is pending, otherwise
                        // MessageDelay. Both are seconds, so 3 becomes 3000 ms. Nothing waits when
                        // the settings object is null.
                        await Task.Delay(modelmedias?.modelMidias != null ? typeMessageSettings.MediaDelay * 1000 : typeMessageSettings.MessageDelay * 1000);
                    }

                    // A webhook item is executed in the same iteration that parsed it, and the
                    // loop then moves on. Its response is only consumed by later message items.
                    if (modelapiwb is not null)
                    {
                        string[] messageLog = new string[]
                        {
                        "[ 🤖 Robô - {0} ] = 🌐 Requisitou WebHook para obter dados do número '{1}'.",
                        "[ 🤖 Robô - {0} ] = ❌ Ocorreu um erro ao requisitar dados do WebHook para o número '{1}'."
                        };
                        try
                        {
                            // Placeholders in the request body are filled before sending. A JSON
                            // object describing this message is passed as the source for webhook
                            // variables in that body.
                            if (!string.IsNullOrEmpty(modelapiwb.ServerWbConfig.Data))
                            {
                                var data = new { number = number, name = name, message = perguntauser, type = typeMessage, isGroup = isgroup };
                                string jsonresponse = JsonConvert.SerializeObject(data);

                                modelapiwb.ServerWbConfig.Data = await convertVariablesMessage(modelapiwb.ServerWbConfig.Data, jsonresponse, name, number, perguntauser, messageresponse, messageresponselist);
                            }

                            Webhook webhook = new Webhook(modelapiwb.ServerWbConfig.Type, modelapiwb.ServerWbConfig.Server, modelapiwb.ServerWbConfig.Data);

                            // The raw response is stored before validation, so it is kept even if
                            // the JSON check below fails.
                            responsejson = await webhook.RequestServerAsync();
                            modelapiwb = null;
                            // Reads the whole response as JSON purely to validate it. A null or
                            // malformed response throws and takes the error-log branch.
                            using (var jsonReader = new JsonTextReader(new StringReader(responsejson))) { while (jsonReader.Read()) { } }
                            ConstantsFrames.logsFrame.addLogs(string.Format(messageLog[0], id, number));
                            // Both paths continue, so a webhook item never reaches the other
                            // dispatch branches.
                            continue;
                        }
                        catch (Exception ex)
                        {
                            ConstantsFrames.logsFrame.addLogs(string.Format(messageLog[1], id, number));
                            ConstantsCtr.ErrorMessage(nameClass, ex);
                            continue;
                        }
                    }

                    // A contact item sets this number's reply switch for the bot to 'Ativado' or
                    // 'Desativado'. It creates the bot's list or the number's entry when missing,
                    // then calls Save on the contact settings.
                    if (modelContact is not null)
                    {
                        var messageLog = new string[]
                        {
                        "[ 🤖 Robô - {0} ] = 📞 Ativou o contato e a resposta do robô para o número '{1}'.",
                        "[ 🤖 Robô - {0} ] = 📞 Desativou o contato e a resposta do robô para o número '{1}'.",
                        "[ 🤖 Robô - {0} ] = ❌ Ocorreu um erro ao ativar ou desativar a resposta do robô para o número '{1}'."
                        };

                        try
                        {
                            // Both names now refer to the same list object, so the removal and add
                            // below edit the saved settings list directly.
                            ConstantsBot.listaContacts = ConstantsConfig.saveSettingsContacts.listaContacts;
                            var list_root_find = ConstantsBot.listaContacts.Find(item => item.BotId.Equals(id));
                            if (list_root_find is null)
                            {
                                list_root_find = new ModelBotContacts() { BotId = id, botContacts = new List<BotContacts>() };
                            }

                            // Numbers are compared by exact text equality.
                            var list_root_index = list_root_find.botContacts.FindIndex(item_search => item_search.Number.Equals(number));
                            var list_bot_find = new BotContacts();

                            if (list_root_index == -1)
                            {
                                // A new entry records name, number, chat kind and the switch, with
                                // no photo.
                                list_bot_find = new BotContacts() { Photo = null, Name = name, Number = number, Type = isgroup ? "Grupo" : "Contato", Response = modelContact.ContactAction ? "Ativado" : "Desativado" };
                                list_root_find.botContacts.Add(list_bot_find);
                            }
                            else
                            {
                                list_root_find.botContacts[list_root_index].Response = modelContact.ContactAction ? "Ativado" : "Desativado";
                            }

                            // Atualiza o contato na lista interna de contatos
                            ConstantsBot.listaContacts
                            .RemoveAll(item => item.BotId.Equals(id));

                            // The bot's entry is removed and re-added after photos are cleared,
                            // leaving exactly one entry for this bot id and no photo data in what
                            // gets saved.
                            list_root_find.botContacts = list_root_find.botContacts.Select(botItem => { botItem.Photo = null; return botItem; }).ToList();
                            ConstantsBot.listaContacts.Add(list_root_find);

                            ConstantsConfig.saveSettingsContacts.listaContacts = ConstantsBot.listaContacts;
                            ConstantsConfig.saveSettingsContacts.Save();

                            ConstantsFrames.logsFrame.addLogs(string.Format(modelContact.ContactAction ? messageLog[0] : messageLog[1], id, number));
                        }
                        catch (Exception err)
                        {
                            ConstantsFrames.logsFrame.addLogs(string.Format(messageLog[2], id, number));
                            ConstantsCtr.ErrorMessage(nameClass, err);
                        }
                        // Cleared even after a failure, so the step is not repeated by a later
                        // iteration.
                        modelContact = null;
                    }
                    else if (modelPinned != null)
                    {
                        string[] messageLog = new string[]
                        {
                        "[ 🤖 Robô - {0} ] = 📌 Fixou o chat para o número '{1}'.",
                        "[ 🤖 Robô - {0} ] = ❌ Não foi possível fixar o chat para o número '{1}'."
                        };

                        try
                        {
                            // PinnedAction decides the operation. The log text afterwards is the
                            // same for either value.
                            Pinned.AddOrRemove(browser.WebViewBrowser, number, modelPinned.PinnedAction, isgroup, 0, false);
                            ConstantsFrames.logsFrame.addLogs(string.Format(messageLog[0], id, number));
                        }
                        catch (Exception err)
                        {
                            ConstantsFrames.logsFrame.addLogs(string.Format(messageLog[1], id, number));
                            ConstantsCtr.ErrorMessage(nameClass, err);
                        }
                        modelPinned = null;
                    }
                    else if (modelTag is not null)
                    {
                        try
                        {
                            // Tag type 1 removes the label; any other value adds it.
                            var action_tag = modelTag.Type == 1 ? "remove" : "add";
                            var list_numbers = new List<string>() { number };
                            var tags = await multibotzap.WhatsApp.Labels.GetTagsInfo(browser.WebViewBrowser);
                            // Labels are matched by exact name. With no labels or no match,
                            // tagsinfo stays null: nothing is changed and the 'label does not
                            // exist' log is written.
                            var tagsinfo = tags != null && tags.Count > 0 ? tags.Find(item => item.name == modelTag.Name) : null;
                            var message_tags = new string[]
                            {
                            "[ 🤖 Robô - {0} ] = 🏷️ Adicionou etiqueta para o número '{1}'.",
                            "[ 🤖 Robô - {0} ] = ❌ Não foi possível adicionar etiqueta para o número '{1}' porque não existe etiqueta informada."
                            };
                            if (tagsinfo is not null)
                            {
                                var labels = new List<ModelLabels>() { new ModelLabels() { labelId = tagsinfo.id, type = action_tag } };
                                // Applied to this single number.
                                multibotzap.WhatsApp.Labels.AddOrRemoveTags(list_numbers, labels, browser.WebViewBrowser, isgroup, 0, false);
                            }

                            ConstantsFrames.logsFrame.addLogs(string.Format(tagsinfo != null ? message_tags[0] : message_tags[1], id, number));
                        }
                        catch (Exception err)
                        {
                            ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robô - {0} ] = ❌ Não foi possível adicionar uma etiqueta para o número '{1}'.", id, number));
                            ConstantsCtr.ErrorMessage(nameClass, err);
                        }
                        modelTag = null;
                    }
                    else if (modelStorage is not null)
                    {
                        try
                        {
                            // Stores the user's current message under the item's variable name for
                            // this number, merged into the values already stored there.
                            var varName = modelStorage.Variable;
                            var dao = new StorageDataBaseSQL();
                            var dict = dao.GetValues(number) ?? new Dictionary<string, string>();
                            // A variable named 'nome' (any case, surrounding spaces ignored) is
                            // stored through LimparNome instead of as typed.
                            var valorAGravar = string.Equals((varName ?? "").Trim(), "nome", StringComparison.OrdinalIgnoreCase)
                                ? StorageDataBaseSQL.LimparNome(perguntauser)
                                : perguntauser;
                            // An earlier value under the same key is overwritten.
                            dict[varName] = valorAGravar;
                            dao.SetValues(number, dict);

                            string messageLog = "[ 🤖 Robô - {0} ] = 💾 Armazenou a mensagem digitada pelo usuário com o número '{1}'.";
                            ConstantsFrames.logsFrame.addLogs(string.Format(messageLog, id, number));
                        }
                        catch (Exception err)
                        {
                            ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robô - {0} ] = ❌ Não foi possível armazenar a variável para o número '{1}'.", id, number));
                            ConstantsCtr.ErrorMessage(nameClass, err);
                        }
                        modelStorage = null;
                    }
                    else if (modelmedias != null)
                    {
                        // Sends the pending media with any held text as its caption. The file at
                        // pathextracted is base64-encoded and wrapped as a data URI whose MIME
                        // type comes from the file name.
                        try
                        {
                            await Task.Run(async () =>
                            {
                                var respostamedia = modelmessages?.Resposta != null ? modelmessages.Resposta.TrimStart().TrimEnd() : "";
                                // The send type is the entry at MediaIndice. Only 'audio-ptt' goes
                                // out as a voice note; everything else is sent as a file.
                                var typesend = modelmedias.modelMidias.listtype[modelmedias.MediaIndice];
                                var media = modelmedias.modelMidias.arquivo;
                                var typeid = modelmedias.modelMidias.id.ToString();
                                var resultbase64 = await UtilsCreate.ConvertFileToBase64Async(modelmedias.modelMidias.pathextracted);
                                // When the file cannot be converted, nothing is sent and nothing
                                // is logged.
                                if (resultbase64 != null)
                                {
                                    var basebase64 = "data:" + MimeTypes.GetContentType(media) + ";base64," + resultbase64;

                                    if (typesend.Equals("audio-ptt"))
                                    {
                                        responseMessage = await Mensagem.Audio(
                                        browser.WebViewBrowser,
                                        number,
                                        respostamedia,
                                        basebase64,
                                        media,
                                    true,
                                    isgroup,
                                        0,
                                        false,
                                        modelmedias.Recording);
                                    }
                                    else
                                    {
                                        responseMessage = await Mensagem.File(
                                            browser.WebViewBrowser,
                                            number,
                                            respostamedia,
                                            basebase64,
                                            media,
                                            isgroup,
                                            0,
                                            false
                                        );
                                    }

                                    // Two-second pause after the send, before logging the result.
                                    await Task.Delay(2000);
                                    if (!string.IsNullOrEmpty(responseMessage))
                                    {
                                        // Log wording follows the MIME prefix: video, image,
                                        // audio, otherwise a generic file.
                                        var messageLog = MimeTypes.GetContentType(media).StartsWith("video") ? "[ 🤖 Robo - {0} ] = Respondeu com video 🎥 para o numero '{1}'"
                                            : MimeTypes.GetContentType(media).StartsWith("image") ? "[ 🤖 Robo - {0} ] = Respondeu com imagem 🖼 para o numero '{1}'"
                                            : MimeTypes.GetContentType(media).StartsWith("audio") ? "[ 🤖 Robo - {0} ] = Respondeu com audio 🎵 para o numero '{1}'"
                                            : "[ 🤖 Robo - {0} ] = Respondeu com arquivo 📄 para o numero '{1}'";
                                        ConstantsFrames.logsFrame.addLogs(string.Format(messageLog, id, number));
                                    }
                                    else
                                    {
                                        ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ Não foi possível enviar arquivo para o numero '{1}'", id, number));
                                    }
                                }
                            });

                            // The held text was used as the caption, so it is cleared to keep a
                            // later item from sending it again.
                            if (!string.IsNullOrEmpty(modelmessages?.Resposta))
                            {
                                modelmessages.Resposta = string.Empty;
                            }
                            modelmedias = null;
                            continue;
                        }
                        catch (Exception err)
                        {
                            ConstantsCtr.ErrorMessage(nameClass, err);
                            continue;
                        }
                    }
                    else
                    {
                        // Reached by message and button items, and by any item whose slot ends up
                        // empty. Sends the held text, alone or with buttons.
                        try
                        {
                            // True only for a webhook item; it suppresses the failure logs below.
                            bool is_apiwb = messageresponselist.FlowMessages[verifynextindex].Name.Equals("Apiwbitem");
                            // True when there is no next item, or the next one is neither media
                            // nor a button. Example: for Message followed by Media this is false,
                            // so the text waits and becomes the media's caption.
                            bool buttonisnext = messageresponselist.FlowMessages.Count > verifynextindex + 1 ? (!messageresponselist.FlowMessages[verifynextindex + 1].Name.Equals("Mediaitem") && !messageresponselist.FlowMessages[verifynextindex + 1].Name.Equals("Buttonitem")) : true;
                            bool is_blank_message = string.IsNullOrEmpty(modelmessages?.Resposta) ? true : false;
                            // A checked button item sends the held text together with the button
                            // JSON from buttonsReturn.
                            if (modelbuttons is not null && modelbuttons.checkedvalue)
                            {
                                responseMessage = await Mensagem.Buttons(
                                    browser.WebViewBrowser,
                                    number,
                                    modelmessages.Resposta,
                                    buttonsReturn(modelbuttons),
                                    isgroup,
                                    0,
                                    false);
                            }
                            else if (buttonisnext && !is_blank_message)
                            {
                                // A link preview is requested through message options with fixed
                                // preview settings.
                                if (modelmessages.LinkPreview)
                                {
                                    var modelOptionsMessage = new ModelOptionsMessage
                                    {
                                        linkPreview = new LinkPreview
                                        {
                                            doNotPlayInline = false,
                                            isLoading = true,
                                            richPreviewType = 1
                                        }
                                    };

                                    responseMessage = await Mensagem.Option(
                                        browser.WebViewBrowser,
                                        number,
                                        modelmessages.Resposta,
                                        modelOptionsMessage,
                                        isgroup,
                                        0,
                                        false,
                                        modelmessages.Simulator.Writing);
                                }
                                else
                                {
                                    responseMessage = await Mensagem.Text(
                                        browser.WebViewBrowser,
                                        number,
                                        modelmessages.Resposta,
                                        isgroup,
                                        0,
                                        false,
                                        modelmessages.Simulator.Writing);
                                }
                            }
                            var messageSendType = modelbuttons is not null && modelbuttons.checkedvalue ? "botão 🔘" : "texto 💬";

                            if (!string.IsNullOrEmpty(responseMessage))
                            {
                                var messageLog = isgroup ? string.Format("[ 🤖 Robo - {0} ] = Respondeu com mensagem de {2} para o grupo '{1}'", id, name, messageSendType) : string.Format("[ 🤖 Robo - {0} ] = Respondeu com mensagem de {2} para o numero '{1}'", id, number, messageSendType);
                                // Only logged when text was present.
                                var message = !string.IsNullOrEmpty(modelmessages.Resposta) ? messageLog : null;

                                if (message != null)
                                {
                                    ConstantsFrames.logsFrame.addLogs(message);
                                }
                                modelbuttons = null;
                                // Text kept for a following media or button item survives;
                                // otherwise it is cleared so no later item resends it.
                                modelmessages.Resposta = buttonisnext ? "" : modelmessages.Resposta;
                                continue;
                            }
                            else
                            {
                                // When nothing was sent, an empty text logs 'empty'. A text not
                                // waiting for media or buttons logs a failure. A text waiting for
                                // the next item logs nothing.
                                if (!is_apiwb)
                                {
                                    if (is_blank_message)
                                    {
                                        ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ A mensagem não foi enviada para o número '{1}' porque está vazia!", id, number));
                                        continue;
                                    }
                                    else if (buttonisnext)
                                    {
                                        ConstantsFrames.logsFrame.addLogs(string.Format("[ 🤖 Robo - {0} ] = ❌ Não foi possível enviar mensagem para o numero '{1}'", id, number));
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            ConstantsCtr.ErrorMessage(nameClass, err);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ConstantsCtr.ErrorMessage(nameClass, err);
            }
        }
        /// <summary>
        /// Fills placeholders in the text of a message, ChatGPT or webhook item; text of any other
        /// item kind comes back unchanged. Order: stored per-number variables, then [[Nome]],
        /// [[Numero]] and [[Usuario_pergunta]], then [[chatgpt_resposta]], a storage variable of
        /// the flow, and webhook fields from json. Each later source only fills placeholders the
        /// earlier ones left.
        /// </summary>
        public async Task<string> convertVariablesMessage(string message, string json, string name, string number, string response_user, ModelFlowMessages messageFlowMessage, ModelBotMessages modelBotMessages)
        {
            if (messageFlowMessage.Name == "Messageitem" || messageFlowMessage.Name == "Chatgptitem" || messageFlowMessage.Name == "Apiwbitem")
            {
                // A webhook body is JSON, so outside values go in as JSON string text.
                bool isBody = messageFlowMessage.Name == "Apiwbitem";
                //Armazenamento:
                if (message.Contains("[["))
                {
                    // Stored values are only looked up when the text contains '[['. Any failure in
                    // this pass leaves the text as it was.
                    try
                    {
                        var db = new StorageDataBaseSQL();
                        var vars = db.GetValuesPorTelefone(number);
                        if (vars != null)
                        {
                            foreach (var kv in vars)
                            {
                                // não aceita nulos/vazios
                                if (string.IsNullOrWhiteSpace(kv.Key) || string.IsNullOrWhiteSpace(kv.Value))
                                    continue;

                                // Keys are regex-escaped and matched ignoring case, so a stored
                                // 'Cidade' also fills '[[cidade]]'. Keys and values are trimmed
                                // first.
                                var chave = Regex.Escape(kv.Key.Trim());
                                message = Regex.Replace(
                                    message,
                                    @"\[\[" + chave + @"\]\]",
                                    (m) => isBody ? Utils.JsonTexto(kv.Value.Trim()) : kv.Value.Trim(),
                                    RegexOptions.IgnoreCase);
                            }
                        }

                    }
                    catch { }
                }

                // These three names are matched case-sensitively, unlike the stored variables
                // above.
                message = message.Replace("[[Nome]]", isBody ? Utils.JsonTexto(name) : name);
                message = message.Replace("[[Numero]]", isBody ? Utils.JsonTexto(number) : number);
                message = message.Replace("[[Usuario_pergunta]]", isBody ? Utils.JsonTexto(response_user) : response_user);

                // O index das variáveis
                bool isInputText = messageFlowMessage.Name == "Messageitem" || messageFlowMessage.Name == "Chatgptitem" || messageFlowMessage.Name == "Apiwbitem";
                // isInputText is always true inside this branch. These lists therefore hold the
                // flow's items of each kind from anywhere in the flow, not only those before the
                // current item.
                var chatItems = modelBotMessages.FlowMessages.Where(item => item.Name == "Chatgptitem" && isInputText).ToList();
                var storageItems = modelBotMessages.FlowMessages.Where(item => item.Name == "Storageitem" && isInputText).ToList();
                var apiwbItems = modelBotMessages.FlowMessages.Where(item => item.Name == "Apiwbitem" && isInputText).ToList();

                // Only the last item of each kind in the flow serves as a source.
                ModelFlowMessages lastVariablesGpt = chatItems.LastOrDefault();
                ModelFlowMessages lastVariablesApiWb = apiwbItems.LastOrDefault();
                ModelFlowMessages lastVariablesStorage = storageItems.LastOrDefault();

                if (lastVariablesGpt != null)
                {
                    ModelFlowItemsChatGpt modelGpt = JsonConvert.DeserializeObject<ModelFlowItemsChatGpt>(lastVariablesGpt.ValueObject);
                    var variable = "[[chatgpt_resposta]]";
                    if (message.Contains(variable))
                    {
                        // Asks BotGPT only when the placeholder is present. It sends the item's
                        // instruction when that option is checked and the instruction is
                        // non-empty, else the user's message. The instruction is read from that
                        // item's stored JSON.
                        var gptAPI = await BotGPT.Response(modelGpt.setOrGetItemGpt.checkTextIntruction && !string.IsNullOrEmpty(modelGpt.setOrGetItemGpt.InstructionText) ? modelGpt.setOrGetItemGpt.InstructionText : response_user);
                        message = message.Replace(variable, gptAPI);
                    }
                }

                if (lastVariablesStorage != null)
                {
                    ModelStorageLayout modelStorage = JsonConvert.DeserializeObject<ModelStorageLayout>(lastVariablesStorage.ValueObject);
                    var variable = "[[" + modelStorage.Variable + "]]";
                    if (message.Contains(variable))
                    {
                        // Replaced with the current user message, not a stored value; stored
                        // values were already substituted above. Example: [[cidade]] with nothing
                        // stored yet becomes the text the user just sent.
                        message = message.Replace(variable, response_user);
                    }
                }

                // Webhook fields are filled only when the flow has a webhook item and json was
                // given. Cleaned json that does not parse throws to the caller; for a message
                // item, that ends the whole flow in the caller's outer catch.
                if (lastVariablesApiWb != null && !string.IsNullOrEmpty(json))
                {
                    JsonVariableReplacer replacer = new JsonVariableReplacer();
                    json = Utils.CleanResponseJson(json);
                    ModelApiWbLayout modelApiwb = JsonConvert.DeserializeObject<ModelApiWbLayout>(lastVariablesApiWb.ValueObject);
                    var similarObject = replacer.FindSimilarObjectInList(JToken.Parse(json), modelApiwb.VariablesList, modelApiwb.VariableListIndice);
                    if (similarObject != null)
                    {
                        message = Utils.CleanResponseJson(replacer.ReplaceVariables(message, similarObject));
                    }
                }
            }
            return message;
        }
        /// <summary>
        /// Tests a rule's last-message condition against the chat's last message. No condition
        /// (null, inactive or empty) always passes, while an empty last message fails any real
        /// condition.
        /// </summary>
        public bool IsLastMessage(ModelLastMessage message_search, string lastMessage)
        {
            if (message_search == null || !message_search.active || string.IsNullOrEmpty(message_search.message))
                return true;

            // The last message may come as a JSON string literal. It is decoded, then stripped of
            // accents, lowercased and whitespace-collapsed.
            var inbound = Simples(TextoDoJson(lastMessage));
            if (inbound.Length == 0) return false;

            // Splits the condition on [[...]] placeholders and {a|b} choice groups and keeps the
            // literal pieces. Each piece is escaped, with every space allowed to match any run of
            // whitespace. Example: 'Olá [[Nome]], tudo bem?' yields 'ola' and ',\s+tudo\s+bem\?'.
            var blocos = Regex.Split(Simples(message_search.message), @"\[\[[^\]]*\]\]|\{[^{}]*\|[^{}]*\}")
                              .Select(t => t.Trim())
                              .Where(t => t.Length > 0)
                              .Select(t => Regex.Escape(t).Replace(@"\ ", @"\s+"))
                              .ToList();

            // A condition made only of placeholders or choice groups accepts any non-empty
            // message.
            if (blocos.Count == 0) return true;

            // Pieces must appear in order, with anything lazily between them. Without
            // containsTextMessage, the pattern must span the whole message, e.g.
            // '^ola.*?,\s+tudo\s+bem\?$' matches 'ola maria, tudo bem?'.
            var padrao = string.Join(".*?", blocos);
            if (!message_search.containsTextMessage) padrao = "^" + padrao + "$";

            return Regex.IsMatch(inbound, padrao, RegexOptions.Singleline);
        }
        /// <summary>
        /// Scores how well an inbound message fits a rule's question; 0 means no match. Keyword
        /// mode returns the length of the longest matching comma-separated keyword. Exact mode
        /// returns 1000, so any exact hit outscores a keyword hit at equal rank.
        /// </summary>
        private static int Combina(ModelBotMessages regra, string mensagem)
        {
            static string Pontas(string t) =>
                t.Trim().Trim('.', ',', '!', '?', ';', ':', '¡', '¿', '"', '\'', ' ').Trim();

            var pergunta = regra.Messages.PerguntaMessage;
            var inbound = Simples(mensagem);
            if (inbound.Length == 0 || string.IsNullOrWhiteSpace(pergunta.message)) return 0;

            if (pergunta.containsTextMessage)
            {
                var melhor = 0;
                foreach (var t in Simples(UtilsCreate.RemoveNewLines(pergunta.message))
                         .Split(',').Select(t => t.Trim()).Where(t => t.Length > 0))
                {
                    // Every keyword must start at a word start. Keywords of four or more letters
                    // may match as a word prefix, while shorter ones, or ones with spaces, digits
                    // or symbols, must end at a word boundary. Example: 'preco' matches 'quais os
                    // precos?' for 5 points, but 'oi' does not match 'oito'.
                    var fim = t.Length >= 4 && t.All(char.IsLetter) ? "" : @"(?![\p{L}\p{N}])";
                    if (Regex.IsMatch(inbound, @"(?<![\p{L}\p{N}])" + Regex.Escape(t) + fim))
                        melhor = Math.Max(melhor, t.Length);
                }
                return melhor;
            }

            // Exact mode ignores case, accents, extra spacing and punctuation at either end, so
            // 'Bom dia!' equals '  bom DIA.'.
            var alvo = Pontas(Simples(UtilsCreate.RemoveNewLines(pergunta.message)));
            return alvo.Length > 0 && Pontas(inbound) == alvo ? 1000 : 0;
        }
        /// <summary>
        /// Normalizes text for comparison. Literal backslash-n and backslash-r sequences become
        /// spaces. Accents are removed by decomposing and dropping combining marks, then text is
        /// lowercased and whitespace runs collapse to one space. Example: ' Olá,\tJOÃO ' becomes
        /// 'ola, joao'. Null or empty input gives an empty string.
        /// </summary>
        private static string Simples(string t)
        {
            if (string.IsNullOrEmpty(t)) return "";

            t = t.Replace(@"\n", " ").Replace(@"\r", " ")
                 .Normalize(NormalizationForm.FormD);

            var sb = new StringBuilder(t.Length);
            foreach (var c in t)
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c)
                        != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);

            return Regex.Replace(
                       sb.ToString().Normalize(NormalizationForm.FormC).ToLowerInvariant(),
                       @"\s+", " ")
                   .Trim();
        }
        /// <summary>
        /// Turns the page's last-message value into plain text. A quoted value is decoded as a JSON
        /// string, one that fails to decode is used trimmed as is, and the bare word null becomes
        /// empty.
        /// </summary>
        private static string TextoDoJson(string t)
        {
            if (string.IsNullOrEmpty(t)) return "";
            var s = t.Trim();
            if (s.Length >= 2 && s[0] == '"')
                try { return JsonConvert.DeserializeObject<string>(s) ?? ""; } catch { }
            return s == "null" ? "" : s;
        }
        /// <summary>
        /// An inactive schedule always allows the rule. An unparsable start or end time (format
        /// HH:mm:ss) blocks it. Parsed times carry today's date, so they compare directly with the
        /// current local time.
        /// </summary>
        public bool IsWithinScheduledHours(ModelBotMessages message_search)
        {
            if (!message_search.HoursResponse.IsActive) return true;

            DateTime now = DateTime.Now;
            if (!DateTime.TryParseExact(message_search.HoursResponse.InitializeHour, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var initializeTime) ||
                !DateTime.TryParseExact(message_search.HoursResponse.FinishHour, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var finishTime))
                return false;

            // A start later than the end is an overnight window, with both ends inclusive.
            // Example: 22:00:00 to 06:00:00 allows 23:30 and 05:00 but not 12:00.
            if (initializeTime > finishTime)
                return now >= initializeTime || now <= finishTime;

            return now >= initializeTime && now <= finishTime;
        }
        /// <summary>
        /// Builds the button JSON for Mensagem.Buttons. indice 0 gives one link button, 1 one call
        /// button, 2 up to three reply buttons; any other indice gives an empty array.
        /// </summary>
        public string buttonsReturn(ModelButtonLayout item)
        {
            List<object> buttons = new List<object>();
            string[] liststringbuttons;
            switch (item.indice)
            {
                case 0:
                    // Button1 is the caption and Button2 the link; the id is a random digit from 0
                    // to 9.
                    buttons.Add(new ModelButtonsURL { id = new Random().Next(10).ToString(), url = item.Button2, text = item.Button1 });
                    break;
                case 1:
                    buttons.Add(new ModelButtonsPHONE { id = new Random().Next(10).ToString(), phoneNumber = item.Button2, text = item.Button1 });
                    break;
                case 2:
                    liststringbuttons = new string[] { item.Button1, item.Button2, item.Button3 };
                    // Empty captions are skipped, but ids keep the slot position, so with Button2
                    // empty the ids are 0 and 2.
                    for (int i = 0; i < liststringbuttons.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(liststringbuttons[i]))
                        {
                            buttons.Add(new ModelButtonsRESPONSE { id = i.ToString(), reply = "", text = liststringbuttons[i].ToString() });
                        }
                    }
                    break;
            }
            return JsonConvert.SerializeObject(buttons);
        }
        /// <summary>
        /// Searches every browser tab for the BrowserControl whose Id equals this bot's id. Returns
        /// null when there are no tabs, no match, or an error is caught.
        /// </summary>
        public BrowserControl getBrowserView()
        {
            try
            {
                if (ConstantsBrowser.tabPages == null)
                    return null;

                foreach (TabPage legacyTabPage in ConstantsBrowser.tabPages)
                {
                    List<BrowserControl> webBrowsers
                     = legacyTabPage.Controls.OfType<BrowserControl>().ToList();

                    if (webBrowsers.Count > 0)
                    {
                        foreach (var webBrowser in webBrowsers)
                        {
                            if (webBrowser.Id == id)
                            {
                                return webBrowser;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ConstantsCtr.ErrorMessage(nameClass, err);
            }
            return null;
        }
    }
}

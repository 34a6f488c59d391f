/*
 * Drives the chatbot end to end through the real screens, with WhatsApp Web played by the static
 * WebView2.Page function Pagina, which answers each injected script by pattern. Tests create
 * robots with NovoRobo and place rules in memory with Regras. They feed incoming messages by
 * calling the page bridge object directly, then check the scripts the robot ran (Scripts, Enviou),
 * the log lines it raised (Logou) or what was saved to disk (Salvas). Dialogs are driven by Modal,
 * posted before the call that opens them, and SemErro rethrows a failure from inside a dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Classes;
using multibotzap.Configs;
using multibotzap.Constants;
using multibotzap.Control;
using multibotzap.Control.messages;
using multibotzap.Model;
using multibotzap.View;
using Newtonsoft.Json;
using Xunit;
using static MultiBotZap.Tests.Tela;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Model;
using zalnoto.UtilsBot;
using Mensagens = zalnoto.Model.Message;

namespace MultiBotZap.Tests
{
    /// <summary>
    /// The chatbot jobs on robots created by the Bots screen, with WhatsApp Web played by WebView2.Page.
    /// </summary>
    public class ChatbotTests : IDisposable
    {
        const string Ana = "5511987654321";
        /// <summary>
        /// Browsers that Pagina treats as signed in: adding one flips the login probes, which is
        /// how a test moves a robot from waiting to connected. Every access locks the set, since
        /// Pagina and the tests both touch it.
        /// </summary>
        static readonly HashSet<WebView2> logados = new HashSet<WebView2>();
        /// <summary>
        /// Static because Pagina is static; the constructor resets it to null for each test.
        /// </summary>
        static string ultima; // last message the robot sent in the chat, as the page reports it
        /// <summary>
        /// Robot shared by every RuleSelection row, created on the first row; each row replaces its
        /// rules and reads only the scripts run after it starts.
        /// </summary>
        static (BotView bot, BrowserControl browser) roboRegras;
        /// <summary>
        /// Log texts captured through Logs.Registrado; xUnit builds a new instance per test, so
        /// each test starts with an empty list.
        /// </summary>
        readonly List<string> logs = new List<string>();
        /// <summary>
        /// The page function in place before this test; Dispose puts it back.
        /// </summary>
        readonly Func<WebView2, string, string> paginaAntes;
        /// <summary>
        /// First exception thrown by a Modal driver; later ones are dropped. SemErro turns it into
        /// a test failure.
        /// </summary>
        Exception erroModal;

        /// <summary>
        /// Runs before each test; the page, log handler, delays and key are set afresh because the
        /// program keeps them in static state that outlives a test.
        /// </summary>
        public ChatbotTests()
        {
            Programa.Iniciar();
            paginaAntes = WebView2.Page;
            WebView2.Page = Pagina;
            Logs.Registrado += Registrar;
            var s = ConstantsConfig.saveSettings.Settings;
            // New TypeMessage objects leave MediaDelay and MessageDelay at 0, so replies go out
            // without waiting.
            s.Custom = new TypeMessage(); s.Default = new TypeMessage(); s.Welcome = new TypeMessage();
            // With no key, a ChatGPT step takes its no-key path, which the ChatGPT test checks.
            s.KeyChatGpt = "";
            ultima = null;
        }

        /// <summary>
        /// Undoes the constructor's swaps; otherwise a later test would keep Pagina and send log
        /// lines into this instance's list.
        /// </summary>
        public void Dispose()
        {
            WebView2.Page = paginaAntes;
            Logs.Registrado -= Registrar;
        }

        [Fact]
        public void ConnectingShowsTheStateInjectsTheScriptsAndTakesTheNumberAndName()
        {
            // LicenseValidator hands out no licence script here, so one is set as if it had
            // arrived; the finally restores the old value.
            var antes = ConstantsBrowser.documentlicencing;
            ConstantsBrowser.documentlicencing = "window.WAPI = window.WAPI || {};"; // as if handed out
            try
            {
                var (bot, b) = NovoRobo();
                Ui.Run(async () =>
                {
                    var luz = Campo<System.Windows.Forms.Control>(bot, "activebotstatus");
                    var texto = Campo<Label>(bot, "statusTextbot");
                    // The browser is not in logados yet, so the login probes report signed out and
                    // the card shows red with the waiting text.
                    await Ui.Until(() => luz.BackColor == Color.Red);
                    Assert.Equal(ConstantsTranslate.Translate("statusTextbot"), texto.Text);
                    // Signing the browser in flips the probes; the card must turn green and then
                    // read MBZ.perfil() for number 5511900001111 and name Loja.
                    lock (logados) logados.Add(b.WebViewBrowser);
                    await Ui.Until(() => luz.BackColor == Color.Green);
                    Assert.Equal(ConstantsTranslate.Translate("statusTextbotConnect"), texto.Text);
                    await Ui.Until(() => bot.NumeroWhats == "5511900001111", 40);
                    Assert.Equal("Loja", bot.NomeWhats);
                }, 60);
                // Each script is found by exact text. The order must be licence, classic
                // complement, list complement, then botInitialize with the robot id. A missing
                // script gives -1 and fails the first clause, and the message lists all four
                // indexes.
                var scripts = Scripts(b);
                int licenca = scripts.IndexOf(ConstantsBrowser.documentlicencing);
                int classico = scripts.IndexOf(Recurso("complemento-classico-zap.js"));
                int listas = scripts.IndexOf(Recurso("complemento-listas-robo-zap.js"));
                int inicio = scripts.IndexOf("botInitialize(" + bot.Id + ");");
                Assert.True(licenca >= 0 && licenca < classico && classico < listas && listas < inicio, string.Join(",", licenca, classico, listas, inicio));
            }
            finally { ConstantsBrowser.documentlicencing = antes; }
        }

        [Fact]
        public void RulesSavedFromTheEditorLandInSettingsOpenAgainAndOneIsRemovedAlone()
        {
            var (bot, b) = NovoRobo();
            Ui.Run(() =>
            {
                // Posted before EditarRespostas, whose modal dialog blocks until it closes; the
                // driver then runs inside that dialog's loop.
                Modal<BotEditor>(ed =>
                {
                    // Types 0, 1 and 2 are the keyword, default and welcome kinds, as the
                    // incoming-message test uses them; only type 0 gets question text.
                    foreach (var (tipo, resposta) in new[] { (0, "Custa 10"), (1, "Não entendi"), (2, "Bem-vindo") })
                    {
                        Clique(ed, "addNewMessageBot_Click");
                        var ml = Layouts(ed).Last();
                        Campo<ComboBox>(ml, "cbResposta").SelectedIndex = tipo;
                        if (tipo == 0) Campo<System.Windows.Forms.Control>(ml, "perguntaTextEditor").Text = "preço, pix";
                        Clique(ml, "btnaddmessage_Click");
                        // The answer goes into the single message step that the click added.
                        ml.FlowMessages.OfType<Messageitem>().Single().Resposta = resposta;
                    }
                    Clique(ed, "saveBotMensagens_Click");
                });
                // Opens the editor modally and returns only after the dialog closes.
                bot.EditarRespostas();
                return Task.CompletedTask;
            }, 60);
            SemErro();
            // Read back from disk, not from memory, so this checks what the save wrote.
            var salvas = Salvas(bot.Id);
            Assert.Equal(new[] { 0, 1, 2 }, salvas.Select(r => r.Messages.PerguntaMessage.TypePergunta));
            Assert.Equal("preço, pix", salvas[0].Messages.PerguntaMessage.message);
            Assert.True(salvas[0].Messages.PerguntaMessage.containsTextMessage);
            Assert.Equal(new[] { "Custa 10", "Não entendi", "Bem-vindo" }, salvas.Select(r => JsonConvert.DeserializeObject<ModelFlowItemsMessage>(r.FlowMessages.Single(f => f.Name == "Messageitem").ValueObject).Resposta));
            Ui.Run(async () =>
            {
                // The bridge call stands for the page reporting an incoming message; the saved
                // keyword rule must answer.
                Ponte(b).sendMessageBot(bot.Id, "Ana", Ana, "qual o preço?", 2, false);
                await Ui.Until(() => Enviou(b, Ana, "Custa 10"), 30);
            }, 40);

            Ui.Run(() =>
            {
                Modal<BotEditor>(ed =>
                {
                    var ls = Layouts(ed);
                    Assert.Equal(new[] { 0, 1, 2 }, ls.Select(l => l.Pergunta.TypePergunta));
                    Assert.Equal("preço, pix", ls[0].Pergunta.message);
                    Assert.Equal("Custa 10", ls[0].FlowMessages.OfType<Messageitem>().Single().Resposta);
                    // Removing the default rule (index 1) and closing without the save button must
                    // still drop it from disk, leaving types 0 and 2.
                    Clique(ls[1], "removeMessages_Click");
                    ed.Close();
                });
                bot.EditarRespostas();
                return Task.CompletedTask;
            }, 60);
            SemErro();
            Assert.Equal(new[] { 0, 2 }, Salvas(bot.Id).Select(r => r.Messages.PerguntaMessage.TypePergunta));
        }

        [Fact]
        public void AnEditorSaveWithARuleFailingItsCheckSavesNothing()
        {
            var (bot, _) = NovoRobo();
            // The tag step with an empty Name fails the editor's check; the valid "oi" rule beside
            // it shows that one failing rule blocks the whole save.
            Regras(bot.Id, Regra(bot.Id, 0, "etiqueta", true, ("Tagsitem", new { Name = "", Type = 0 })), Regra(bot.Id, 0, "oi", true, Texto("Oi")));
            BotEditor ed = null;
            Ui.Run(async () =>
            {
                // EditarRespostas is posted as well, so this lambda keeps running while the editor
                // is open. A refused save leaves the dialog open, so the lambda must close it.
                Modal<BotEditor>(e => Clique(ed = e, "saveBotMensagens_Click"));
                SynchronizationContext.Current.Post(_ => bot.EditarRespostas(), null);
                await Ui.Until(() => ed != null && Programa.Caixas.LastOrDefault() == "O nome da etiqueta não foi definido!" && !Campo<System.Windows.Forms.Timer>(ed, "timerFormatFlow").Enabled);
                ed.Close();
            });
            SemErro();
            // Regras only changed memory, so an empty list on disk shows that nothing was written.
            Assert.Empty(Salvas(bot.Id));
        }

        [Fact]
        public void DelayStepsSurviveAnEditorOpenAndSave()
        {
            var (bot, _) = NovoRobo();
            // A 5-second delay between two texts: after the editor opens and saves the rule, the
            // three steps must keep their order and the delay its seconds.
            Regras(bot.Id, Regra(bot.Id, 0, "espera", true, Texto("Um"), ("Delayitem", new { Seconds = 5 }), Texto("Dois")));
            Ui.Run(() =>
            {
                Modal<BotEditor>(ed => Clique(ed, "saveBotMensagens_Click"));
                bot.EditarRespostas();
                return Task.CompletedTask;
            }, 60);
            SemErro();
            var passos = Assert.Single(Salvas(bot.Id)).FlowMessages;
            Assert.Equal(new[] { "Messageitem", "Delayitem", "Messageitem" }, passos.Select(f => f.Name));
            Assert.Equal(5, JsonConvert.DeserializeObject<ModelHours>(passos[1].ValueObject).Seconds);
        }

        [Fact]
        public void RemovingTheLastRobotTakesItsRulesAndContactsSoTheNextAnswersNothing()
        {
            var (velho, _) = NovoRobo();
            Regras(velho.Id, Regra(velho.Id, 0, "oi", true, Texto("Oi")));
            // A saved contacts entry for the robot, which removing the robot must delete from
            // disk.
            ConstantsConfig.saveSettingsContacts.listaContacts.Add(new ModelBotContacts { BotId = velho.Id, botContacts = new List<BotContacts>() });
            ConstantsConfig.saveSettingsContacts.Save();
            Ui.Run(() => velho.Remover());
            var (bot, b) = NovoRobo();
            // The new robot reuses the removed robot's Id, so any leftover rule or contact would
            // apply to it.
            Assert.Equal(velho.Id, bot.Id);
            Assert.Empty(Salvas(bot.Id));
            Assert.DoesNotContain(AppSettingsContacts<CtrSaveSettingsContacts>.Load().listaContacts, c => c.BotId == bot.Id);
            Ui.Run(async () =>
            {
                Ponte(b).sendMessageBot(bot.Id, "Ana", Ana, "oi", 2, false);
                // With no rule left, the robot only logs that nothing matches for the number.
                await Ui.Until(() => Logou("'" + Ana + "', mas nenhuma resposta combina"));
            });
        }

        [Fact]
        public void IncomingMessageIsAnsweredByKeywordWelcomeGroupJoinAndDefaultRules()
        {
            const string Bia = "5511911110000", Grupo = "120363041234567890";
            var (bot, b) = NovoRobo();
            var preco = Regra(bot.Id, 0, "preço", true, Texto("Olá [[Nome]], custa 10"));
            var boasVindas = Regra(bot.Id, 2, "", false, Texto("Bem-vindo [[Nome]]"));
            var padrao = Regra(bot.Id, 1, "", false, Texto("Não entendi"));
            Regras(bot.Id, preco);
            Ui.Run(async () =>
            {
                var ponte = Ponte(b);
                // Fifth argument 1 with only the keyword rule present gives "Olá Ana, custa 10",
                // with [[Nome]] filled from the sender name.
                ponte.sendMessageBot(bot.Id, "Ana", Ana, "qual o preço?", 1, false);
                await Ui.Until(() => Enviou(b, Ana, "Olá Ana, custa 10"));
                // After the welcome (type 2) and default (type 1) rules are added, Bia's message
                // with 1 gets the welcome, while with 2 the keyword rule answers.
                Regras(bot.Id, preco, boasVindas, padrao);
                ponte.sendMessageBot(bot.Id, "Bia", Bia, "qual o preço?", 1, false);
                await Ui.Until(() => Enviou(b, Bia, "Bem-vindo Bia"));
                ponte.sendMessageBot(bot.Id, "Bia", Bia, "qual o preço?", 2, false);
                await Ui.Until(() => Enviou(b, Bia, "Olá Bia, custa 10"));
                // A group join (marker text, 0, isGroup true): the welcome goes to the group id
                // with @g.us and names the one who joined, Caio.
                ponte.sendMessageBot(bot.Id, "Caio", Grupo, "[[entrou-no-grupo]]", 0, true);
                await Ui.Until(() => Enviou(b, Grupo, "Bem-vindo Caio", "@g.us"));
                // "bom dia" matches no keyword, so the default rule answers; once the default rule
                // is removed, only the no-match log follows.
                ponte.sendMessageBot(bot.Id, "Ana", Ana, "bom dia", 2, false);
                await Ui.Until(() => Enviou(b, Ana, "Não entendi"));
                Regras(bot.Id, preco);
                ponte.sendMessageBot(bot.Id, "Ana", Ana, "bom dia", 2, false);
                await Ui.Until(() => Logou("'" + Ana + "', mas nenhuma resposta combina"));
            }, 90);
            // The welcome went out only once for Bia; her second message got the keyword answer
            // instead.
            Assert.Single(Scripts(b), s => s.Contains("Bem-vindo Bia"));
        }

        [Fact]
        public void FlowStepsReachThePageTheVariableStoreTheWebhookAndTheLog()
        {
            const string Num = "5511933334444";
            var (bot, b) = NovoRobo();
            // A temporary file with bytes 1, 2, 3, whose base64 form "AQID" must appear in the
            // sendImage script.
            var foto = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            File.WriteAllBytes(foto, new byte[] { 1, 2, 3 });
            // A local HTTP server for the webhook step: it keeps the request body and answers
            // {"status":"enviado"}.
            var ouvinte = new HttpListener();
            ouvinte.Prefixes.Add("http://127.0.0.1:" + PortaLivre() + "/");
            ouvinte.Start();
            string corpo = null;
            var atende = Task.Run(async () =>
            {
                var ctx = await ouvinte.GetContextAsync();
                corpo = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                var r = Encoding.UTF8.GetBytes("{\"status\":\"enviado\"}");
                ctx.Response.OutputStream.Write(r, 0, r.Length);
                ctx.Response.Close();
            });
            try
            {
                // Steps in order: a 1-second delay; store the message in variable pedido; add tag
                // Cliente, which the page lists with id 7; greet; POST the template to the local
                // server and put its status field in [[status]]; pin the chat; send an image with
                // the text before it as the caption; send two buttons, with the empty third label
                // dropped; then switch the contact off.
                Regras(bot.Id, Regra(bot.Id, 0, "pedido", true,
                    ("Delayitem", new { Seconds = 1 }),
                    ("Storageitem", new { Variable = "pedido" }),
                    ("Tagsitem", new { Name = "Cliente", Type = 0 }),
                    Texto("Olá [[Nome]]"),
                    ("Apiwbitem", new { VariablesList = new Dictionary<string, string> { { "status", "" } }, VariableListIndice = 0, ServerWbConfig = new { Type = "POST", Server = ouvinte.Prefixes.First(), Data = "{\"numero\":\"[[Numero]]\",\"pergunta\":\"[[Usuario_pergunta]]\",\"pedido\":\"[[pedido]]\"}" } }),
                    ("Pinneditem", new { PinnedAction = true }),
                    Texto("Pedido [[status]]"),
                    Texto("Veja a foto"),
                    ("Mediaitem", new { modelMidias = new { id = 1, arquivo = "foto.png", pathextracted = foto, listtype = new[] { "image" } }, MediaIndice = 0 }),
                    Texto("Escolha"),
                    ("Buttonitem", new { checkedvalue = true, indice = 2, Button1 = "Sim", Button2 = "Não", Button3 = "" }),
                    ("Contactitem", new { ContactAction = false })));
                Ui.Run(async () =>
                {
                    // The message contains quotes, and the webhook body must still parse as JSON,
                    // so the values have to be escaped when they are put into the template.
                    Ponte(b).sendMessageBot(bot.Id, "Ana", Num, "meu pedido \"42\"", 2, false);
                    // Switching the contact off is the last step, so its log line marks the end of
                    // the flow.
                    await Ui.Until(() => Logou("Desativou o contato e a resposta do robô para o número '" + Num), 60);
                }, 90);
                var id = "'" + Num + "@c.us'";
                Assert.Equal("meu pedido \"42\"", new StorageDataBaseSQL().GetValues(Num)["pedido"]);
                Assert.Contains(Scripts(b), s => s.Contains("addOrRemoveLabels([\"" + Num + "@c.us\"], [{\"labelId\":\"7\",\"type\":\"add\"}])"));
                Assert.Contains(Scripts(b), s => s.Contains("pinnedAddOrRemove(\"" + Num + "@c.us\", true)"));
                Assert.True(Enviou(b, Num, "Olá Ana"));
                // Body values in template order: the number, the question and the stored pedido,
                // the last two both being the incoming text.
                Assert.Equal(new[] { Num, "meu pedido \"42\"", "meu pedido \"42\"" }, Newtonsoft.Json.Linq.JObject.Parse(corpo).PropertyValues().Select(v => (string)v));
                // "Pedido [[status]]" became "Pedido enviado" from the server's answer.
                Assert.True(Enviou(b, Num, "Pedido enviado"));
                Assert.Contains(Scripts(b), s => s.Contains("sendImage(\"data:image/png;base64,AQID\", " + id + ", \"foto.png\", \"Veja a foto\")"));
                Assert.Contains(Scripts(b), s => s.Contains("sendButtons(" + id + ", \"Escolha\", [{\"id\":\"0\",\"reply\":\"\",\"text\":\"Sim\"},{\"id\":\"1\",\"reply\":\"\",\"text\":\"Não\"}]"));
                var contato = AppSettingsContacts<CtrSaveSettingsContacts>.Load().listaContacts.Single(c => c.BotId == bot.Id).botContacts.Single();
                // ContactAction false stores the number with the response "Desativado".
                Assert.Equal((Num, "Desativado"), (contato.Number, contato.Response));
                // Each step also writes a log line that contains one of these marks.
                foreach (var marca in new[] { "💾", "🏷️", "📌", "🌐", "imagem", "botão" })
                    Assert.True(Logou(marca), marca);
            }
            finally { ouvinte.Close(); }
        }

        [Fact]
        public void PlayIsRefusedUntilConnectedThenFlipsWhatActivebotReports()
        {
            var (bot, b) = NovoRobo();
            Ui.Run(async () =>
            {
                // Before sign-in, toggling the robot shows the refusal box and the robot stays
                // inactive.
                Assert.Contains("É necessário que o WhatsApp esteja ativo para esta opção!", Programa.CaixasDurante(bot.AlternarRobo));
                Assert.False(Ponte(b).activebot(bot.Id));
                lock (logados) logados.Add(b.WebViewBrowser);
                // Both connection flags must be true before a toggle is accepted; each toggle
                // after that flips what activebot reports.
                await Ui.Until(() => b.wpconnection && b.stateconnection);
                bot.AlternarRobo();
                Assert.True(Ponte(b).activebot(bot.Id));
                bot.AlternarRobo();
                Assert.False(Ponte(b).activebot(bot.Id));
            });
        }

        [Fact]
        public void AConnectedCardKeepsItsConnectedTextAfterALanguageSwitch()
        {
            var (bot, b) = NovoRobo();
            var combo = Campo<ComboBox>(ConstantsFrames.main, "comboTradutor");
            int indice = combo.SelectedIndex;
            Ui.Run(async () =>
            {
                try
                {
                    lock (logados) logados.Add(b.WebViewBrowser);
                    await Ui.Until(() => Campo<System.Windows.Forms.Control>(bot, "activebotstatus").BackColor == Color.Green && b.stateconnection);
                    // Picks index 1 when the language is "en" and 0 otherwise, then the starting
                    // index, checking the card text against the current translation each time; the
                    // finally restores the index if an assert fails.
                    foreach (int i in new[] { ConstantsTranslate.language == "en" ? 1 : 0, indice }) // there and back
                    {
                        combo.SelectedIndex = i;
                        Assert.Equal(ConstantsTranslate.Translate("statusTextbotConnect"), Campo<Label>(bot, "statusTextbot").Text);
                    }
                }
                finally { combo.SelectedIndex = indice; }
            });
        }

        [Fact]
        public void RepliesExportedWithTheirMediaComeBackWhole()
        {
            var (bot, _) = NovoRobo();
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var cartaz = Path.Combine(pasta, "cartaz.png");
            File.WriteAllBytes(cartaz, new byte[] { 9, 8, 7 });
            Regras(bot.Id, Regra(bot.Id, 0, "cartaz", true, Texto("Veja"),
                ("Mediaitem", new { modelMidias = new { id = 3, arquivo = "cartaz.png", pathextracted = cartaz, listtype = new[] { "image" } }, MediaIndice = 0 })));
            foreach (var arquivo in new[] { "respostas.zip", "respostas.mtzap" })
            {
                var caminho = Path.Combine(pasta, arquivo);
                // Each format is exported, the rules in memory are cleared, and the file is
                // imported again; both calls report 1 rule.
                Assert.Equal(1, bot.ExportarRespostas(caminho));
                Regras(bot.Id);
                Assert.Equal(1, bot.ImportarRespostas(caminho));
                var regra = Assert.Single(Salvas(bot.Id));
                Assert.Equal("cartaz", regra.Messages.PerguntaMessage.message);
                Assert.Equal("Veja", JsonConvert.DeserializeObject<ModelFlowItemsMessage>(regra.FlowMessages[0].ValueObject).Resposta);
                var midia = JsonConvert.DeserializeObject<ModelFlowItemsMedia>(regra.FlowMessages[1].ValueObject).modelMidias;
                Assert.Equal(new byte[] { 9, 8, 7 }, File.ReadAllBytes(midia.pathextracted));
                // The next round exports from the imported copy, so the second format carries a
                // file that has already been through the first.
                cartaz = midia.pathextracted;
            }
            // Import places the media under the documents folder's Midias directory with the
            // original file name.
            Assert.Equal(Path.Combine(ConstantsConfig.documents, "Midias", "cartaz.png"), cartaz);
        }

        [Fact]
        public void ContactsSwitchedOffInTheContactOptionsAreSavedAndNotAnswered()
        {
            const string Rui = "5511922223333";
            var (bot, b) = NovoRobo();
            Regras(bot.Id, Regra(bot.Id, 0, "oi", true, Texto("Oi [[Nome]]")));
            Ui.Run(async () =>
            {
                lock (logados) logados.Add(b.WebViewBrowser);
                await Ui.Until(() => b.wpconnection && b.stateconnection);
                // Nested drivers: the import driver is posted before the click that opens the
                // import dialog, and it runs inside that dialog.
                Modal<BotContactOptions>(opcoes =>
                {
                    Modal<ImportBotContacts>(importa =>
                    {
                        Campo<RadioButton>(importa, "rbImportBotContacts").Checked = true;
                        // Imports the page's contacts (MBZ.pessoas lists only Rui) with the
                        // robot's answer switched off.
                        Campo<RadioButton>(importa, "rbResponseOff").Checked = true;
                        Clique(importa, "btnImportSelection_Click");
                    });
                    Clique(opcoes, "btnImportSelection_Click");
                    Clique(opcoes, "saveBotMensagens_Click");
                });
                bot.OpcoesContatos();
                SemErro();
                var salvo = AppSettingsContacts<CtrSaveSettingsContacts>.Load().listaContacts.Single(c => c.BotId == bot.Id).botContacts.Single();
                Assert.Equal((Rui, "Rui", "Contato", "Desativado"), (salvo.Number, salvo.Name, salvo.Type, salvo.Response));
                Ponte(b).sendMessageBot(bot.Id, "Rui", Rui, "oi", 2, false);
                Ponte(b).sendMessageBot(bot.Id, "Ana", Ana, "oi", 2, false);
                await Ui.Until(() => Enviou(b, Ana, "Oi Ana"));
                // Rui's message was sent first; this pause gives it time to be handled before the
                // test asserts it got no answer.
                await Task.Delay(1500);
                Assert.False(Enviou(b, Rui, "Oi Rui"));
            }, 90);
        }

        [Fact]
        public void ChatGptStepWithoutAKeyAnswersWithTheCodesOwnMessageAndLogsNoEmptyText()
        {
            var (bot, b) = NovoRobo();
            // A ChatGPT step with no instruction and no key; its result fills [[chatgpt_resposta]]
            // in the next text step.
            Regras(bot.Id, Regra(bot.Id, 0, "ajuda", true,
                ("Chatgptitem", new { setOrGetItemGpt = new { InstructionText = "", checkTextDirect = true } }),
                Texto("[[chatgpt_resposta]]")));
            Ui.Run(async () =>
            {
                Ponte(b).sendMessageBot(bot.Id, "Ana", Ana, "preciso de ajuda", 2, false);
                await Ui.Until(() => Enviou(b, Ana, "Desculpe, mas o robo não esta configurado com chave!"));
            });
            // The text step receives the no-key message rather than empty text, so no empty-text
            // log line appears.
            Assert.False(Logou("porque está vazia"));
        }

        /// <summary>Rule selection: keyword score, word start, exact text, previous-message condition, hours window.</summary>
        [Theory]
        [InlineData("qual o valor do pix?", null, "longo")]
        [InlineData("pixel", null, null)]
        [InlineData("Oi!", null, "exata")]
        [InlineData("oi, tudo bem?", null, null)]
        [InlineData("sim", "Quer o catálogo?", "depois do catalogo")]
        [InlineData("sim", "Bom dia", null)]
        [InlineData("agora", null, "no horario")]
        [InlineData("depois", null, null)]
        public void RuleSelection(string mensagem, string anterior, string esperada)
        {
            if (roboRegras.bot == null) roboRegras = NovoRobo();
            var (bot, b) = roboRegras;
            var agora = DateTime.Now;
            var depois = Regra(bot.Id, 0, "sim", true, Texto("depois do catalogo"));
            depois.Messages.LastMessage = new ModelLastMessage { active = true, message = "Quer o catálogo?" };
            var noHorario = Regra(bot.Id, 0, "agora", true, Texto("no horario"));
            // The window runs from an hour before now to an hour after, so "agora" matches; the
            // "depois" window starts an hour ahead, so that rule does not.
            noHorario.HoursResponse = new ModelHoursResponse { IsActive = true, InitializeHour = agora.AddHours(-1).ToString("HH:mm:ss"), FinishHour = agora.AddHours(1).ToString("HH:mm:ss") };
            var foraHorario = Regra(bot.Id, 0, "depois", true, Texto("fora do horario"));
            foraHorario.HoursResponse = new ModelHoursResponse { IsActive = true, InitializeHour = agora.AddHours(1).ToString("HH:mm:ss"), FinishHour = agora.AddHours(2).ToString("HH:mm:ss") };
            // For "qual o valor do pix?", "valor do pix" wins over "pix", while "pix" alone does
            // not match "pixel". The "oi" rule with contem false needs the whole message: "Oi!"
            // matches and "oi, tudo bem?" does not.
            Regras(bot.Id, Regra(bot.Id, 0, "pix", true, Texto("curto")), Regra(bot.Id, 0, "valor do pix", true, Texto("longo")),
                Regra(bot.Id, 0, "oi", false, Texto("exata")), depois, noHorario, foraHorario);
            // The page reports this as the robot's last message; "sim" matches only when it is
            // "Quer o catálogo?".
            ultima = anterior;
            // Scripts already run by the shared robot are skipped, so only this row's sends count.
            int antes = Scripts(b).Count;
            Ui.Run(async () =>
            {
                Ponte(b).sendMessageBot(bot.Id, "Ana", Ana, mensagem, 2, false);
                // A no-match row waits for the log line. A matching row waits for its first send,
                // then exactly one send must carry the expected text as a JSON string.
                if (esperada == null) await Ui.Until(() => Logou("'" + Ana + "', mas nenhuma resposta combina"));
                else await Ui.Until(() => Scripts(b).Skip(antes).Any(s => s.Contains("sendMessageToID")));
            });
            var enviadas = Scripts(b).Skip(antes).Where(s => s.Contains("sendMessageToID")).ToList();
            if (esperada == null) Assert.Empty(enviadas);
            else Assert.Contains(JsonConvert.SerializeObject(esperada), Assert.Single(enviadas));
        }

        // The page: WhatsApp Web as the program's probes, complements and WAPI calls expect it.
        static string Pagina(WebView2 b, string s)
        {
            // Checks run in order and the first marker found decides the answer; anything
            // unmatched gets "null", as a script returning nothing would.
            bool logado;
            lock (logados) logado = logados.Contains(b);
            // The two login probes answer in opposite ways, so adding a browser to logados flips
            // both.
            if (s.Contains(".landing-window")) return logado ? "false" : "true";
            if (s.Contains("cdn.whatsapp.net")) return logado ? "true" : "false";
            if (s.Contains("document.readyState")) return "true";
            if (s.Contains("MBZ.perfil()")) return "{\"Number\":\"5511900001111\",\"Name\":\"Loja\"}";
            // Serialized so that null becomes "null" and text arrives as a JSON string, e.g.
            // "\"Quer o catálogo?\"".
            if (s.Contains("MBZ.ultimaMensagem(")) return JsonConvert.SerializeObject(ultima);
            if (s.Contains("MBZ.pessoas(")) return "[{\"id\":\"5511922223333@c.us\",\"name\":\"Rui\"}]";
            // Label id 7 is named Cliente, so a tag step naming Cliente sends labelId "7".
            if (s.Contains("getLabelsInfo()")) return "[{\"id\":\"7\",\"name\":\"Cliente\"}]";
            // Only short scripts naming messages_botEvent get an empty list; longer ones that
            // mention it fall through to the later checks.
            if (s.Contains("messages_botEvent") && s.Length < 40) return "[]";
            // Every WAPI send reports success.
            if (s.Contains("WAPI.send")) return "{\"success\":true}";
            return "null";
        }

        void Registrar(string texto, string tipo) { lock (logs) logs.Add(texto); }

        bool Logou(string trecho) { lock (logs) return logs.Any(l => l.Contains(trecho)); }

        static (BotView bot, BrowserControl browser) NovoRobo()
        {
            BotView bot = null;
            // Adds a robot through the Bots screen on the UI thread and takes the newest card.
            Ui.Run(() => { ConstantsFrames.botsFrame.addNewBotFunction(); bot = ConstantsBot.botView.Last(); });
            return (bot, bot.getBrowserView());
        }

        /// <summary>
        /// The object registered for the page under JavaScriptConnectSharp; calling it stands for
        /// the page calling into C#.
        /// </summary>
        static JavaScriptConnectSharp Ponte(BrowserControl b) => (JavaScriptConnectSharp)b.WebViewBrowser.CoreWebView2.HostObjects["JavaScriptConnectSharp"];

        static List<string> Scripts(BrowserControl b)
        {
            // CoreWebView2.ExecuteScriptAsync appends under a lock on this same list, so copying
            // under that lock gives a consistent snapshot.
            var lista = b.WebViewBrowser.CoreWebView2.Scripts;
            lock (lista) return lista.ToList();
        }

        static bool Enviou(BrowserControl b, string numero, string texto, string sufixo = "@c.us") =>
            Scripts(b).Any(s => s.Contains("sendMessageToID('" + numero + sufixo + "', " + JsonConvert.SerializeObject(texto) + ")"));

        static string Recurso(string nome)
        {
            // An embedded script from the program's assembly, compared verbatim with the injected
            // scripts.
            using (var r = new StreamReader(typeof(BrowserControl).Assembly.GetManifestResourceStream(nome), Encoding.UTF8)) return r.ReadToEnd();
        }

        static (string, object) Texto(string t) => ("Messageitem", new { Resposta = t, Simulator = new { Writing = false } });

        /// <summary>
        /// A minimal rule: it reaches contacts and groups, has no previous-message condition and no
        /// hours window, and stores each step's value as JSON text under the step's name.
        /// </summary>
        static ModelBotMessages Regra(int bot, int tipo, string pergunta, bool contem, params (string nome, object valor)[] passos) => new ModelBotMessages
        {
            BotId = bot,
            Messages = new Mensagens { PerguntaMessage = new ModelPerguntaMessage { TypePergunta = tipo, message = pergunta, containsTextMessage = contem }, LastMessage = new ModelLastMessage() },
            TypeSends = new ModelSends { Contacts = true, Groups = true },
            HoursResponse = new ModelHoursResponse(),
            FlowMessages = passos.Select(p => new ModelFlowMessages { Name = p.nome, ValueObject = JsonConvert.SerializeObject(p.valor) }).ToList()
        };

        // The robot's rules, where the program keeps them.
        static void Regras(int bot, params ModelBotMessages[] regras)
        {
            // Replaces the robot's rules in memory only; nothing is written to the disk that
            // Salvas reads.
            ConstantsConfig.saveSettings.listaMessages.RemoveAll(m => m.BotId == bot);
            ConstantsConfig.saveSettings.listaMessages.AddRange(regras);
        }

        static List<ModelBotMessages> Salvas(int bot) => AppSettings<CtrSaveSettings>.Load().listaMessages.Where(m => m.BotId == bot).ToList();

        /// <summary>
        /// The rule layouts in the editor's panel, in the order they are shown.
        /// </summary>
        static List<MessagesLayout> Layouts(BotEditor ed) => Campo<FlowLayoutPanel>(ed, "panelListMessages").Controls.OfType<MessagesLayout>().ToList();

        /// <summary>Drives the next dialog of type T from inside its modal loop; a failure closes it and fails the test.</summary>
        void Modal<T>(Action<T> dirigir) where T : Form
        {
            // Posted to the UI context so it runs once the caller has entered the dialog's modal
            // loop; it polls for the last visible open form of type T.
            SynchronizationContext.Current.Post(async _ =>
            {
                T form = null;
                try
                {
                    await Ui.Until(() => (form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible)) != null);
                    dirigir(form);
                }
                catch (Exception e) { erroModal = erroModal ?? e; form?.Close(); }
            }, null);
        }

        void SemErro()
        {
            // Call after the dialog has closed; it rethrows the driver's failure with its message
            // and keeps the original as the inner exception.
            if (erroModal != null) throw new Exception("no diálogo: " + erroModal.Message, erroModal);
        }
    }
}

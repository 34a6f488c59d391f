/*
 * Each test drives a full robot screen through bulk sending, contact and group lists, templates
 * and message text rules, and checks the results in the grids, in exported files and in the
 * scripts the browser was asked to run. NovoRobo adds a robot, waits for its browser to report a
 * connection, and returns its SenderControl. Every script the browser receives is answered by the
 * static Pagina function, which the constructor installs and Dispose clears. The Scripts helper
 * then lets each test assert on exactly which scripts reached the page. The static regras field
 * holds one SenderControl that the rule-only tests create on first use and then share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Constants;
using multibotzap.Control;
using multibotzap.Control.messages;
using multibotzap.Control.sender;
using multibotzap.Model;
using multibotzap.View;
using Xunit;
using static MultiBotZap.Tests.Tela;
using zalnoto.Constants;

namespace MultiBotZap.Tests
{
    /// <summary>
    /// Bulk-send jobs on a robot's own SenderControl, made by Bots as the program makes it, with
    /// WhatsApp Web played by the WebView2 stand-in's page function.
    /// </summary>
    public class SenderTests : IDisposable
    {
        // What the page answers: logged in, numbers valid, every send a success, lists from window.MBZ.
        private static string Pagina(WebView2 b, string s)
        {
            // Each answer is chosen by a substring of the script text, so the order of these
            // checks matters only where one script could contain two of the keys; this first check
            // answers "false".
            if (s.Contains("landing-window")) return "false";
            if (s.Contains("cdn.whatsapp.net") || s.Contains("readyState")) return "true";
            // One entry in the returned list is what a number check receives, so every imported
            // number passes it.
            if (s.Contains("MBZ.verificarNumero(")) return "{\"list\":[{\"lid\":\"1@lid\"}]}";
            if (s.Contains("WAPI.send")) return "{\"success\":true}";
            if (s.Contains("MBZ.pessoas('contatos')"))
                return "[{\"id\":\"5511966666666@c.us\",\"name\":\"Carla\",\"isBusiness\":true},{\"id\":\"5511977777777@c.us\",\"name\":\"+55 11 97777-7777\"},{\"id\":\"123@c.us\",\"name\":\"Curto\"}]";
            // Carla appears here and in the contacts list, so loading both lists yields three
            // rows, not four, as the contacts test waits for.
            if (s.Contains("MBZ.pessoas('conversas')"))
                return "[{\"id\":\"5511988888888@c.us\",\"name\":\"Davi\"},{\"id\":\"5511966666666@c.us\",\"name\":\"Carla\"}]";
            // One group with two members: Ana, marked admin, and one with an empty name; the group
            // grid therefore shows 2 participants and 1 admin, and the unnamed member imports as
            // "N/A".
            if (s.Contains("MBZ.grupos()"))
                return "[{\"name\":\"Equipe\",\"number\":\"120363000000000001@g.us\",\"participants\":[{\"name\":\"Ana\",\"number\":\"5511911111111@c.us\",\"isAdmin\":true},{\"name\":\"\",\"number\":\"5511922222222@c.us\"}]}]";
            // Any script not matched above gets the JSON literal null.
            return "null";
        }

        public SenderTests()
        {
            // Page is static, so it is set again for every test; xUnit builds a new instance per
            // test and calls Dispose afterwards, which resets it for the next test.
            WebView2.Page = Pagina;
        }

        public void Dispose()
        {
            WebView2.Page = null;
            // Also clears any automatic reply to confirmation boxes that a test set, so it cannot
            // leak into later tests.
            Programa.Resposta = null;
        }

        /// <summary>
        /// Creates a robot the way the bots screen does and returns its SenderControl only after
        /// the browser reports wpconnection as true, so callers can send at once.
        /// </summary>
        private static SenderControl NovoRobo()
        {
            Programa.Iniciar();
            SenderControl sc = null;
            Ui.Run(async () =>
            {
                ConstantsFrames.botsFrame.addNewBotFunction();
                // The robot just added is taken to be the one with the highest Id, and its tab is
                // then found by that Id stored in the tab's Tag.
                int id = ConstantsConfig.saveSettings.listaBots.Max(b => b.Id);
                sc = ConstantsSender.tabPages.Cast<TabPage>().First(p => (int)p.Tag == id).Controls.OfType<SenderControl>().First();
                sc.GarantirFerramentas();
                // Reading Handle creates the control's window handle without showing it, so work
                // that needs a handle can run.
                _ = sc.Handle; // as when the screen is shown
                await Ui.Until(() => sc.getChromeWhatsApp()?.wpconnection == true);
            });
            return sc;
        }

        /// <summary>Acts on the next dialog of type T once it is open and ready (the user at the dialog).</summary>
        private static void AoAbrir<T>(Action<T> acao, Func<T, bool> pronto = null) where T : Form
        {
            // This is the Windows Forms timer, whose Tick runs on the UI message loop; it keeps
            // polling every 50 ms while the dialog that a later click opens is up.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var f = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault();
                // With no readiness check given, ?? true treats the first open form of type T as
                // ready; otherwise the poll waits until pronto returns true.
                if (f == null || !(pronto?.Invoke(f) ?? true)) return;
                // Stopping before acting makes the action run once, even if it opens or closes
                // forms.
                t.Stop();
                acao(f);
            };
            t.Start();
        }

        private static List<string> Scripts(SenderControl sc, string trecho)
        {
            var todos = sc.getChromeWhatsApp().WebViewBrowser.CoreWebView2.Scripts;
            // The filter runs while holding the list's lock, and ToList returns a separate copy,
            // so later scripts do not change what a test is counting.
            lock (todos) return todos.Where(s => s.Contains(trecho)).ToList();
        }

        private static DataGridView Grade(SDControlFrame sd) => Campo<DataGridView>(sd, "dataGridContactsSender");

        private static DataGridView GradeContatos(UserControl tela) => Campo<DataGridView>(tela, "dataGridContacts");

        private static List<int> Progressos(SDControlFrame sd) =>
            Grade(sd).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[2].Value)).ToList();

        /// <summary>
        /// Adds one text step holding the given text and sets the delay control to 1, so flows
        /// finish quickly in tests.
        /// </summary>
        private static void Texto(SDControlFrame sd, string texto)
        {
            Clique(sd, "btnaddmessage_Click");
            var msg = sd.FlowMessages.OfType<Messageitem>().Last();
            msg.Resposta = texto;
            msg.Simulator = new ModelSimulator(); // typing simulation off: no typing pause
            Campo<multibotzap.Grafics.NumberedTrackBar>(sd, "numericDelay").Value = 1; // the shortest pace
        }

        private static string Foto(string nome)
        {
            var path = Arquivo(nome, "");
            // A 2×2 PNG is enough for a real image file with the given name, which then appears in
            // the send-image script.
            using (var b = new System.Drawing.Bitmap(2, 2)) b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }

        private static string Arquivo(string nome, string conteudo)
        {
            // Each file gets its own new GUID-named folder under the temp path, so files with the
            // same name in different tests never collide.
            var path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, nome);
            File.WriteAllText(path, conteudo);
            return path;
        }

        [Fact]
        public void SendsTextDelayAndMediaToEachContactTypedInTheImportBox()
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            var foto = Foto("foto.png");
            Ui.Run(async () =>
            {
                // Armed before the import button is clicked, so the poll is already running when
                // the import dialog appears.
                AoAbrir<ImportContacts>(f =>
                {
                    // One line uses a comma and the other a semicolon between name and number, and
                    // both must be parsed.
                    Campo<RichTextBox>(f, "numbersText").Text = "Ana,5511987654321\nBeto;5521998765432";
                    Clique(f, "saveInformations_Click");
                });
                Clique(sd, "btnImportContacts_Click");
                Texto(sd, "Oi [[Nome]]");
                Clique(sd, "btnaddhours_Click");
                Clique(sd, "btnaddmedia_Click");
                // The flow is text, then delay, then media; each contact should get "Oi <name>"
                // and then the picture.
                sd.FlowMessages.OfType<Mediaitem>().Single().addNewMediaDrop(foto);
                Clique(sd, "btnSendMessage_Click");
                // The run counts as finished once both contacts have an image script and sending
                // has ended; the Until call is passed 40 and the outer Run 60.
                await Ui.Until(() => Scripts(sc, "WAPI.sendImage(").Count == 2 && !sd.Enviando, 40);
            }, 60);

            Assert.Equal(new[] { 100, 100 }, Progressos(sd));
            Assert.Equal(3, Grade(sd).Columns.Count); // name, number, status once each
            // The [[Nome]] placeholder becomes the contact's name, and the number gets the @c.us
            // suffix in the script.
            Assert.Single(Scripts(sc, "sendMessageToID('5511987654321@c.us', \"Oi Ana\")"));
            Assert.Single(Scripts(sc, "sendMessageToID('5521998765432@c.us', \"Oi Beto\")"));
            Assert.Single(Scripts(sc, "'5511987654321@c.us', \"foto.png\""));
            Assert.Single(Scripts(sc, "'5521998765432@c.us', \"foto.png\""));
        }

        [Fact]
        public void CsvListPausesResumesStopsAndExportsItsProgress()
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            var csv = Arquivo("lista.csv", "Ana,5511911111111\nBia,5511922222222\nCaio,5511933333333\n");
            var saida = Path.ChangeExtension(csv, ".out.csv");
            Ui.Run(async () =>
            {
                sd.AddCsvDataToDataGridView("csv", csv, Campo<multibotzap.Grafics.CustomDataGridView>(sd, "dataGridContactsSender")); // OpenCsvFile, file chosen
                Texto(sd, "Olá [[Nome]]");
                Clique(sd, "btnSendMessage_Click");
                // Pausing after the first row reaches 20% progress means the pause lands in the
                // middle of Ana's flow.
                await Ui.Until(() => Progressos(sd)[0] >= 20);
                Clique(sd, "btnPauseMessage_Click");
                int parado = Progressos(sd)[0];
                await Task.Delay(500);
                // Half a second after the pause, progress must not have moved at all.
                Assert.Equal(parado, Progressos(sd)[0]);
                // While paused, the send button shows the translated "variable_next" text, and the
                // next click continues instead of starting over.
                Assert.Equal(ConstantsTranslate.Translate("variable_next"), sd.Controls.Find("btnSendMessage", true)[0].Text);

                Clique(sd, "btnSendMessage_Click"); // CONTINUAR
                await Ui.Until(() => Scripts(sc, "\"Olá Ana\"").Count == 1);
                // The third click stops the run after Ana's message has gone, so Caio's row must
                // stay unsent.
                Clique(sd, "btnSendMessage_Click"); // PARAR
                Assert.False(sd.Enviando);
                await Task.Delay(500);
                sd.exportCSV(saida, Grade(sd).Rows); // exportarCSV, file chosen
            });

            Assert.Equal(100, Progressos(sd)[0]);
            // Row 2 (Caio) must be below 100 after the stop; row 1 is not checked because it may
            // or may not have started.
            Assert.True(Progressos(sd)[2] < 100);
            Assert.Empty(Scripts(sc, "Caio"));
            var linhas = File.ReadAllLines(saida);
            // Each exported line is name, number, progress, so Ana reads 100 and Caio reads 0.
            Assert.Equal("Ana,5511911111111,100", linhas[0]);
            Assert.Equal("Caio,5511933333333,0", linhas[2]);
        }

        [Fact]
        public void CsvNumberAlreadyInTheGridIsSentOnceWithRepeatsRemoved()
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            var csv = Arquivo("repetido.csv", "Ana,5511914141414\n");
            Ui.Run(async () =>
            {
                sd.addContactSender(new Contact { Nome = "Ana", Número = "5511914141414", Progresso = 0 });
                // The CSV repeats a number already in the grid; with removal of repeats on by
                // default, only one row remains and one message is sent.
                sd.AddCsvDataToDataGridView("csv", csv, Campo<multibotzap.Grafics.CustomDataGridView>(sd, "dataGridContactsSender")); // "Sempre remover repetições de leads" ticked by default
                Texto(sd, "Oi [[Nome]]");
                Clique(sd, "btnSendMessage_Click");
                await Ui.Until(() => !sd.Enviando, 30);
            }, 40);
            Assert.Single(Scripts(sc, "\"Oi Ana\""));
        }

        [Fact]
        public void AWebhookStepBeforeADelayIsCalledOncePerContactWithItsNameAsJson()
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            var corpos = new List<string>();
            var ouvinte = new System.Net.HttpListener();
            // PortaLivre supplies the port; the listener's prefix is then used as the webhook's
            // server address.
            ouvinte.Prefixes.Add("http://127.0.0.1:" + PortaLivre() + "/");
            ouvinte.Start();
            // The background loop records each request body under a lock and answers with a small
            // JSON body, until the listener is closed in the finally block.
            Task.Run(async () =>
            {
                while (ouvinte.IsListening)
                {
                    var ctx = await ouvinte.GetContextAsync();
                    lock (corpos) corpos.Add(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                    var r = System.Text.Encoding.UTF8.GetBytes("{\"status\":\"ok\"}");
                    ctx.Response.OutputStream.Write(r, 0, r.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                Ui.Run(async () =>
                {
                    sd.addContactSender(new Contact { Nome = "Ana", Número = "5511912121212", Progresso = 0 });
                    // The quotes in this name show whether [[Nome]] is inserted into the JSON body
                    // with escaping, because the assertion below parses each body with JObject.
                    sd.addContactSender(new Contact { Nome = "Zé \"Bola\"", Número = "5511913131313", Progresso = 0 });
                    Clique(sd, "btnaddwebhook_Click");
                    // The flow runs the webhook, then a delay, then the text, so one POST per
                    // contact should come before that contact's message.
                    sd.FlowMessages.OfType<Apiwbitem>().Single().ModelWbConfig = new ModelWbConfig { Type = "POST", Server = ouvinte.Prefixes.First(), Data = "{\"nome\":\"[[Nome]]\"}" };
                    Clique(sd, "btnaddhours_Click");
                    Texto(sd, "Oi [[Nome]]");
                    Clique(sd, "btnSendMessage_Click");
                    await Ui.Until(() => Scripts(sc, "\"Oi Zé").Count == 1 && !sd.Enviando, 40);
                }, 60);
            }
            finally { ouvinte.Close(); }
            // The bodies must arrive in grid order, one per contact, each parsing to the exact
            // name.
            lock (corpos) Assert.Equal(new[] { "Ana", "Zé \"Bola\"" }, corpos.Select(c => (string)Newtonsoft.Json.Linq.JObject.Parse(c)["nome"]));
        }

        [Fact]
        public void ScheduledRunWaitsForTheChosenTime()
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            // The schedule is set three seconds ahead.
            var quando = DateTime.Now.AddSeconds(3);
            DateTime enviado = default;
            Ui.Run(async () =>
            {
                sd.addContactSender(new Contact { Nome = "Ana", Número = "5511944444444", Progresso = 0 });
                Texto(sd, "Bom dia [[Nome]]");
                sd.Agendar(quando); // tab "Programado" with its date and hour
                Clique(sd, "btnSendMessage_Click");
                // At 1.5 seconds the run is active but still waiting: nothing has been sent, and
                // progress is 0.
                await Task.Delay(1500);
                Assert.True(sd.Enviando);
                Assert.Equal(0, Progressos(sd)[0]);
                Assert.Empty(Scripts(sc, "Bom dia"));
                await Ui.Until(() => Scripts(sc, "\"Bom dia Ana\"").Count == 1, 15);
                enviado = DateTime.Now;
            });
            // Dropping the milliseconds from quando compares at whole-second precision; for
            // example, a schedule at 10:00:03.750 is met by a send at 10:00:03.100 or later.
            Assert.True(enviado >= quando.AddMilliseconds(-quando.Millisecond));
        }

        [Theory]
        [InlineData("tabNormalSender", true)]
        [InlineData("tabAutoSender", false)]
        public void AnEmptyListIsRefusedExceptInAutomaticModeWhichSendsToRowsAddedWhileRunning(string aba, bool recusa)
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            Ui.Run(async () =>
            {
                Campo<TabControl>(sd, "tabControlSender").SelectedTab = Campo<TabPage>(sd, aba);
                Texto(sd, "Novidade para [[Nome]]");
                // CaixasDurante returns the message boxes shown during the click, which are
                // searched for the refusal text.
                var caixas = Programa.CaixasDurante(() => Clique(sd, "btnSendMessage_Click"));
                await Task.Delay(300);
                Assert.Equal(recusa, caixas.Contains("Não há contatos para enviar!"));
                // The normal tab refuses an empty list and does not start; the automatic tab
                // starts anyway and stays running.
                Assert.Equal(!recusa, sd.Enviando);
                if (recusa) return;

                // In automatic mode, a row added after the start is still picked up and sent, and
                // reaches 100% progress.
                sd.addContactSender(new Contact { Nome = "Eva", Número = "5511955555555", Progresso = 0 });
                await Ui.Until(() => Scripts(sc, "sendMessageToID('5511955555555@c.us', \"Novidade para Eva\")").Count == 1);
                Assert.Equal(100, Progressos(sd)[0]);
                // Clicking the same button again stops the automatic run.
                Clique(sd, "btnSendMessage_Click");
                Assert.False(sd.Enviando);
            });
        }

        [Fact]
        public void AfterALanguageSwitchOnePressOfSendSendsToTheLoadedContacts()
        {
            var sc = NovoRobo();
            var sd = sc.senderControlFrame;
            var combo = Campo<ComboBox>(ConstantsFrames.main, "comboTradutor");
            int indice = combo.SelectedIndex;
            Ui.Run(async () =>
            {
                try
                {
                    sd.addContactSender(new Contact { Nome = "Ana", Número = "5511947777777", Progresso = 0 });
                    Texto(sd, "Hi [[Nome]]");
                    // Picks the combo entry for the language that is not current, so the send
                    // button's caption is retranslated before the click.
                    combo.SelectedIndex = ConstantsTranslate.language == "en" ? 1 : 0; // "SEND" against "ENVIAR"
                    Clique(sd, "btnSendMessage_Click");
                    // One click must be enough to start and finish a send, even though the
                    // button's caption changed language.
                    await Ui.Until(() => Scripts(sc, "\"Hi Ana\"").Count == 1 && !sd.Enviando);
                }
                finally { combo.SelectedIndex = indice; }
            });
        }

        [Fact]
        public void ShellPreparesSchedulesSendsCountsAndStopsOnAnEnglishSystem()
        {
            var idioma = ConstantsTranslate.language;
            ConstantsTranslate.language = "en"; // the shell never shows the frame, so its Load never translates it
            try
            {
                var sc = NovoRobo();
                var sd = sc.senderControlFrame;
                var foto = Foto("a.png");
                Ui.Run(async () =>
                {
                    Assert.False(sd.Enviando);
                    // Three contacts are given, the third repeating the first number; the text and
                    // file become a message step and a media step, with a delay step between.
                    sd.PrepararEnvio(new[]
                    {
                        new Contact { Nome = "Ana", Número = "5511961111111" },
                        new Contact { Nome = "Bia", Número = "5511962222222" },
                        new Contact { Nome = "Ana de novo", Número = "5511961111111" },
                    }, new[] { new KeyValuePair<string, string>("texto", "Oi [[Nome]]"), new KeyValuePair<string, string>("arquivo", foto) }, 0);
                    Assert.Equal(new[] { "Messageitem", "Delayitem", "Mediaitem" }, sd.FlowMessages.Select(c => c.Name));
                    sd.FlowMessages.OfType<Messageitem>().Single().Simulator = new ModelSimulator();
                    // Passing null to Agendar clears any schedule, so the run starts at once.
                    sd.Agendar(null);
                    // The repeated number is dropped, leaving two contacts.
                    Assert.Equal(2, sd.TotalContatos);

                    await sd.SendMessageProgressAsync();
                    Assert.True(sd.Enviando);
                    // SendMessageProgressAsync is called twice: the first call starts the run, and
                    // after one contact is counted, the second call stops it.
                    await Ui.Until(() => sd.Enviados == 1);
                    Assert.Equal(new[] { "5511961111111" }, sd.NumerosEnviados());
                    await sd.SendMessageProgressAsync(); // "Parar envio"
                    Assert.False(sd.Enviando);
                    // After the stop, the image step of the contact already in progress is still
                    // sent, but Bia gets nothing.
                    await Ui.Until(() => Scripts(sc, "sendImage(").Count == 1);
                });
                Assert.Single(Scripts(sc, "sendMessageToID('5511961111111@c.us', \"Oi Ana\")"));
                Assert.Empty(Scripts(sc, "Bia"));
            }
            finally { ConstantsTranslate.language = idioma; }
        }

        [Fact]
        public void ContactsChatsSearchRemoveTransferAndExportFromWhatsApp()
        {
            var sc = NovoRobo();
            var ld = sc.leadsControlFrame;
            var grade = Campo<DataGridView>(ld, "dataGridContacts");
            var opcoes = Campo<ComboBox>(ld, "cbOptionsContacts");
            var saida = Arquivo("contatos.csv", "");
            // Every confirmation box is answered with Yes, so remove and transfer go ahead without
            // waiting for a user.
            Programa.Resposta = _ => MessageBoxResult.Yes;
            Func<List<string>> numeros = () => grade.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["numberName"].Value).ToList();
            Ui.Run(async () =>
            {
                ld.PegarContatos();
                await Ui.Until(() => ld.statusTextContactsSender.Text == "Carregado");
                Assert.Equal(new[] { "5511966666666", "5511977777777" }, numeros());
                // Carla's isBusiness flag shows as "Sim" in the business column.
                Assert.Equal("Sim", grade.Rows[0].Cells["businessName"].Value);
                ld.PegarConversas();
                await Ui.Until(() => grade.Rows.Count == 3);

                // The search is case-insensitive here: "car" matches Carla only.
                Campo<Control>(ld, "txtSearchContacts").Text = "car";
                Assert.Equal(new[] { "5511966666666" }, numeros());
                grade.Rows[0].Selected = true; // the one found
                opcoes.SelectedItem = "Remover";
                await ld.actionSelectedOptions("selected");
                // Removing the selected row leaves the other contact and Davi, who came only from
                // the chats list.
                Assert.Equal(new[] { "5511977777777", "5511988888888" }, numeros().OrderBy(n => n));

                opcoes.SelectedItem = "Transferir para envios";
                // "all" transfers every row, giving the sender list two contacts.
                await ld.actionSelectedOptions("all");
                Assert.Equal(2, sc.senderControlFrame.TotalContatos);

                AoAbrir<ExportContacts>(f =>
                {
                    foreach (var c in new[] { "nameCheckExport", "numberCheckExport", "businessCheckExport", "customCheckExport" })
                        Campo<CheckBox>(f, c).Checked = true;
                    f.exportCSV(saida, f.listdtgridContacts); // exportbtn, file chosen
                    f.DialogResult = DialogResult.OK;
                });
                opcoes.SelectedItem = "Exportar em csv";
                await ld.actionSelectedOptions("all");
            });
            // Davi has no business flag, so his exported row reads "Não", and the custom column
            // holds "Default".
            Assert.Contains("Davi,5511988888888,Não,Default", File.ReadAllLines(saida));
        }

        [Fact]
        public void GroupsFillTheGridTheirMembersGoToTheContactsAndExport()
        {
            var sc = NovoRobo();
            var gp = sc.groupsControlFrame;
            var grade = Campo<DataGridView>(gp, "dataGridContacts");
            var saida = Arquivo("grupos.csv", "");
            Ui.Run(async () =>
            {
                gp.CarregarGrupos();
                await Ui.Until(() => grade.Rows.Count == 1);
                // The first cell is skipped; the rest are name, id, participant count and admin
                // count, stored as strings.
                Assert.Equal(new object[] { "Equipe", "120363000000000001@g.us", "2", "1" }, grade.Rows[0].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));

                AoAbrir<ImportContactsGroups>(f =>
                {
                    Campo<ComboBox>(f, "cbSelectGroups").SelectedIndex = 0;
                    Campo<Control>(f, "titleNameCustom").Text = "Equipe";
                    Clique(f, "saveContacts_Click");
                }, f => Campo<ComboBox>(f, "cbSelectGroups").Items.Count > 0);
                sc.leadsControlFrame.PegarDeGrupos();
                await Ui.Until(() => sc.modelSenderContacts.Count == 1);

                AoAbrir<ExportGroups>(f =>
                {
                    foreach (var c in new[] { "nameCheckExport", "numberCheckExport", "participantsCheckExport", "adminsCheckExport" })
                        Campo<CheckBox>(f, c).Checked = true;
                    f.exportCSV(saida, f.listdtgridGroups); // exportbtn, file chosen
                    f.DialogResult = DialogResult.OK;
                });
                Campo<ComboBox>(gp, "cbOptionsContacts").SelectedItem = "Exportar em CSV";
                await gp.actionSelectedOptions("all");
            });
            // Only the unnamed member was imported: her empty name became "N/A", and her custom
            // field took the title typed in the dialog.
            var membro = sc.modelSenderContacts.Single(); // "Remover (admins)" is on: Ana, the admin, stays out
            Assert.Equal(("N/A", "5511922222222", "Equipe"), (membro.name, membro.number, membro.custom));
            // The export holds one line: name, id, participants, admins.
            Assert.Equal("Equipe,120363000000000001@g.us,2,1", File.ReadAllLines(saida).Single());
        }

        [Fact]
        public void ASearchAfterOneMatchingNothingFindsTheMatchingRows()
        {
            var sc = NovoRobo();
            Ui.Run(async () =>
            {
                sc.leadsControlFrame.PegarContatos();
                sc.groupsControlFrame.CarregarGrupos();
                await Ui.Until(() => GradeContatos(sc.leadsControlFrame).Rows.Count == 2 && GradeContatos(sc.groupsControlFrame).Rows.Count == 1);
                foreach (var (tela, nome) in new (UserControl, string)[] { (sc.leadsControlFrame, "Carla"), (sc.groupsControlFrame, "Equipe") })
                {
                    // Searching first for text that matches nothing and then for a real prefix
                    // checks that the grid recovers from an empty filter.
                    Campo<Control>(tela, "txtSearchContacts").Text = "zzz";
                    Campo<Control>(tela, "txtSearchContacts").Text = nome.Substring(0, 2);
                    Assert.Equal(nome, GradeContatos(tela).Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                }
            });
        }

        [Fact]
        public void RemovingAllWhileASearchShowsSomeRowsRemovesOnlyThoseRows()
        {
            // Only the group list is replaced here, with two groups; every other script falls
            // through to Pagina.
            WebView2.Page = (b, s) => s.Contains("MBZ.grupos()") ? "[{\"name\":\"Equipe\",\"number\":\"1@g.us\"},{\"name\":\"Outro\",\"number\":\"2@g.us\"}]" : Pagina(b, s);
            var sc = NovoRobo();
            Programa.Resposta = _ => MessageBoxResult.Yes;
            Ui.Run(async () =>
            {
                sc.leadsControlFrame.PegarContatos();
                sc.groupsControlFrame.CarregarGrupos();
                await Ui.Until(() => GradeContatos(sc.leadsControlFrame).Rows.Count == 2 && GradeContatos(sc.groupsControlFrame).Rows.Count == 2);
                foreach (var (tela, busca) in new (UserControl, string)[] { (sc.leadsControlFrame, "Carla"), (sc.groupsControlFrame, "Equipe") })
                {
                    Campo<Control>(tela, "txtSearchContacts").Text = busca;
                    Campo<ComboBox>(tela, "cbOptionsContacts").SelectedItem = "Remover";
                    // The two frames have no shared type here, so actionSelectedOptions is called
                    // by reflection and its Task is awaited.
                    await (Task)tela.GetType().GetMethod("actionSelectedOptions").Invoke(tela, new object[] { "all" });
                }
            });
            // With the search showing only Carla and Equipe, "Remove all" removes just those, and
            // the hidden rows stay in each model list.
            Assert.Equal("5511977777777", sc.modelSenderContacts.Single().number);
            Assert.Equal("Outro", sc.modelSenderGroups.Single().name);
        }

        [Fact]
        public void LoadingGroupsLogsNoError()
        {
            WebView2.Page = (b, s) => s.Contains("MBZ.grupos()") ? "[{\"name\":\"A\",\"number\":\"1@g.us\"},{\"name\":\"B\",\"number\":\"2@g.us\"}]" : Pagina(b, s);
            var gp = NovoRobo().groupsControlFrame;
            var log = Path.Combine(ConstantsConfig.documents, "Logs", "error_log.txt");
            // Reads the error log, or an empty string if it does not exist yet.
            Func<string> lido = () => File.Exists(log) ? File.ReadAllText(log) : "";
            var antes = lido();
            Ui.Run(async () =>
            {
                gp.CarregarGrupos();
                await Ui.Until(() => GradeContatos(gp).Rows.Count == 2);
            });
            // Only text appended during this test is checked, so errors logged earlier do not
            // count.
            Assert.DoesNotContain("Classe: 'LDControlFrame'", lido().Substring(antes.Length)); // the groups frame's tag
        }

        [Fact]
        public void TemplateIsSavedOfferedLoadedIntoTheFlowAndRemoved()
        {
            var sc = NovoRobo();
            var tp = sc.templatesControlFrame;
            var sd = sc.senderControlFrame;
            var arquivo = Path.Combine(ConstantsConfig.documents, "settings-templates.json");
            string id = null;
            Ui.Run(() =>
            {
                Clique(tp, "addNewTemplate_Click");
                var tc = tp.panelListTemplates.Controls.OfType<TemplateControl>().Last();
                id = tc.Id;
                Clique(tc, "btnaddmessage_Click");
                tc.FlowMessages.OfType<Messageitem>().Single().Resposta = "Promoção para [[Nome]]";
                Clique(tc, "btnaddhours_Click");
                tc.FlowMessages.OfType<Delayitem>().Single().HoursValues = new ModelHours { Seconds = 5 };
                Clique(tp, "saveTemplates_Click");
                Assert.Contains("Promoção para [[Nome]]", File.ReadAllText(arquivo));
                // Saving writes the template to the JSON file and adds its Id to the sender's
                // template combo.
                Assert.Contains(id, sd.cbTemplates.Items.Cast<string>());

                // Selecting the template copies its steps into the sender flow, keeping their
                // order, text and delay seconds.
                sd.cbTemplates.SelectedItem = id;
                Assert.Equal(new[] { "Messageitem", "Delayitem" }, sd.FlowMessages.Select(c => c.Name));
                Assert.Equal("Promoção para [[Nome]]", sd.FlowMessages.OfType<Messageitem>().Single().Resposta);
                Assert.Equal(5, sd.FlowMessages.OfType<Delayitem>().Single().HoursValues.Seconds);

                Clique(tc, "removeTemplate_Click");
            });
            // Removal takes the template out of both the combo and the saved file.
            Assert.DoesNotContain(id, sd.cbTemplates.Items.Cast<string>());
            Assert.DoesNotContain(id, File.ReadAllText(arquivo));
        }

        [Fact]
        public void TemplateSavesAChatGptStepLoadsItIntoTheFlowAndRemovesIt()
        {
            var sc = NovoRobo();
            var tp = sc.templatesControlFrame;
            var sd = sc.senderControlFrame;
            Ui.Run(() =>
            {
                Clique(tp, "addNewTemplate_Click");
                var tc = tp.panelListTemplates.Controls.OfType<TemplateControl>().Last();
                Clique(tc, "btnaddchatgpt_Click");
                var gpt = tc.FlowMessages.OfType<Chatgptitem>().Single();
                // The load handler is run by hand because the template screen is never shown here.
                Clique(gpt, "Messageitem_Load"); // as when the template screen shows it
                gpt.setOrGetItemGpt = new ModelGpt { checkTextIntruction = true, InstructionText = "Resuma" };
                Clique(tp, "saveTemplates_Click");
                // The instruction text set on the template's step must reach the sender's copy
                // once the template is picked.
                sd.cbTemplates.SelectedItem = tc.Id;
                Assert.Equal("Resuma", sd.FlowMessages.OfType<Chatgptitem>().Single().setOrGetItemGpt.InstructionText);
                Clique(gpt, "closeflow_Click");
                Assert.Empty(tc.FlowMessages.OfType<Chatgptitem>());
                Clique(tc, "removeTemplate_Click");
            });
        }

        [Fact]
        public void ImportNormalisesNumbersAndDropsRepeats()
        {
            // The rule-only tests share one robot in the static regras field, which the first of
            // them creates; xUnit runs tests in one class one after another by default.
            var sc = regras ??= NovoRobo();
            var sd = sc.senderControlFrame;
            Ui.Run(() =>
            {
                AoAbrir<ImportContacts>(f =>
                {
                    // Semicolon, pipe and comma all act as separators; the fourth line repeats the
                    // first number in another format, and the last line has no number.
                    Campo<RichTextBox>(f, "numbersText").Text = "Loja 2;(11) 98765-4321\nBia|+55 21 99876-5432\n(31) 91234-5678\nLoja 2 bis,11 98765-4321\nsem número";
                    // The dialog reports the one duplicate before saving.
                    Assert.EndsWith("Dados duplicados: 1", Campo<Label>(f, "countLeads").Text);
                    Clique(f, "saveInformations_Click");
                });
                Clique(sd, "btnImportContacts_Click");
            });
            var linhas = Grade(sd).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value);
            // For example, "(11) 98765-4321" becomes 11987654321 and "+55 21 99876-5432" becomes
            // 5521998765432; a line without a name gets "N/A", and the repeat and the numberless
            // line are dropped.
            Assert.Equal(new[] { "Loja 2=11987654321", "Bia=5521998765432", "N/A=31912345678" }, linhas);
        }

        private static SenderControl regras;

        [Fact]
        public void AStyleWrapsOnlyTheSelectedText()
        {
            var sd = (regras ??= NovoRobo()).senderControlFrame;
            Ui.Run(() =>
            {
                var msg = new Messageitem(sd);
                var caixa = Campo<RichTextBox>(msg, "respostaTextEdit");
                caixa.Text = "oi oi";
                // Selects the second "oi" (start 3, length 2), so only it is wrapped, giving "oi
                // *oi*".
                caixa.Select(3, 2);
                msg.textStyle("*", caixa);
                Assert.Equal("oi *oi*", caixa.Text);
            });
        }

        [Theory]
        [InlineData("Oi [[Nome]], seu número é [[Numero]]", "Ana", "5511970000002", "Oi Ana, seu número é 5511970000002")]
        [InlineData("Oi, [[Nome]]!", "+55 11 97000-0002", "5511970000002", "Oi!")]
        [InlineData("[[Nome]] de [[cidade]]", "Ana", "5511970000001", "Beatriz de Recife")]
        public void PlaceholdersAreFilledFromTheContactAndItsStoredValues(string texto, string nome, string numero, string esperado)
        {
            var sd = (regras ??= NovoRobo()).senderControlFrame;
            // Values stored for this one number are "cidade" and "nome", and the third case
            // expects the stored "nome" (Beatriz) to win over the contact's name Ana.
            if (numero == "5511970000001")
                new multibotzap.Classes.StorageDataBaseSQL().SetValues(numero, new Dictionary<string, string> { { "cidade", "Recife" }, { "nome", "Beatriz" } });
            // In the second case, the name is a phone number, so [[Nome]] is removed together with
            // the ", " before it, turning "Oi, [[Nome]]!" into "Oi!".
            string resultado = Ui.Run(() => new SenderFilter(sd.Id).convertVariablesMessage(texto, null, nome, numero, new Messageitem(sd), sd));
            Assert.Equal(esperado, resultado);
        }
    }
}

/*
 * Drives the screens the started program built as a user would, setting control values and raising
 * their protected OnClick or OnScroll through Disparar. Each result is checked three ways: the
 * boxes shown, the settings object jobs read, and a new screen built from settings reloaded from
 * the file. The tests change shared state (ConstantsConfig.saveSettings and its file,
 * ConstantsConfig.website, Console.Out) and put it back in finally blocks, so later tests see the
 * original values. The update test is answered by a local HttpListener built by Servir.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using multibotzap.Configs;
using multibotzap.Control.menu.cards;
using multibotzap.View;
using Xunit;
using static MultiBotZap.Tests.Tela;
using zalnoto.Constants;
using zalnoto.Model;
using Settings = zalnoto.Control.menu.Settings;

namespace MultiBotZap.Tests
{
    public class SettingsScreenTests
    {
        [Fact]
        public void EachChoiceOnTheSettingsScreenIsSavedShownAgainAndReadByTheJobs()
        {
            Programa.Iniciar();
            // Kept as JSON so the finally can rebuild an independent copy after the controls have
            // changed the live object.
            var antes = new JavaScriptSerializer().Serialize(ConstantsConfig.saveSettings.Settings);
            Ui.Run(() =>
            {
                var tela = ConstantsFrames.settingsFrame;
                var delays = Delays(Achar<MessageCard>(tela, "messageCard1"));
                var avisos = Achar<NotificationCard>(tela, "notificationCard1");
                var caixas = Programa.CaixasDurante(() =>
                {
                    // Trackbars get 1 to 6 in the order Delays lists them; OnScroll is raised by
                    // hand because setting Value does not raise Scroll.
                    for (int i = 0; i < delays.Length; i++) { delays[i].Value = i + 1; Disparar(delays[i], "OnScroll"); }
                    avisos.CheckNotifyNewUser.Checked = !avisos.CheckNotifyNewUser.Checked;
                    avisos.CheckNewUpdate.Checked = !avisos.CheckNewUpdate.Checked;
                    var gpt = Achar<GptCard>(tela, "gptCard1");
                    gpt.TextGptKey.Text = "sk-tela";
                    Disparar(gpt.SaveKeyGpt, "OnClick");
                    var webhook = Achar<WebhookCard>(tela, "webhookCard1");
                    webhook.TextServerApi.Text = "http://127.0.0.1:9/hook";
                    Disparar(webhook.BtnSaveServerApi, "OnClick");
                    var experimental = Achar<ExperimentalCard>(tela, "experimentalCard1");
                    experimental.CbTypeSendMessage.SelectedIndex = 1;
                    Disparar(experimental.BtnSaveTypeSendMessage, "OnClick");
                });
                // Delay scrolls and checkbox toggles show no box; each of the three save buttons
                // shows exactly one, in click order.
                Assert.Equal(new[] { "Api do chat GPT ativada com sucesso!", "Servidor webhook ativado com sucesso!", "Opção salva com sucesso!" }, caixas);

                // What BotFilter (Custom/Default/Welcome, isCheckNewUser) and SenderFilter (TypeSendMessage) read.
                var lido = ConstantsConfig.saveSettings.Settings;
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new[] { lido.Custom.MediaDelay, lido.Custom.MessageDelay, lido.Default.MediaDelay, lido.Default.MessageDelay, lido.Welcome.MediaDelay, lido.Welcome.MessageDelay });
                Assert.Equal(1, lido.TypeSendMessage);
                var marcados = new[] { avisos.CheckNotifyNewUser.Checked, avisos.CheckNewUpdate.Checked };
                // The checkboxes have no save button, so their toggle alone must reach the
                // settings.
                Assert.Equal(marcados, new[] { lido.isCheckNewUser, lido.isCheckNewUpdate });

                // As after a restart: the settings come from the file, the screen is built anew.
                var emUso = ConstantsConfig.saveSettings;
                // Load reads the file, so matching values below prove they were written, not just
                // held in memory.
                ConstantsConfig.saveSettings = AppSettings<CtrSaveSettings>.Load();
                try
                {
                    // Built while saveSettings points at the loaded copy, so its controls show
                    // what the file holds.
                    var nova = new Settings();
                    Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Delays(Achar<MessageCard>(nova, "messageCard1")).Select(t => t.Value));
                    var novosAvisos = Achar<NotificationCard>(nova, "notificationCard1");
                    Assert.Equal(marcados, new[] { novosAvisos.CheckNotifyNewUser.Checked, novosAvisos.CheckNewUpdate.Checked });
                    Assert.Equal("sk-tela", Achar<GptCard>(nova, "gptCard1").TextGptKey.Text);
                    Assert.Equal("http://127.0.0.1:9/hook", Achar<WebhookCard>(nova, "webhookCard1").TextServerApi.Text);
                    Assert.Equal(1, Achar<ExperimentalCard>(nova, "experimentalCard1").CbTypeSendMessage.SelectedIndex);
                }
                finally
                {
                    // Puts the live object back, resets its values from the snapshot, writes the
                    // file and reloads the screen so its controls match again.
                    ConstantsConfig.saveSettings = emUso;
                    emUso.Settings = new JavaScriptSerializer().Deserialize<ModelSettings>(antes);
                    emUso.Save();
                    tela.loadConfigs();
                }
            });
        }

        [Fact]
        public void DelayLabelsShowTheValuesTheSettingsAreLoadedWith()
        {
            Programa.Iniciar();
            var s = ConstantsConfig.saveSettings.Settings;
            // Keeps the three objects themselves; the finally restores them by reassignment.
            var antes = (s.Custom, s.Default, s.Welcome);
            Ui.Run(() =>
            {
                var tela = ConstantsFrames.settingsFrame;
                try
                {
                    (s.Custom, s.Default, s.Welcome) = (new TypeMessage { MediaDelay = 11, MessageDelay = 12 }, new TypeMessage { MediaDelay = 13, MessageDelay = 14 }, new TypeMessage { MediaDelay = 15, MessageDelay = 16 });
                    tela.loadConfigs(); // what the screen runs when built after a restart
                    // Labels come from each trackbar's parent, each parent once, in control order.
                    var rotulos = Delays(Achar<MessageCard>(tela, "messageCard1")).Select(t => t.Parent).Distinct().SelectMany(g => g.Controls.OfType<Label>());
                    Assert.Equal(new[] { "Mídia: 11s", "Mensagem: 12s", "Mídia: 13s", "Mensagem: 14s", "Mídia: 15s", "Mensagem: 16s" }, rotulos.Select(l => l.Text));
                }
                finally
                {
                    (s.Custom, s.Default, s.Welcome) = antes;
                    tela.loadConfigs();
                }
            });
        }

        [Fact]
        public void UpdateCheckOpensTheUpdateWindowForANewerVersionWhichSavesTheInstaller()
        {
            Programa.Iniciar();
            var site = ConstantsConfig.website;
            var atual = new Version(ConstantsConfig.version_number);
            // One minor step above the running version, e.g. 2.3 becomes 2.4, so the check sees a
            // newer release.
            var versao = new Version(atual.Major, atual.Minor + 1).ToString();
            var instalador = Encoding.ASCII.GetBytes("MZ instalador de teste");
            // Any other path is answered with an empty body.
            var http = Servir(caminho => caminho == "/download/multibotzap/version.json"
                ? Encoding.UTF8.GetBytes("{\"multibotzap\":{\"version\":\"" + versao + "\"}}")
                : caminho == "/download/multibotzap/InstaladorMTA.exe" ? instalador : new byte[0]);
            var saida = Console.Out;
            try
            {
                Ui.Run(async () =>
                {
                    var card = Achar<UpdateCard>(ConstantsFrames.settingsFrame, "updateCard1");
                    var arquivo = Path.Combine(ConstantsConfig.appData, ConstantsConfig.nameInstalator);
                    var bat = Path.Combine(ConstantsConfig.appData, "update.bat");
                    File.Delete(bat);
                    string rotulo = null;
                    // Started before the click, because the click opens a modal window and the
                    // handler does not return until it closes; this task resumes inside that
                    // window's loop and closes it.
                    async Task Janela()
                    {
                        await Ui.Until(() => Application.OpenForms.OfType<UpdateSoftware>().Any(), 20);
                        var form = Application.OpenForms.OfType<UpdateSoftware>().First();
                        try
                        {
                            rotulo = Achar<Label>(form, "nameVersionUpdate").Text;
                            Disparar(Achar<Button>(form, "updateAction"), "OnClick");
                            // After the download the code writes update.bat and starts it elevated (Windows only): under
                            // Mono the .bat is not executable, Process.Start throws and the code's catch keeps the program.
                            await Ui.Until(() => File.Exists(bat), 15);
                        }
                        finally { Disparar(Achar<PictureBox>(form, "closeForm"), "OnClick"); }
                    }
                    var janela = Janela(); // runs inside the window's modal loop
                    Disparar(card.BtnVerifyVersion, "OnClick");
                    await janela;
                    Assert.Equal("Versão de atualização: v" + versao, rotulo);
                    Assert.Equal(instalador, File.ReadAllBytes(arquivo));

                    // The Servir lambda captures versao, so from here the peer reports the running
                    // version and the check answers that it is up to date.
                    versao = ConstantsConfig.version_number;
                    Assert.Equal(new[] { "Você já possui a versão mais recente do software!" }, Programa.CaixasDurante(() => Disparar(card.BtnVerifyVersion, "OnClick")));

                    // With the listener stopped the check cannot connect: no box is shown, only
                    // console output.
                    http.Stop();
                    var console = new StringWriter();
                    Console.SetOut(console);
                    Assert.Empty(Programa.CaixasDurante(() => Disparar(card.BtnVerifyVersion, "OnClick")));
                    Assert.NotEmpty(console.ToString());
                }, 90);
            }
            finally
            {
                // Restores console, website and listener even when an assertion fails.
                Console.SetOut(saida);
                ConstantsConfig.website = site;
                http.Close();
            }
        }

        /// <summary>
        /// Order Custom, Default, Welcome, media before message, which ties trackbars to the values
        /// 1 to 6 the tests expect.
        /// </summary>
        private static TrackBar[] Delays(MessageCard m) => new[] { m.TimeDelayMediaCustom, m.TimeDelayMessageCustom, m.TimeDelayMediaPadrao, m.TimeDelayMessagePadrao, m.TimeDelayMediaWelcome, m.TimeDelayMessageWelcome };

        /// <summary>Raises the control's event as a user would (OnClick, OnScroll), reaching the handlers the screen wired.</summary>
        private static void Disparar(System.Windows.Forms.Control controle, string metodo) =>
            controle.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(controle, new object[] { EventArgs.Empty });

        /// <summary>An HTTP peer on 127.0.0.1 (free port) answering each path; ConstantsConfig.website points at it.</summary>
        private static HttpListener Servir(Func<string, byte[]> resposta)
        {
            var endereco = "http://127.0.0.1:" + PortaLivre();
            var http = new HttpListener();
            http.Prefixes.Add(endereco + "/");
            http.Start();
            Task.Run(() =>
            {
                // Once Stop or Close is called, GetContext throws; the catch swallows it and
                // IsListening ends the loop.
                while (http.IsListening)
                {
                    try
                    {
                        var contexto = http.GetContext();
                        var corpo = resposta(contexto.Request.Url.AbsolutePath);
                        // The length is set before writing so the client knows the body's size.
                        contexto.Response.ContentLength64 = corpo.Length;
                        contexto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                        contexto.Response.Close();
                    }
                    catch { }
                }
            });
            ConstantsConfig.website = endereco;
            return http;
        }
    }
}

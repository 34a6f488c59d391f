/*
 * Drives the WinForms program as a user would. Each test first calls Programa.Iniciar, then runs
 * its body on the shared UI thread through Ui.Run. It finds controls by name with Tela.Achar and
 * clicks them with PerformClick. Together the tests cover the licence refusal, the sidebar
 * screens, the language combo, adding and removing a robot, where the logs screen is drawn, and
 * log lines sent from a worker thread. The screens and language live in static holders shared by
 * every test, so tests that show Main or change the language undo that in a finally block.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using multibotzap.Configs;
using multibotzap.Constants;
using Xunit;
using static MultiBotZap.Tests.Tela;
using zalnoto.Constants;
using zalnoto.Control;

namespace MultiBotZap.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRefusedByTheLicenceShowsItsMessageAndTheActivationCard()
        {
            // Programa.Caixas holds the message box texts shown so far, which is how the refusal
            // text is observed.
            Programa.Iniciar();
            Assert.Contains("Device not activated", Programa.Caixas);
            // On a refused licence the activation card is visible and Main stays hidden.
            Assert.True(ConstantsFrames.licenseControl.Visible);
            Assert.False(ConstantsFrames.main.Visible);
        }

        [Fact]
        public void ATypedKeyIsRefusedWithItsMessageAndMainStaysHidden()
        {
            Programa.Iniciar();
            Ui.Run(() =>
            {
                // Controls.Find with true also searches nested controls, so the key box is found
                // anywhere inside the licence card.
                Achar<TextBox>(ConstantsFrames.licenseControl, "keyText").Text = "AAAA-BBBB-CCCC";
                var ativar = Achar<Button>(ConstantsFrames.licenseControl, "activebtn");
                // CaixasDurante collects only the boxes shown while the click runs, so messages
                // left over from startup are not compared.
                var caixas = Programa.CaixasDurante(ativar.PerformClick);
                Assert.Equal(new[] { "licença invalida, não foi possivel fazer a ativação." }, caixas);
                // The button is enabled again after the refusal, so the user can type another key.
                Assert.True(ativar.Enabled);
                Assert.True(ConstantsFrames.licenseControl.Visible);
                Assert.False(ConstantsFrames.main.Visible);
            });
        }

        [Fact]
        public void EachSidebarButtonShowsItsScreenAndStatusTitle()
        {
            Programa.Iniciar();
            Ui.Run(() =>
            {
                var main = ConstantsFrames.main;
                var idioma = ConstantsTranslate.language;
                // The expected titles are in Portuguese, so "pt" is set here; the saved language
                // is put back in finally.
                ConstantsTranslate.language = "pt";
                ConstantsFrames.AbrirMain();
                try
                {
                    // GetTitle names no title for the Sender screen.
                    var telas = new (string botao, UserControl tela, string titulo)[]
                    {
                        ("senderbtnmenu", ConstantsFrames.senderFrame, ""),
                        ("botbtnmenu", ConstantsFrames.botsFrame, "Robôs"),
                        ("browserbtnmenu", ConstantsFrames.browsersFrame, "Navegadores"),
                        ("logbtnmenu", ConstantsFrames.logsFrame, "Logs"),
                        ("settingsbtnmenu", ConstantsFrames.settingsFrame, "Config"),
                    };
                    // Each click must leave exactly its own screen visible among the five listed,
                    // and the status label must show that screen's title.
                    foreach (var (botao, tela, titulo) in telas)
                    {
                        Achar<Button>(main, botao).PerformClick();
                        // Comparing the visible screens with a one-element array fails both when
                        // the wrong screen shows and when two show at once.
                        Assert.Equal(new[] { tela }, telas.Select(t => t.tela).Where(t => t.Visible));
                        Assert.Equal(titulo, main.statusLabel.Text);
                    }
                }
                finally
                {
                    // Main is hidden again because other tests, such as the licence ones, assert
                    // that it is not visible.
                    main.Hide();
                    ConstantsTranslate.language = idioma;
                }
            });
        }

        [Fact]
        public void TheLanguageComboTranslatesTheMenu()
        {
            Programa.Iniciar();
            Ui.Run(() =>
            {
                var combo = Achar<ComboBox>(ConstantsFrames.main, "comboTradutor");
                var (indice, idioma) = (combo.SelectedIndex, ConstantsTranslate.language);
                try
                {
                    // Index 0 sets the language to "en" and the menu reads "Sendings"; index 2
                    // gives "Envíos" and index 1 gives "Envios".
                    combo.SelectedIndex = 0;
                    Assert.Equal("en", ConstantsTranslate.language);
                    Assert.Equal("Sendings", ConstantsFrames.main.senderbtnmenu.Text);
                    combo.SelectedIndex = 2;
                    Assert.Equal("Envíos", ConstantsFrames.main.senderbtnmenu.Text);
                    combo.SelectedIndex = 1;
                    Assert.Equal("Envios", ConstantsFrames.main.senderbtnmenu.Text);
                }
                finally
                {
                    // The index is restored first because selecting it can change the language,
                    // which the next line then sets back to its saved value.
                    combo.SelectedIndex = indice;
                    ConstantsTranslate.language = idioma;
                }
            });
        }

        [Fact]
        public void ARobotAddedGetsCardBrowserAndSenderTabsAndIsSavedAndRemovingTakesItFromAll()
        {
            Programa.Iniciar();
            Ui.Run(() =>
            {
                // The new robot's card is taken as the last entry in botView.
                ConstantsFrames.botsFrame.addNewBotFunction();
                var card = ConstantsBot.botView.Last();
                // The card's Id as a string is the key shared by the tab pages of both frames and
                // by the tab dictionaries in ConstantsBrowser and ConstantsSender.
                string id = card.Id.ToString();
                Assert.Contains(card, ConstantsFrames.botsFrame.listLayoutsBots.Controls.Cast<System.Windows.Forms.Control>());
                Assert.True(ConstantsFrames.browsersFrame.tabsBrowsers.TabPages.ContainsKey(id));
                Assert.True(ConstantsBrowser.tabPages.ContainsKey(id));
                Assert.True(ConstantsFrames.senderFrame.tabsSenders.TabPages.ContainsKey(id));
                Assert.True(ConstantsSender.tabPages.ContainsKey(id));
                // A fresh Load confirms the robot was written to the settings store, not only
                // added on screen.
                Assert.Contains(AppSettings<CtrSaveSettings>.Load().listaBots, b => b.Id == card.Id);

                // Remover has to undo every registration asserted above: the card list, both tab
                // controls and the saved robot list.
                card.Remover();

                Assert.DoesNotContain(card, ConstantsBot.botView);
                Assert.DoesNotContain(card, ConstantsFrames.botsFrame.listLayoutsBots.Controls.Cast<System.Windows.Forms.Control>());
                Assert.False(ConstantsFrames.browsersFrame.tabsBrowsers.TabPages.ContainsKey(id));
                Assert.False(ConstantsFrames.senderFrame.tabsSenders.TabPages.ContainsKey(id));
                Assert.DoesNotContain(AppSettings<CtrSaveSettings>.Load().listaBots, b => b.Id == card.Id);
            });
        }

        [Fact]
        public void TheLogsScreenChosenIsDrawnInsideMainsContentPanel()
        {
            Programa.Iniciar();
            // The body is async because Ui.Until awaits while the UI thread keeps painting.
            Ui.Run(async () =>
            {
                var main = ConstantsFrames.main;
                ConstantsFrames.AbrirMain();
                try
                {
                    Achar<Button>(main, "logbtnmenu").PerformClick();
                    var lista = Achar<ListBox>(ConstantsFrames.logsFrame, "listLogs");
                    // Contains checks that the list sits somewhere inside Main's content panel,
                    // not in a separate window.
                    Assert.True(lista.Visible && main.contentPanel.Contains(lista));
                    // What the screen shows at the clear button's place in Main's content panel.
                    var botao = Achar<Button>(ConstantsFrames.logsFrame, "btnClearLogs");
                    // Takes a point 5 pixels right of and below the clear button's location and
                    // converts it from content panel coordinates to screen coordinates.
                    var ponto = main.contentPanel.PointToScreen(botao.Location + new System.Drawing.Size(5, 5));
                    using (var pixel = new System.Drawing.Bitmap(1, 1))
                    using (var g = System.Drawing.Graphics.FromImage(pixel))
                        await Ui.Until(() => { g.CopyFromScreen(ponto, System.Drawing.Point.Empty, pixel.Size); return pixel.GetPixel(0, 0).ToArgb() == botao.BackColor.ToArgb(); }, 5);
                }
                finally
                {
                    main.Hide();
                }
            });
        }

        [Fact]
        public void LogLinesFromAWorkerThreadReachTheLogsScreenAndRaiseRegistrado()
        {
            Programa.Iniciar();
            Ui.Run(async () =>
            {
                var linhas = Achar<ListBox>(ConstantsFrames.logsFrame, "listLogs");
                // The UI thread's id, used to check that the event is raised there.
                int uiThread = Thread.CurrentThread.ManagedThreadId;
                (string texto, string tipo, int thread)? registrado = null;
                // The handler records the text, the type and the id of the thread it runs on.
                Action<string, string> ouvir = (texto, tipo) => registrado = (texto, tipo, Thread.CurrentThread.ManagedThreadId);
                Logs.Registrado += ouvir;
                try
                {
                    // Task.Run makes addLogs run on a thread-pool thread, not the UI thread.
                    await Task.Run(() => ConstantsFrames.logsFrame.addLogs("robô 9 parado", Logs.LogType.Warning));
                    // The line reaches the UI thread later; awaiting lets the UI thread pump until
                    // the handler has run.
                    await Ui.Until(() => registrado != null);
                    // The type arrives as the enum name "Warning", and the handler ran on the UI
                    // thread.
                    Assert.Equal(("robô 9 parado", "Warning", uiThread), registrado.Value);
                    // The newest list line ends with the warning marker followed by the text.
                    Assert.EndsWith("[⚠] robô 9 parado", linhas.Items[linhas.Items.Count - 1].ToString());
                }
                finally
                {
                    // Unsubscribes so that log lines from later tests do not call this test's
                    // handler.
                    Logs.Registrado -= ouvir;
                }
            });
        }
    }
}

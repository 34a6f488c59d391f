/*
 * Tests the shared services jobs use, each driven from outside: script injection into a WebView2
 * page, the per-phone variable store, the webhook request and the JSON variable replacement on its
 * answer, spintax expansion and number normalisation. Script tests build a browser on the UI
 * thread through Navegador and answer page scripts through the static WebView2.Page hook, which
 * each test resets to null in finally so later tests run without it. The webhook test answers from
 * a one-shot HttpListener on a free loopback port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.WinForms;
using multibotzap.Classes;
using multibotzap.UtilsBot;
using Newtonsoft.Json.Linq;
using Xunit;
using static MultiBotZap.Tests.Tela;
using zalnoto.BrowsersConfigs;
using zalnoto.WhatsApp;

namespace MultiBotZap.Tests
{
    /// <summary>The services every job goes through: page scripts, variable store, webhook, spintax, numbers.</summary>
    public class ServicesTests
    {
        /// <summary>
        /// Builds and initialises the browser inside Ui.Run, so its core belongs to the UI thread
        /// and calls from pool threads must be marshalled back to it.
        /// </summary>
        private static WebView2 Navegador() => Ui.Run(async () =>
        {
            var browser = new WebView2();
            _ = browser.Handle; // as in its tab: other threads must marshal to this one
            await browser.EnsureCoreWebView2Async();
            return browser;
        });

        [Fact]
        public void InjectScriptFromAWorkerRunsOnTheUiThreadAndAnswersThePageValue()
        {
            var browser = Navegador();
            // The UI thread's managed id, so the later check can show the script ran there and not
            // on the pool thread that called injectScript.
            int ui = Ui.Run(() => Task.FromResult(Thread.CurrentThread.ManagedThreadId));
            int pagina = -1;
            // Success comes back only when the script holds the exact WAPI call with the chat id
            // and the quoted text; any change in how injectScript builds or escapes it yields
            // "null" and fails the first assertion.
            WebView2.Page = (b, script) =>
            {
                pagina = Thread.CurrentThread.ManagedThreadId;
                return script.Contains("sendMessageToID('5511987654321@c.us', \"Olá\")") ? "{\"success\":true}" : "null";
            };
            try
            {
                // Mensagem, BotFilter and the browser worker call it from pool threads.
                var valor = Task.Run(async () => (string)await InjectJavaScript.injectScript("await window.WAPI.sendMessageToID('5511987654321@c.us', \"Olá\")", browser)).Result;
                Assert.Equal("{\"success\":true}", valor);
                Assert.Equal(ui, pagina);
                // A page answering the text "null" must come back as a null object, not as the
                // string "null".
                Assert.Null(Task.Run(async () => (object)await InjectJavaScript.injectScript("window.x", browser)).Result);
                // Without a browser the call yields null, here read straight from the test thread.
                Assert.Null(InjectJavaScript.injectScript("window.x", null).Result);
            }
            finally { WebView2.Page = null; }
        }

        [Fact]
        public void AwaitedScriptIsReadBackUntilItsPromiseSettles()
        {
            // A real page answers a promise at once with the wrapper's marker; the value comes on a later read.
            var browser = Navegador();
            int leituras = 0;
            // The first run holds sendPtt and gets the marker without counting; every later read
            // counts, and the first two also get the marker. Trace: read 1 gives 1 < 3, marker;
            // read 2 gives 2, marker; read 3 gives 3, the value.
            WebView2.Page = (b, script) => b != browser || script.Contains("sendPtt") || ++leituras < 3 ? "\"__mbz_pendente__\"" : "{\"success\":true}";
            try
            {
                var valor = Task.Run(async () => (string)await InjectJavaScript.injectScript("await window.WAPI.sendPtt(\"data:audio/ogg;base64,AA\", '5511987654321@c.us')", browser)).Result;
                Assert.Equal("{\"success\":true}", valor);
                // Exactly three reads, so injectScript stops at the first answer that is not the
                // marker.
                Assert.Equal(3, leituras);
            }
            finally { WebView2.Page = null; }
        }

        [Fact]
        public void VariableStoreKeepsValuesPerPhoneAndRenamesAndRemovesKeysInAllRecords()
        {
            var store = new StorageDataBaseSQL();
            // Tick-based phones and key keep each run's records apart from leftovers in the store;
            // bia extends ana by one digit, so the assertions need the phones kept as distinct
            // records.
            string ana = "55" + DateTime.Now.Ticks, bia = ana + "1", chave = "cidade" + DateTime.Now.Ticks;
            store.SetValues(ana, new Dictionary<string, string> { [chave] = "Recife", ["Nome"] = "Ana" });
            // A second SetValues merges: the key becomes Olinda while Nome from the first call
            // stays.
            store.SetValues(ana, new Dictionary<string, string> { [chave] = "Olinda" });
            store.SetValues(bia, new Dictionary<string, string> { [chave] = "Natal" });
            Assert.Equal(new Dictionary<string, string> { [chave] = "Olinda", ["Nome"] = "Ana" }, store.GetValues(ana));

            // Storageitem renames with the new key in brackets and the old one bare.
            store.UpdateKeyInAllRecords(chave, "[[" + chave + "x]]");
            // The renamed key is read without brackets, and it reaches both phones' records.
            Assert.Equal("Olinda", store.GetValuesPorTelefone(ana)[chave + "x"]);
            Assert.Equal("Natal", store.GetValues(bia)[chave + "x"]);
            Assert.False(store.GetValues(bia).ContainsKey(chave));

            store.RemoveKeyFromAllRecords(chave + "x");
            Assert.Equal(new Dictionary<string, string> { ["Nome"] = "Ana" }, store.GetValues(ana));
            // bia's only key was removed, so its record reads as an empty dictionary, not null.
            Assert.Empty(store.GetValues(bia));

            // Lead-in words and punctuation are dropped and each word capitalised: "meu nome é
            // joão silva!" gives "João Silva".
            Assert.Equal("João Silva", StorageDataBaseSQL.LimparNome("meu nome é joão silva!"));
            Assert.Equal("Maria", StorageDataBaseSQL.LimparNome("Oi, sou a maria"));
        }

        [Theory]
        [InlineData("POST", "{\"numero\":\"5511987654321\"}")]
        [InlineData("GET", "")]
        public void WebhookSendsMethodAndBodyToThePeerAndItsAnswerFillsTheVariables(string metodo, string corpoEsperado)
        {
            string endereco = "http://127.0.0.1:" + PortaLivre() + "/hook/";
            string recebido = null, corpo = null;
            using (var peer = new HttpListener())
            {
                peer.Prefixes.Add(endereco);
                peer.Start();
                // The peer serves one request on a pool thread, recording method and body before
                // answering a three-item array.
                var atende = Task.Run(() =>
                {
                    var ctx = peer.GetContext();
                    recebido = ctx.Request.HttpMethod;
                    using (var leitor = new StreamReader(ctx.Request.InputStream)) corpo = leitor.ReadToEnd();
                    var resposta = System.Text.Encoding.UTF8.GetBytes("[{\"id\":1},{\"nome\":\"Ana\",\"cidade\":\"Recife\"},{\"nome\":\"Bia\",\"cidade\":{\"uf\":\"PE\"}}]");
                    ctx.Response.OutputStream.Write(resposta, 0, resposta.Length);
                    ctx.Response.Close();
                });
                var json = new Webhook(metodo, endereco, "{\"numero\":\"5511987654321\"}").RequestServerAsync().Result;
                // Waits up to five seconds for the peer thread, so recebido and corpo are set
                // before the checks.
                atende.Wait(5000);
                Assert.Equal(metodo, recebido);
                // With GET the peer reads an empty body even though the Webhook was given one.
                Assert.Equal(corpoEsperado, corpo);

                // The step's variables pick, by index, among the items that carry all their keys.
                var replacer = new JsonVariableReplacer();
                var variaveis = new Dictionary<string, string> { ["nome"] = "Ana", ["cidade"] = "Recife" };
                // Of the items {id}, Ana and Bia, only Ana (index 0) and Bia (index 1) carry both
                // keys, so index 1 picks Bia; her nested cidade object is put in as compact JSON
                // text.
                var item = replacer.FindSimilarObjectInList(JToken.Parse(json), variaveis, 1);
                Assert.Equal("Olá Bia de {\"uf\":\"PE\"}", replacer.ReplaceVariables("Olá [[nome]] de [[cidade]]", item));
                // Index 2 is past the two matches, and a lone object without the keys matches
                // nothing.
                Assert.Null(replacer.FindSimilarObjectInList(JToken.Parse(json), variaveis, 2));
                Assert.Null(replacer.FindSimilarObjectInList(JToken.Parse("{\"id\":1}"), variaveis, 0));
                // Steps before any webhook answered parse the missing answer as the callers do.
                Assert.Null(replacer.FindSimilarObjectInList(JToken.Parse(Utils.CleanResponseJson(null)), variaveis, 0));
            }
            // Peer gone: no answer, so the step drops its layout.
            Assert.Null(new Webhook(metodo, endereco, "{}").RequestServerAsync().Result);
        }

        [Fact]
        public void SpintaxPicksOneOptionPerGroupInnerGroupsFirstAndKeepsPlainBraces()
        {
            var vistos = new HashSet<string>();
            // The inner group resolves first, so the outer one picks between a and bc or bd;
            // "{nome}" has no bar and stays. If each choice is even, the rarest outcome has a 1/8
            // chance per draw, so 200 draws all but surely show all six.
            for (int i = 0; i < 200; i++) vistos.Add(UtilsCreate.GenerateSpintax("{Oi|Olá} {a|b{c|d}} {nome}"));
            Assert.Equal(new HashSet<string> { "Oi a {nome}", "Oi bc {nome}", "Oi bd {nome}", "Olá a {nome}", "Olá bc {nome}", "Olá bd {nome}" }, vistos);
        }

        [Theory]
        [InlineData("+55 (11) 98765-4321", "5511987654321")]
        [InlineData("5511987654321@c.us", "5511987654321")]
        [InlineData("5511987654321-1600000000@g.us", "5511987654321-1600000000")]
        public void ValidateNumberGivesTheUserPartAndKeepsOldGroupIds(string numero, string esperado)
        {
            // A group id keeps its hyphenated part while @g.us is dropped.
            Assert.Equal(esperado, Filter.ValidateNumber(false, numero));
        }
    }
}

/*
 * Checks a round trip through the three settings stores. The test adds a robot, a message rule,
 * welcome delays and a key to ConstantsConfig.saveSettings, adds a contact and a template through
 * their own holders, and saves each one. It then loads each store again through its generic Load
 * and asserts on the values that come back. The id 700 and the template id "Boas" mark everything
 * it adds, so the cleanup at the end can remove exactly those entries and restore the previous
 * welcome and key.
 */
using System.Collections.Generic;
using multibotzap.Configs;
using multibotzap.Model;
using Xunit;
using zalnoto.Constants;
using zalnoto.Model;

namespace MultiBotZap.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsLoadBackWithRulesRobotsContactsAndTemplates()
        {
            // This is the settings object held by ConstantsConfig, the same one the cleanup below
            // edits and saves again, so whatever this test adds stays there until it is removed.
            var settings = ConstantsConfig.saveSettings;
            // Id 700 ties the robot, the rule and the contact together, and the asserts and the
            // RemoveAll calls find them by it.
            settings.listaBots.Add(new ModelBots { Id = 700 });
            settings.listaMessages.Add(new ModelBotMessages
            {
                BotId = 700,
                TipoResposta = 1,
                Messages = new Message { PerguntaMessage = new ModelPerguntaMessage { message = "preço", TypePergunta = 1 } },
                TypeSends = new ModelSends { Contacts = true },
                HoursResponse = new ModelHoursResponse(),
                FlowMessages = new List<ModelFlowMessages> { new ModelFlowMessages { Name = "Messageitem", ValueObject = "{\"Resposta\":\"Olá [[Nome]]\"}" } }
            });
            // Keeps the current Welcome and KeyChatGpt so the cleanup can write them back after
            // the test replaces them.
            var (welcome, chave) = (settings.Settings.Welcome, settings.Settings.KeyChatGpt);
            settings.Settings.Welcome = new TypeMessage { MessageDelay = 3, MediaDelay = 5 };
            settings.Settings.KeyChatGpt = "sk-test";
            // The single Save comes after the robot, the rule, the welcome and the key are all
            // set, so one write carries all of them.
            settings.Save();
            ConstantsConfig.saveSettingsContacts.listaContacts.Add(new ModelBotContacts { BotId = 700, botContacts = new List<BotContacts> { new BotContacts { Name = "Ana", Number = "5511987654321", Type = "Contato", Response = "Desativado" } } });
            ConstantsConfig.saveSettingsContacts.Save();
            // listTemplates can be null before the screen has set it, and Add would then throw, so
            // it is created here first.
            ConstantsConfig.saveSettingsTemplates.listTemplates ??= new List<ModelTemplates>(); // as TPControlFrame starts it
            ConstantsConfig.saveSettingsTemplates.listTemplates.Add(new ModelTemplates { Id = "Boas", flowTemplates = new List<ModelFlowMessages> { new ModelFlowMessages { Name = "Messageitem", ValueObject = "{\"Resposta\":\"Oi\"}" } } });
            ConstantsConfig.saveSettingsTemplates.Save();

            // The asserts read a freshly loaded object rather than the in-memory settings, so they
            // check what Save wrote.
            var loaded = AppSettings<CtrSaveSettings>.Load();
            Assert.Contains(loaded.listaBots, b => b.Id == 700);
            // Assert.Single also fails if two rules for bot 700 came back, for example if an
            // earlier run left one behind.
            var rule = Assert.Single(loaded.listaMessages, m => m.BotId == 700);
            Assert.Equal("preço", rule.Messages.PerguntaMessage.message);
            Assert.True(rule.TypeSends.Contacts);
            Assert.Equal("Messageitem", rule.FlowMessages[0].Name);
            // MediaDelay 5 differs from MessageDelay 3, so a mix-up between the two fields would
            // fail this check.
            Assert.Equal(5, loaded.Settings.Welcome.MediaDelay);
            Assert.Equal("sk-test", loaded.Settings.KeyChatGpt);
            // Contacts come back through their own AppSettingsContacts store, not the main
            // settings.
            var contact = Assert.Single(AppSettingsContacts<CtrSaveSettingsContacts>.Load().listaContacts, c => c.BotId == 700).botContacts[0];
            Assert.Equal("Desativado", contact.Response);
            Assert.Contains(AppSettingsTemplates<CtrSaveSettingsTemplates>.Load().listTemplates, t => t.Id == "Boas" && t.flowTemplates.Count == 1);

            // Leaves the program's state as it found it for the tests that follow.
            settings.listaBots.RemoveAll(b => b.Id == 700);
            // Removes by the same markers used above, then saves, so the stored files no longer
            // hold the test's entries.
            settings.listaMessages.RemoveAll(m => m.BotId == 700);
            (settings.Settings.Welcome, settings.Settings.KeyChatGpt) = (welcome, chave);
            settings.Save();
            ConstantsConfig.saveSettingsContacts.listaContacts.RemoveAll(c => c.BotId == 700);
            ConstantsConfig.saveSettingsContacts.Save();
            ConstantsConfig.saveSettingsTemplates.listTemplates.RemoveAll(t => t.Id == "Boas");
            ConstantsConfig.saveSettingsTemplates.Save();
        }
    }
}

/*
 * Holds the program's shared bot state in static members: lists of messages, media, bots, send
 * processes and contacts, plus the settings model and the bot views and editor. The lists start
 * empty, and the views and editor stay null until a caller assigns them.
 */
using zalnoto.Model;
using multibotzap.Model;
using System.Collections.Generic;
using zalnoto.Control;

namespace zalnoto.Constants
{
    public static class ConstantsBot
    {
        public static List<BotView> botView { get; set; }
        public static BotEditor botEditor { get; set; }
        public static List<ModelMessage> messagesLayouts = new List<ModelMessage>();
        public static List<ModelMidias> listaMidias = new List<ModelMidias>();
        public static List<ModelBots> listaBots = new List<ModelBots>();
        public static ModelSettings Settings = new ModelSettings();
        public static List<ModelBotMessages> listaMessages = new List<ModelBotMessages>();
        public static List<ModelProcessSender> listaTaskSender = new List<ModelProcessSender>();
        public static List<ModelBotContacts> listaContacts = new List<ModelBotContacts>();
    }
}

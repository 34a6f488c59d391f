/*
 * Snapshot type for settings.json. Its fields are seeded from the shared ConstantsBot lists and
 * settings when an instance is constructed, so new CtrSaveSettings().Save() writes the current
 * in-memory bot state.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using zalnoto.Constants;
using zalnoto.Model;


namespace multibotzap.Configs
{

    [Obfuscation(Exclude = false, Feature = "virtualization")]
    public class CtrSaveSettings: AppSettings<CtrSaveSettings>
    {
        public List<ModelBotMessages> listTemplates = ConstantsBot.listaMessages;

        public List<ModelBotMessages> listaMessages = ConstantsBot.listaMessages;
        public List<ModelBots> listaBots = ConstantsBot.listaBots;
        public ModelSettings Settings = ConstantsBot.Settings;

    }
}

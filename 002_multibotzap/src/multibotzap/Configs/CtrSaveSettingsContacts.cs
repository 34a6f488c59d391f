/*
 * Contact snapshot for settings-contacts.json. Its field starts as a reference to
 * ConstantsBot.listaContacts, so saving a new instance writes the live contact list.
 */
using multibotzap.Constants;
using multibotzap.Model;
using System.Collections.Generic;
using System.Reflection;

namespace multibotzap.Configs
{

    [Obfuscation(Exclude = false, Feature = "virtualization")]
    public class CtrSaveSettingsContacts: AppSettingsContacts<CtrSaveSettingsContacts>
    {
        public List<ModelBotContacts> listaContacts = zalnoto.Constants.ConstantsBot.listaContacts;

    }
}

/*
 * Template snapshot for settings-templates.json. listTemplates starts as a reference to
 * ConstantsSender.modelTemplates, so saving a fresh instance writes the current templates.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using multibotzap.Constants;
using multibotzap.Model;
using zalnoto.Constants;
using zalnoto.Model;


namespace multibotzap.Configs
{

    [Obfuscation(Exclude = false, Feature = "virtualization")]
    public class CtrSaveSettingsTemplates: AppSettingsTemplates<CtrSaveSettingsTemplates>
    {
        public List<ModelTemplates> listTemplates = ConstantsSender.modelTemplates;
   
    }
}

/*
 * Stores the template data in settings-templates.json beside the other settings files, with the
 * same load-or-default pattern.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;
using zalnoto.Constants;

namespace multibotzap.Configs
{


    public class AppSettingsTemplates<T> where T : new()
    {
        private static readonly string fileName = Path.Combine(ConstantsConfig.documents, "settings-templates.json");
        private static readonly JavaScriptSerializer serializer = new JavaScriptSerializer
        {
            MaxJsonLength = int.MaxValue
        };

        /// <summary>
        /// Serializes this, so a derived class such as CtrSaveSettingsTemplates writes its public
        /// fields. Call it on an instance whose fields already hold the data to keep. The folder is
        /// created first because File.WriteAllText fails when the directory is missing, and any
        /// earlier file is overwritten completely.
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(ConstantsConfig.documents);
            File.WriteAllText(fileName, serializer.Serialize(this));
        }

        public static void Save(T pSettings)
        {
            Directory.CreateDirectory(ConstantsConfig.documents);
            File.WriteAllText(fileName, serializer.Serialize(pSettings));
        }

        public static T Load()
        {
            try
            {
                if (File.Exists(fileName))
                {
                    var fileContent = File.ReadAllText(fileName);
                    if (!string.IsNullOrWhiteSpace(fileContent))
                    {
                        return serializer.Deserialize<T>(fileContent);
                    }
                }
            }
            catch (Exception e)
            {
                ConstantsCtr.ErrorMessage("AppSettingsTemplates", e);
            }

            return new T();
        }


    }


}

/*
 * Uses the same load-or-default JSON scheme as the general settings, bound to
 * settings-contacts.json. Contact data therefore lives in its own file and is not replaced when
 * the general settings are saved. MaxJsonLength is raised to int.MaxValue so the serializer's
 * length limit does not reject a large contact list.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;
using zalnoto.Constants;
using zalnoto.Model;

namespace multibotzap.Configs
{


    public class AppSettingsContacts<T> where T : new()
    {
        private static readonly string fileName = Path.Combine(ConstantsConfig.documents, "settings-contacts.json");
        private static readonly JavaScriptSerializer serializer = new JavaScriptSerializer
        {
            MaxJsonLength = int.MaxValue
        };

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
                ConstantsCtr.ErrorMessage("AppSettingsContacts", e);
            }

            // Reached when the file is absent, holds only whitespace, or fails to read or parse,
            // so a missing or broken file yields defaults instead of an exception.
            return new T();
        }


    }


}

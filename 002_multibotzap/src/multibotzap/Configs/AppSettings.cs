/*
 * Keeps a settings object as JSON in settings.json under ConstantsConfig.documents. Saving creates
 * the folder first. Loading falls back to a new default T when the file is missing, blank or
 * unreadable. Subclasses pass themselves as T, so the instance Save and the static Save(T) write
 * the same file.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;
using zalnoto.Constants;

namespace multibotzap.Configs
{


    public class AppSettings<T> where T : new()
    {
        private static readonly string fileName = Path.Combine(ConstantsConfig.documents, "settings.json");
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

        /// <summary>
        /// Read and parse errors are caught and reported through ConstantsCtr.ErrorMessage. Neither
        /// Save overload has a catch, so write errors reach the caller.
        /// </summary>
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
                ConstantsCtr.ErrorMessage("AppSettings", e);
            }

            return new T();
        }


    }
}

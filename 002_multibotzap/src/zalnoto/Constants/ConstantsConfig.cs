/*
 * Defines the program's fixed names, version text and data folders, and loads the three saved
 * settings objects once, when the class is first used.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using multibotzap.Configs;

namespace zalnoto.Constants
{
    public class ConstantsConfig
    {
        public static string website = "https://vendor-site.example";
        public static string nameFolder = "MultiBotzap";
        public static string nameInstalator = "InstaladorMTA.exe";
        public static string version_number = "9.1";
        /// <summary>
        /// Built from version_number, giving "v9.1"; static fields initialize in textual order, so
        /// version_number must stay above this line.
        /// </summary>
        public static string versionproduct = "v" + version_number;
        public static string pastaClassica = nameFolder + "-classico";
        /// <summary>
        /// Appends "-classico" to the folder name and places it under the user's documents folder,
        /// and below under application data; both depend on nameFolder and pastaClassica being set
        /// first.
        /// </summary>
        public static string documents = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), pastaClassica);
        public static string appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pastaClassica);
        public static CtrSaveSettings saveSettings = TryLoad(() => AppSettings<CtrSaveSettings>.Load(), () => new CtrSaveSettings());
        public static CtrSaveSettingsContacts saveSettingsContacts = TryLoad(() => AppSettingsContacts<CtrSaveSettingsContacts>.Load(), () => new CtrSaveSettingsContacts());
        public static CtrSaveSettingsTemplates saveSettingsTemplates = TryLoad(() => AppSettingsTemplates<CtrSaveSettingsTemplates>.Load(), () => new CtrSaveSettingsTemplates());

        /// <summary>
        /// Runs the loader, and if it throws anything returns the fallback instead, so a missing or
        /// unreadable settings source yields a fresh default object rather than failing static
        /// initialization.
        /// </summary>
        private static T TryLoad<T>(Func<T> loader, Func<T> fallback)
        {
            try { return loader(); } catch { return fallback(); }
        }
    }
}

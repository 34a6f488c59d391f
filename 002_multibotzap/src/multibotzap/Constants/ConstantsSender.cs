/*
 * Static holder for program-wide state: a WPF tab control, a WinForms tab-page collection, a
 * string, and lists of contacts and templates.
 */
using System.Collections.Generic;
using multibotzap.Model;

namespace multibotzap.Constants
{
    public static class ConstantsSender
    {
        public static System.Windows.Controls.TabControl tabControl = new System.Windows.Controls.TabControl();

        public static System.Windows.Forms.TabControl.TabPageCollection tabPages { get; set; }

        public static string documentlicencing { get; set; }
        /// <summary>
        /// These lists stay null until some caller assigns them.
        /// </summary>
        public static List<ModelContacts> modelContacts { get; set; }
        public static List<ModelTemplates> modelTemplates { get; set; }
    }
}

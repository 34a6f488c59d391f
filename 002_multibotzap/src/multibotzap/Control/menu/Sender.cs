/*
 * Shows one tab per sender, each filled with a SenderControl built from that sender's id, and
 * paints the tab headers itself. New tabs are added through a TabPageCollection wrapper over
 * tabsSenders, which is stored in ConstantsSender.tabPages. removeSender removes pages through
 * that same stored wrapper, so it acts on the tab control that addNewSenderFunction last wrapped.
 * loadConfigs goes through every page's SenderControl children and asks their frames to reload
 * translated text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using zalnoto.Grafics;
using zalnoto.Control;
using multibotzap.Constants;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace multibotzap.Control.menu
{
    public partial class Sender : UserControl
    {
        public string nameClass = "Sender";

        public Sender()
        {
            InitializeComponent();
            // At this point tabsSenders has no pages yet, so the loop finds nothing; later calls
            // refresh the tabs added since then.
            loadConfigs();
        }

        public void loadConfigs()
        {
            // Each robot's send screens made so far (they are made when its tab is first shown).
            foreach (SenderControl senderControl in tabsSenders.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<SenderControl>()))
            {
                // Any frame that is still unset is skipped by the null-conditional call instead of
                // throwing.
                senderControl.senderControlFrame?.loadTranslate();
                senderControl.leadsControlFrame?.loadTranslate();
                senderControl.groupsControlFrame?.loadTranslate();
            }
        }

        /// <summary>
        /// Deletes every file, then recurses into each subdirectory before deleting it, so each
        /// directory is already empty when its non-recursive Delete runs. The folder passed in is
        /// emptied but kept.
        /// </summary>
        private void clearFolder(string FolderName)
        {
            DirectoryInfo dir = new DirectoryInfo(FolderName);

            foreach (FileInfo fi in dir.GetFiles())
            {
                fi.Delete();
            }

            foreach (DirectoryInfo di in dir.GetDirectories())
            {
                clearFolder(di.FullName);
                di.Delete();
            }
        }

        public void addNewSenderFunction(string title, int id)
        {
            var customTabControl = new SenderControl(id)
            {
                Dock = DockStyle.Fill,
                AutoSize = true
            };
            TabPage tabPage = new TabPage(title);
            // The id as text becomes the page key, so TabPages can look this page up by that
            // string; Tag keeps the same id as an int.
            tabPage.Name = id.ToString();
            tabPage.Tag = id;
            tabPage.Controls.Add(customTabControl);
            // Each call replaces the shared reference with a fresh wrapper, and adding to that
            // wrapper adds the page to tabsSenders itself.
            ConstantsSender.tabPages = new TabControl.TabPageCollection(tabsSenders);
            ConstantsSender.tabPages.Add(tabPage);
        }

        public void removeSender(TabPage page)
        {
            if (page != null)
            {
                try
                {
                    ConstantsSender.tabPages.Remove(page);
                }
                catch (Exception c)
                {
                    zalnoto.Constants.ConstantsCtr.ErrorMessage(nameClass, c);
                }
            }
        }

        private void tabsSenders_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Apply custom drawing for each tab
            switch (e.Index)
            {
                case 0:
                    e.Graphics.FillRectangle(new SolidBrush(Color.Red), e.Bounds);
                    break;
                case 1:
                    e.Graphics.FillRectangle(new SolidBrush(Color.Blue), e.Bounds);
                    break;
            }

            // Draw the text on the tab
            Rectangle tabBounds = e.Bounds;
            // Insets the text area by 2 px on each side, so a 160x48 tab at (0,0) draws its text
            // in 156x44 at (2,2). Only tabs 0 and 1 get a fill above; other tabs get no fill here.
            tabBounds.Inflate(-2, -2);
            e.Graphics.DrawString(tabsSenders.TabPages[e.Index].Text, this.Font, SystemBrushes.HighlightText, tabBounds);
        }

        private void tabsSenders_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}

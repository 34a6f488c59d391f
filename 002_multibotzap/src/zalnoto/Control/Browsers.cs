/*
 * Holds the tab strip in which each WhatsApp session gets its own tab page carrying a
 * BrowserControl. addNewBrowserFunction builds the control and page for an id and adds the page
 * through ConstantsBrowser.tabPages, the shared collection that BrowserControl also uses to remove
 * its own tab. removeBrowser removes a page through that same collection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using zalnoto.Constants;
using zalnoto.Grafics;
using System.Linq;
using System.IO;

namespace zalnoto.Control
{
    public class Browsers : UserControl
    {
        /// <summary>
        /// Deletes every file, then recurses into each subfolder and deletes it once it is empty,
        /// leaving FolderName itself in place; a missing folder makes GetFiles throw
        /// DirectoryNotFoundException.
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
        //properties
        public ModernTabControl tabsBrowsers;
        public String nameClass = "Browsers";
        //built
        public Browsers()
        {
            InitializeComponent();
            loadConfigs();
        }
        //METHODS
        public void loadConfigs()
        {
        }
        public void addNewBrowserFunction(string title, int id)
        {
            // The id's string also names the profile folder, so reusing an id reopens the same
            // logged-in session.
            BrowserControl b = new BrowserControl(id.ToString());
            b.Id = id;
            b.Dock = DockStyle.Fill;
            TabPage tp = new TabPage(title);
            // Both the page's Name and its Tag carry the id.
            tp.Name = id.ToString();
            tp.Tag = id;
            tp.Controls.Add(b);
            // Each call replaces the shared collection with a new wrapper, but it still reads and
            // writes the pages of tabsBrowsers.
            ConstantsBrowser.tabPages = new TabControl.TabPageCollection(tabsBrowsers);
            ConstantsBrowser.tabPages.Add(tp);
        }
        //EVENTS

        private void tabsBrowsers_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Fills tab 0 red and tab 1 blue and leaves the others unfilled; then every title is
            // drawn inset by 2 px, so a 160x48 tab gets a 156x44 text area.
            switch (e.Index)
            {
                case 0:
                    {
                        Brush darkBlue = new SolidBrush(Color.Red);
                        e.Graphics.FillRectangle(darkBlue, e.Bounds);
                    }
                    break;
                case 1:
                    {
                        Brush brightBlue = new SolidBrush(Color.Blue);
                        e.Graphics.FillRectangle(brightBlue, e.Bounds);
                    }
                    break;
            }            
            Rectangle paddedBounds = e.Bounds;
            paddedBounds.Inflate(-2, -2);
            e.Graphics.DrawString(this.tabsBrowsers.TabPages[e.Index].Text, this.Font, System.Drawing.SystemBrushes.HighlightText, paddedBounds);
        }

        private void tabsBrowsers_DragDrop(object sender, DragEventArgs e)
        {
        }
        private void rmBrowser_Click(object sender, EventArgs e)
        {
        }
        public void removeBrowser(TabPage page)
        {
            try
            {
                // A null page is ignored, and failures to remove are logged instead of thrown.
                if (page != null)
                {
                    try
                    {
                        ConstantsBrowser.tabPages.Remove(page);
                    }
                    catch (Exception ex)
                    {
                        ConstantsCtr.ErrorMessage(nameClass, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                ConstantsCtr.ErrorMessage(nameClass, ex);
            }
        }

        private void tabsBrowsers_Selected(object sender, TabControlEventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OwnerDrawFixed makes tabsBrowsers_DrawItem paint the tabs, and Fixed size mode keeps
        /// every tab at 160x48.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabsBrowsers = new zalnoto.Grafics.ModernTabControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabsBrowsers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1099, 592);
            this.panel1.TabIndex = 1;
            // 
            // tabsBrowsers
            // 
            this.tabsBrowsers.AccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.tabsBrowsers.AccentHeight = 3;
            this.tabsBrowsers.ContentPadding = 0;
            this.tabsBrowsers.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabsBrowsers.Font = new System.Drawing.Font("Poppins", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabsBrowsers.ItemSize = new System.Drawing.Size(160, 48);
            this.tabsBrowsers.Location = new System.Drawing.Point(0, 0);
            this.tabsBrowsers.Margin = new System.Windows.Forms.Padding(0);
            this.tabsBrowsers.Name = "tabsBrowsers";
            this.tabsBrowsers.Padding = new System.Drawing.Point(0, 0);
            this.tabsBrowsers.SelectedIndex = 0;
            this.tabsBrowsers.SelectedTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(42)))));
            this.tabsBrowsers.SelectedTabTextColor = System.Drawing.Color.White;
            this.tabsBrowsers.Size = new System.Drawing.Size(1099, 614);
            this.tabsBrowsers.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabsBrowsers.TabBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(20)))));
            this.tabsBrowsers.TabColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))));
            this.tabsBrowsers.TabCornerRadius = 6;
            this.tabsBrowsers.TabHeight = 48;
            this.tabsBrowsers.TabIndex = 0;
            this.tabsBrowsers.TabPaddingSize = 20;
            this.tabsBrowsers.TabSpacing = 2;
            this.tabsBrowsers.TabTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.tabsBrowsers.TabWidth = 160;
            this.tabsBrowsers.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabsBrowsers_DrawItem);
            this.tabsBrowsers.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabsBrowsers_Selected);
            this.tabsBrowsers.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabsBrowsers_DragDrop);
            // 
            // Browsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(74)))), ((int)(((byte)(101)))));
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Browsers";
            this.Size = new System.Drawing.Size(1099, 614);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

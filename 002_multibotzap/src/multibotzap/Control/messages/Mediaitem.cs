/*
 * A WinForms card for a media step shows a preview image, a combo of types for the chosen file, a
 * recording check box for .ogg files and a trash icon. A file comes from an open-file dialog,
 * opened by the edit icon over the preview, or from a drop on the panel. Both paths build a
 * ModelMidias and assign it to Media, which draws the preview and, on the first assignment after a
 * pick, binds the type list. The initMedia flag guards that binding so that the combo's change
 * events do not overwrite MediaIndice. The owner, one of three hosts set by the constructor,
 * removes the card.
 */
using multibotzap.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using zalnoto.Classes;
using zalnoto.Constants;
using zalnoto.Control;
using zalnoto.Model;
using zalnoto.WhatsApp;

namespace multibotzap.Control.messages
{
    public partial class Mediaitem : UserControl
    {

        private ModelMidias _media;
        public string nameClass = "Mediaitem";
        private MessagesLayout layoutMessage;
        private multibotzap.Control.sender.SDControlFrame senderControl;
        private TemplateControl templateControl;
        private int _mediaindice;
        public string filePath = string.Empty;
         /// <summary>
         /// This flag is true until Media has bound the type list. It is set back to true whenever
         /// a new file is picked, so the next Media assignment rebinds.
         /// </summary>
         private bool initMedia = true;
        /// <summary>
        /// Each constructor adds a 30x30 edit icon as a child of the 90x90 preview and centres it:
        /// (90 - 30) / 2 = 30, so the icon sits at (30, 30). Only the stored owner differs between
        /// constructors.
        /// </summary>
        public Mediaitem(MessagesLayout messagesLayout)
        {
            InitializeComponent();
            PictureBox editmedia = new PictureBox()
            {
                Size = new Size(30, 30),
                Image = multibotzap.Properties.Resources.editorzp,
                BackColor = Color.Transparent,
                SizeMode = PictureBoxSizeMode.StretchImage,
            };
            editmedia.Click += editmediabtn_Click;

            prevImageMedia.Controls.Add(editmedia);
            editmedia.Location = new Point(((prevImageMedia.Width - editmedia.Width) / 2), ((prevImageMedia.Height - editmedia.Height) / 2));
            this.layoutMessage = messagesLayout;
        }

        public Mediaitem(multibotzap.Control.sender.SDControlFrame senderControl)
        {
            InitializeComponent();
            PictureBox editmedia = new PictureBox()
            {
                Size = new Size(30, 30),
                Image = multibotzap.Properties.Resources.editorzp,
                BackColor = Color.Transparent,
                SizeMode = PictureBoxSizeMode.StretchImage,
            };
            editmedia.Click += editmediabtn_Click;

            prevImageMedia.Controls.Add(editmedia);
            editmedia.Location = new Point(((prevImageMedia.Width - editmedia.Width) / 2), ((prevImageMedia.Height - editmedia.Height) / 2));
            this.senderControl = senderControl;
        }
        public Mediaitem(TemplateControl templateControl)
        {
            InitializeComponent();
            PictureBox editmedia = new PictureBox()
            {
                Size = new Size(30, 30),
                Image = multibotzap.Properties.Resources.editorzp,
                BackColor = Color.Transparent,
                SizeMode = PictureBoxSizeMode.StretchImage,
            };
            editmedia.Click += editmediabtn_Click;

            prevImageMedia.Controls.Add(editmedia);
            editmedia.Location = new Point(((prevImageMedia.Width - editmedia.Width) / 2), ((prevImageMedia.Height - editmedia.Height) / 2));
            this.templateControl = templateControl; 
        }

        /// <summary>
        /// After binding, the setter moves the combo, which raises SelectedIndexChanged and writes
        /// the same index back. The repeated SelectedIndex assignment changes nothing, so the loop
        /// stops. To show a stored index, assign Media before MediaIndice; a value set earlier is
        /// kept, but the combo does not move.
        /// </summary>
        public int MediaIndice {
            get { return _mediaindice; }
            set { _mediaindice = value; if (!initMedia) { cbmedia.SelectedIndex = MediaIndice; } }
        }

        public ModelMidias Media
        {
            get { return _media; }
            set
            {
                // _media is stored before the try, so it stays set even if building the preview
                // fails. The failure goes to ConstantsCtr.ErrorMessage, and if it happens before
                // the binding, initMedia stays true.
                _media = value;
                try
                {
                    // The preview is resized to 92 by 92.
                    prevImageMedia.Image = Utils.ResizeImage(MidiaImage.getImage(value.pathextracted), 92, 92);
                    if (initMedia)
                    {
                        // initMedia is cleared only after DataSource is bound, so change events
                        // raised during the binding keep the current MediaIndice.
                        cbmedia.DataSource = Media.listtype.ToArray();
                        // The comparison is case-sensitive, so only a lowercase .ogg extension
                        // shows the box.
                        checkSimulatorRecord.Visible = Path.GetExtension(value.arquivo).Equals(".ogg");
                        initMedia = false;
                    }
                }
                catch (Exception e)
                {
                    ConstantsCtr.ErrorMessage(nameClass, e);
                }
            }
        }

        private void checkSimulatorRecord_CheckedChanged(object sender, EventArgs e)
        {
            Simulator.Recording = checkSimulatorRecord.Checked;
        }

        /// <summary>
        /// The getter builds a new ModelSimulator from the check box on each call, and the setter
        /// only updates the box.
        /// </summary>
        public ModelSimulator Simulator
        {
            get
            {
                return new ModelSimulator()
                {
                    Recording= checkSimulatorRecord.Checked,
                };
            }
            set
            {
                checkSimulatorRecord.Checked = value.Recording;
            }
        }

        private void cbmedia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo changes are ignored while initMedia is true; otherwise the selected index is
            // recorded.
            MediaIndice = this.initMedia ? MediaIndice : this.cbmedia.SelectedIndex;
        }

        private void editmediabtn_Click(object sender, EventArgs e)
        {
            addNewMedia();
        }

        /// <summary>
        /// This drop path mirrors addNewMedia without the dialog. _mediaindice is written directly,
        /// bypassing MediaIndice, so the combo is not moved before the rebind.
        /// </summary>
        public void addNewMediaDrop(string file)
        {
            try
            {
                filePath = file;
                this.initMedia = true;
                _mediaindice = 0;

                List<string> listtypes = MidiaImage.getListTypes(MimeTypes.GetContentType(filePath));
                Random random = new Random();

                // The id is drawn from 9999 to 99998, because Random.Next excludes its upper
                // bound.
                ModelMidias mMedias = new ModelMidias()
                {
                    id = random.Next(9999, 99999),
                    arquivo = Path.GetFileName(filePath),
                    formato = Path.GetExtension(filePath),
                    pathextracted = filePath,
                    listtype = listtypes
                };
                checkSimulatorRecord.Visible = Path.GetExtension(filePath).Equals(".ogg");
                // Media is assigned last, after initMedia is set to true, so this assignment
                // rebinds the type list for the new file.
                Media = mMedias;
            }
            catch (Exception e)
            {
                ConstantsCtr.ErrorMessage(nameClass, e);
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the card unchanged. Exceptions are reported rather than
        /// thrown.
        /// </summary>
        public void addNewMedia()
        {
            try
            {
                using (OpenFileDialog OpenFileDialog = new OpenFileDialog())
                {
                    OpenFileDialog.InitialDirectory = "c:\\";
                    OpenFileDialog.Filter = "Todos arquivos de midia|*.wav;*.aac;*.wma;*.wmv;*.avi;*.mpg;*.mpeg;*.m1v;*.mp2;*.mp3;*.mpa;*.mpe;*.m3u;*.mp4;*.mov;*.3g2;*.3gp2;*.3gp;*.3gpp;*.m4a;*.cda;*.aif;*.aifc;*.aiff;*.mid;*.midi;*.rmi;*.mkv;*.ogg;*.WAV;*.AAC;*.WMA;*.WMV;*.AVI;*.MPG;*.MPEG;*.M1V;*.MP2;*.MP3;*.MPA;*.MPE;*.M3U;*.MP4;*.MOV;*.3G2;*.3GP2;*.3GP;*.3GPP;*.M4A;*.CDA;*.AIF;*.AIFC;*.AIFF;*.MID;*.MIDI;*.RMI;*.MKV;*.OGG|Todos Arquivos (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 preselects the all-files filter rather than the
                    // media list.
                    OpenFileDialog.FilterIndex = 2;
                    OpenFileDialog.RestoreDirectory = true;

                    if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        filePath = OpenFileDialog.FileName;
                        this.initMedia = true;
                        _mediaindice = 0;

                        List<string> listtypes = MidiaImage.getListTypes(MimeTypes.GetContentType(filePath));
                        Random random = new Random();

                        ModelMidias mMedias = new ModelMidias()
                        {
                            id = random.Next(9999, 99999),
                            arquivo = Path.GetFileName(filePath),
                            formato = Path.GetExtension(filePath),
                            pathextracted = filePath,
                            listtype = listtypes
                        };
                        checkSimulatorRecord.Visible = Path.GetExtension(filePath).Equals(".ogg");
                        Media = mMedias;
                    }
                }
            }
            catch (Exception e)
            {
                ConstantsCtr.ErrorMessage(nameClass, e);
            }
        }

        private void panelMediaLayout_DragDrop(object sender, DragEventArgs e)
        {
            // A drag without file data gives null and is ignored. When several files are dropped,
            // only the first is used.
            string[] Files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (Files == null) return;
            Console.WriteLine("File:" + Files[0]);
            addNewMediaDrop(Files[0]);
        }

        private void panelMediaLayout_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted here, so DragDrop is the only place where non-file data is
            // turned away.
            e.Effect = DragDropEffects.All;
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            // Each constructor sets one owner, so the first non-null owner field decides who
            // removes the card. Invalidate then repaints it.
            if (layoutMessage != null)
            {
                layoutMessage.removeFlow(this);
            }
            else if (senderControl != null)
            {
                senderControl.removeFlow(this);
            } else
            {
                templateControl.removeFlow(this);
            }
            this.Invalidate();
        }
    }


}

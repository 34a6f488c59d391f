/*
 * Edits one global variable name in a message flow: the red label holds the saved name and the
 * text box holds a new one. Updating renames the key in every stored record and in the layout's
 * list. The trash icon drops the card from the layout and strips the key from all records.
 */
using multibotzap.Classes;
using zalnoto.Control;
using System;
using System.Windows.Forms;
using zalnoto.Grafics;


namespace multibotzap.Control.messages
{
    public partial class Storageitem : UserControl
    {
        MessagesLayout layoutMessage;
        StorageDataBaseSQL dataBaseSQL;

        int _id = 0;

        public Storageitem(MessagesLayout messagesLayout, StorageDataBaseSQL dataBaseSQL)
        {
            InitializeComponent();
            layoutMessage = messagesLayout;
            this.dataBaseSQL = dataBaseSQL;
        }

        public int Id
        {
            get => _id;
            set => _id = value;
        }

        public string Variable
        {
            get => lblTxtVariable.Text;
            set => lblTxtVariable.Text = value;
        }

        private void closeflow_Click(object sender, EventArgs e)
        {
            if (layoutMessage != null)
            {
                // Passes the saved name as both the new and the old value just before the card is
                // removed from the layout.
                layoutMessage.setDataStorageInList(this, lblTxtVariable.Text, lblTxtVariable.Text);
                layoutMessage.removeFlow(this);
            }

            if (!string.IsNullOrEmpty(lblTxtVariable.Text))
            {
                dataBaseSQL.RemoveKeyFromAllRecords(lblTxtVariable.Text);
            }
            this.Invalidate();
        }

        private void btnUpdateStorage_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtEditorStorage.Text))
            {

                // An empty label means no name was saved yet, so there is no key to rename. For
                // label "city" and text "town", the call is UpdateKeyInAllRecords("city",
                // "[[town]]").
                if (!string.IsNullOrEmpty(lblTxtVariable.Text))
                {
                    dataBaseSQL.UpdateKeyInAllRecords(lblTxtVariable.Text, "[[" + txtEditorStorage.Text + "]]");
                }

                layoutMessage.setDataStorageInList(this, txtEditorStorage.Text, lblTxtVariable.Text);
                lblTxtVariable.Text = txtEditorStorage.Text;
            }

        }

        private void Storageitem_Load(object sender, EventArgs e)
        {
            TextBoxCt.SetPadding(this.txtEditorStorage, new Padding(4, 4, 4, 4));
        }
    }
}

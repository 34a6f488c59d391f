using System.Windows.Forms;

namespace multibotzap.View
{
    /// <summary>
    /// Code half of the "Nome do custom" dialog. Its constructor (calling InitializeComponent)
    /// and its only wired handler, saveCustomName_Click, already live in the Designer part.
    /// </summary>
    public partial class SaveContactsInstagram : Form
    {
    }
}

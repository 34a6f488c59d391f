using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using multibotzap.Grafics;

namespace multibotzap.Classes
{
    public static class TextBoxCt
    {
        private const int EM_SETMARGINS = 0x00D3;
        private const int EC_LEFTMARGIN = 0x0001;
        private const int EC_RIGHTMARGIN = 0x0002;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Margens internas do texto. CustomRichTextBoxPrimary guarda as quatro; nas demais caixas só a
        /// esquerda e a direita existem (margens nativas, como CustomRichTextBoxPrimary faz).
        /// Chamada também como box.SetPadding(padding).
        /// </summary>
        public static void SetPadding(this TextBoxBase box, Padding padding)
        {
            if (box is CustomRichTextBoxPrimary rich)
            {
                rich.PaddingLeft = padding.Left;
                rich.PaddingTop = padding.Top;
                rich.PaddingRight = padding.Right;
                rich.PaddingBottom = padding.Bottom;
                return;
            }
            try
            {
                SendMessage(box.Handle, EM_SETMARGINS, EC_LEFTMARGIN | EC_RIGHTMARGIN, (padding.Left & 0xFFFF) | ((padding.Right & 0xFFFF) << 16));
            }
            catch
            {
                // Sem user32 (fora do Windows) a caixa fica com as margens que tem.
            }
        }
    }
}

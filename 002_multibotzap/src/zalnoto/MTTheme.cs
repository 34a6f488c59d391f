using System.Drawing;
using System.Windows.Forms;

namespace zalnoto
{
    /// <summary>
    /// Dark palette of the classic main window, in the colours of the other screens (navy
    /// backgrounds, slate texts, orange accent).
    /// </summary>
    public static class MTTheme
    {
        public static readonly Color BgBase = Color.FromArgb(18, 22, 32);
        public static readonly Color BgSurface = Color.FromArgb(22, 26, 36);
        public static readonly Color BgElevated = Color.FromArgb(32, 36, 48);
        public static readonly Color Sidebar = Color.FromArgb(24, 27, 33);
        public static readonly Color TitleBar = Color.FromArgb(14, 17, 24);
        public static readonly Color Accent = Color.FromArgb(255, 102, 0);
        public static readonly Color TextPrimary = Color.FromArgb(220, 225, 235);
        public static readonly Color TextSecondary = Color.FromArgb(148, 163, 184);
        public static readonly Color TextMuted = Color.FromArgb(100, 116, 139);

        public static readonly Font FontSubtitle = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
        public static readonly Font FontCaption = new Font("Segoe UI", 9F);

        /// <summary>
        /// The selected menu button gets the raised background and the bright text; the others
        /// blend into the sidebar.
        /// </summary>
        public static void StyleSidebarButton(Button b, bool active)
        {
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.BackColor = active ? BgElevated : Sidebar;
            b.ForeColor = active ? TextPrimary : TextSecondary;
        }
    }
}

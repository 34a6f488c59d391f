using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace MultiBotZap.Tests
{
    /// <summary>Reaching a screen's parts as its user does: its named controls, fields and click handlers.</summary>
    public static class Tela
    {
        public static T Campo<T>(object dono, string nome) =>
            (T)dono.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(dono);

        public static void Clique(object dono, string manipulador) =>
            dono.GetType().GetMethod(manipulador, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(dono, new object[] { dono, EventArgs.Empty });

        public static T Achar<T>(System.Windows.Forms.Control tela, string nome) where T : System.Windows.Forms.Control =>
            (T)tela.Controls.Find(nome, true).First();

        /// <summary>A free port on 127.0.0.1, for a test's own HTTP peer.</summary>
        public static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            try { return ((IPEndPoint)l.LocalEndpoint).Port; } finally { l.Stop(); }
        }
    }
}

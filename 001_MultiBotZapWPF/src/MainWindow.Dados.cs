/*
 * Holds shared data for the main window. It keeps the lists of photo, video and audio file
 * extensions and small record types for daily send counts, connection list rows and history
 * timestamps. It also holds an emoji palette split from one string, four message templates, and
 * two helpers that put text on a single line and quote CSV fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Forms;
using Forms = System.Windows.Forms;
using WinMedia = System.Windows.Media;
using WinForms = System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using WShape = System.Windows.Shapes.Shape;
using WBrush = System.Windows.Media.Brush;
using WColor = System.Windows.Media.Color;
using WEllipse = System.Windows.Shapes.Ellipse;
using WApplication = System.Windows.Application;
using WButton = System.Windows.Controls.Button;
using WBorder = System.Windows.Controls.Border;
using WGrid = System.Windows.Controls.Grid;
using MessageBox = System.Windows.MessageBox;
using Timer = System.Windows.Forms.Timer;

namespace MultiBotZap.WPF
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Entries are lowercase and include the leading dot, so they match extension strings in
        /// that form.
        /// </summary>
        private static readonly string[] ExtFoto = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" };
        private static readonly string[] ExtVideo = { ".mp4", ".mov", ".avi", ".mkv", ".3gp", ".webm" };
        private static readonly string[] ExtAudio = { ".mp3", ".ogg", ".opus", ".wav", ".m4a", ".aac" };

        /// <summary>
        /// Hoje counts sends for the day stored in Dia, so a different value in Dia means the count
        /// belongs to another day.
        /// </summary>
        private class Saude
        {
            public int Hoje = 0;                          // envios de hoje
            public bool Novo = true;                      // conta recém‑criada
            public string Dia = "";                       // dia da contagem
        }

        /// <summary>
        /// One row of the connection list, with the status text and the brush used to colour it.
        /// </summary>
        private class ItemConexao
        {
            public int Id { get; set; }
            public string Titulo { get; set; }
            public string Situacao { get; set; }
            public WBrush Cor { get; set; }
        }

        private partial class ItemHistorico
        {
            /// <summary>
            /// Only the timestamp part of the history item is declared here.
            /// </summary>
            public DateTime Hora { get; set; }
        }

        private static readonly string[] Emojis =
            "😀 😃 😄 😁 😆 😅 😂 🤣 😊 😇 🙂 😉 😍 🥰 😘 😋 😎 🤩 🥳 😏 😌 🤔 🤗 🤭 😴 😢 😭 😤 😡 😱 🙄 😬 🙏 👍 👎 👏 🙌 👋 🤝 💪 👉 👇 👆 ✌\uFE0F 🤞 👌 ❤\uFE0F 🧡 💛 💚 💙 💜 🖤 🤍 💯 ✅ ❌ ⚠\uFE0F ⭐ 🔥 ✨ 🎉 🎁 🎂 🎈 🛒 🛍\uFE0F 💰 💵 💳 🏷\uFE0F 📦 🚚 📍 📞 📲 💬 📢 📣 📅 ⏰ 🕒 🏠 🏪 🍔 🍕 🍰 ☕ 🍻 🌹 💐 🌟 ☀\uFE0F 🌙 ➡\uFE0F ⬇\uFE0F 🔝 🆕 🆓 ℹ\uFE0F ❓ ❗"
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        // Modelos prontos para colar e editar.
        private static readonly Dictionary<string, (string[] steps, int interval)> Modelos =
            new Dictionary<string, (string[] steps, int interval)>
            {
                // Each template pairs its message steps with an interval number. [[Nome]] is left
                // as a placeholder in double brackets. Single-bracket text tells the user what to
                // write in its place. The keys are lowercase with no accents.
                ["promocao"] = (new[] {
                    "Oi, [[Nome]]! Tudo bem? 😊",
                    "Separei uma condição especial para você: [escreva a oferta e até quando vale].",
                    "Quer que eu te mande os detalhes? É só responder SIM.\nSe não quiser mais receber, responda SAIR." }, 25),
                ["lembrete"] = (new[] {
                    "Oi, [[Nome]]! Passando para lembrar: [escreva o aviso, com data e horário].",
                    "Qualquer dúvida é só responder aqui. 👍" }, 20),
                ["cobranca"] = (new[] {
                    "Oi, [[Nome]], tudo bem?",
                    "Estou passando porque [escreva o que está em aberto e o valor]. Posso te enviar a chave Pix ou o link para pagamento?",
                    "Se já resolveu, por favor desconsidere. Obrigado! 🙏" }, 30),
                ["boasvindas"] = (new[] {
                    "Oi, [[Nome]]! Seja muito bem-vindo(a)! 🎉",
                    "[escreva como você pode ajudar ou o próximo passo].",
                    "Pode me chamar aqui sempre que precisar." }, 20),
            };

        // Deixa o texto numa linha só: troca as quebras de linha (também as escritas como \n) por espaço.
        internal static string UmaLinha(string t) { return (t ?? "").Replace("\\r", "").Replace("\\n", " ").Replace("\r", " ").Replace("\n", " ").Trim(); }

        // Põe o valor entre aspas para CSV, dobrando as aspas internas.
        internal static string CampoCsv(string v) { return "\"" + (v ?? "").Replace("\"", "\"\"") + "\""; }
    }
}

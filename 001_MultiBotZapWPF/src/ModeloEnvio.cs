/*
 * Holds a saved send template as a name, a creation time and an ordered list of messages, each
 * either text or a file with a caption, plus a summary line for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace MultiBotZap.WPF
{
    /// <summary>Modelo de envio guardado: nome, data de criação e as mensagens.</summary>
    public class ModeloEnvio
    {
        public string Nome { get; set; } = "";
        public DateTime Criado { get; set; } = DateTime.Now;
        public List<ItemModelo> Itens { get; set; } = new List<ItemModelo>();

        /// <summary>
        /// Left out of the JSON because it is computed from Itens and Criado.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Detalhe
        {
            get
            {
                var n = Itens.Count;
                // Any type other than texto, foto, video or audio is labelled documento, and
                // Distinct removes repeats. For example, texto, foto, texto gives "3 mensagens ·
                // texto, foto ·" followed by the creation date.
                var tipos = Itens.Select(i => i.Tipo == "texto" ? "texto" : i.Tipo == "foto" ? "foto" : i.Tipo == "video" ? "vídeo" : i.Tipo == "audio" ? "áudio" : "documento").Distinct();
                return $"{n} mensage{(n == 1 ? "m" : "ns")} · {string.Join(", ", tipos)} · {Criado:dd/MM/yyyy}";
            }
        }
    }

    /// <summary>Uma mensagem do modelo: texto, ou arquivo com legenda.</summary>
    public class ItemModelo
    {
        /// <summary>
        /// New items default to text.
        /// </summary>
        public string Tipo { get; set; } = "texto";
        public string Texto { get; set; }
        public string Arquivo { get; set; }
        public string Legenda { get; set; }
    }
}

/*
 * Reads display data for a media file. Thumbnails are decoded directly for photos, or taken from
 * the Windows shell for videos and unreadable photos. The playback duration comes from the shell's
 * detail text. Waveform bar heights are either measured from 16-bit PCM WAV data or generated from
 * a seed built from the file. The thumbnail and duration lookups catch their own failures and
 * return null or an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Interop;

namespace MultiBotZap.WPF
{
    // Duração (shell do Windows) e miniatura (GDI) dos arquivos que o balão exibe.
    internal static class Midia
    {
        /// <summary>
        /// PreserveSig makes GetImage return its HRESULT, with 0 meaning success, instead of
        /// throwing.
        /// </summary>
        [ComImport, Guid("bcc18b79-ba16-442f-80c4-8a59c30c463b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IShellItemImageFactory
        {
            [PreserveSig]
            int GetImage(Tamanho size, int flags, out IntPtr phbm);
        }

        /// <summary>
        /// Sequential two-int layout matching the native SIZE that GetImage takes by value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Tamanho { public int cx, cy; }

        /// <summary>
        /// PreserveSig = false turns a failing HRESULT into an exception, which MiniaturaDoWindows
        /// catches and turns into null.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        private static extern void SHCreateItemFromParsingName(string path, IntPtr pbc,
            [MarshalAs(UnmanagedType.LPStruct)] Guid riid,
            [MarshalAs(UnmanagedType.Interface)] out IShellItemImageFactory ppv);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr h);

        // Foto: decodifica em lado maior para ficar nítida. Vídeo: pega a capa no Windows (miniatura do sistema).
        public static BitmapSource Miniatura(string caminho, bool foto)
        {
            if (foto)
            {
                try
                {
                    var src = new BitmapImage();
                    src.BeginInit();
                    // OnLoad reads the whole file during EndInit, so the file is not held open
                    // afterwards. DecodePixelWidth 640 decodes at that width, with the height
                    // following the aspect ratio.
                    src.CacheOption = BitmapCacheOption.OnLoad;
                    src.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                    src.DecodePixelWidth = 640;
                    // new Uri needs an absolute path. A relative one throws and falls through to
                    // the shell thumbnail like any other failure.
                    src.UriSource = new Uri(caminho);
                    src.EndInit();
                    // Frozen so the bitmap can be used from a thread other than the one that
                    // created it.
                    src.Freeze();
                    return src;
                }
                catch { }
                // Foto ilegível cai na miniatura do Windows.
            }
            // Videos come straight here, and so do photos that WPF could not decode.
            return MiniaturaDoWindows(caminho, 640);
        }

        // Miniatura do sistema — para vídeo. Nunca lança: sem miniatura, volta nulo.
        private static BitmapSource MiniaturaDoWindows(string caminho, int lado)
        {
            try
            {
                SHCreateItemFromParsingName(caminho, IntPtr.Zero,
                    typeof(IShellItemImageFactory).GUID, out var item);   // ThumbnailOnly: sem ícone genérico
                IntPtr hbitmap;
                // A nonzero HRESULT or a null handle means there is no thumbnail, so the method
                // returns null.
                if (item.GetImage(new Tamanho { cx = lado, cy = lado }, 0x8, out hbitmap) != 0 || hbitmap == IntPtr.Zero)
                    return null;
                try
                {
                    // The GDI bitmap's pixels are copied into a WPF bitmap and converted to Bgr32,
                    // which drops any alpha channel. The handle is then deleted in the finally,
                    // whether the copy succeeded or not.
                    var f = new System.Windows.Media.Imaging.FormatConvertedBitmap(
                        System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                            hbitmap, IntPtr.Zero, Int32Rect.Empty,
                            BitmapSizeOptions.FromEmptyOptions()),
                        System.Windows.Media.PixelFormats.Bgr32, null, 0);
                    f.Freeze();
                    return f;
                }
                finally { DeleteObject(hbitmap); }
            }
            catch { return null; }
        }

        // Duração pelo shell (coluna 27 dos detalhes), sem decodificar o arquivo.
        public static string Duracao(string caminho)
        {
            try
            {
                // Binds late to Shell.Application. If the ProgID is not registered, the type is
                // null, CreateInstance throws into the outer catch, and the result is an empty
                // string.
                var tipo = Type.GetTypeFromProgID("Shell.Application");
                var app = Activator.CreateInstance(tipo);
                try
                {
                    // NameSpace opens the folder, ParseName finds the file in it, and GetDetailsOf
                    // reads that item's detail text.
                    var pasta = tipo.InvokeMember("NameSpace", System.Reflection.BindingFlags.InvokeMethod, null, app,
                                                  new object[] { Path.GetDirectoryName(caminho) });
                    var item = pasta.GetType().InvokeMember("ParseName", System.Reflection.BindingFlags.InvokeMethod, null,
                                                            pasta, new object[] { Path.GetFileName(caminho) });
                    string txt = Convert.ToString(pasta.GetType().InvokeMember(
                                     "GetDetailsOf", System.Reflection.BindingFlags.InvokeMethod, null, pasta,
                                     new object[] { item, 27 })) ?? "";
                    // Keeps only digits and colons, dropping any other characters around the time,
                    // then parses. '00:03:25' becomes 3 min 25 s and is returned as '3:25'; one
                    // hour or more gives h:mm:ss. Unparsable text, or anything under half a
                    // second, returns an empty string.
                    if (TimeSpan.TryParse(new string(Array.FindAll(txt.ToCharArray(),
                            c => char.IsDigit(c) || c == ':')), out TimeSpan d) && d.TotalSeconds >= 0.5)
                        return d.TotalHours >= 1 ? string.Format("{0}:{1:00}:{2:00}", (int)d.TotalHours, d.Minutes, d.Seconds)
                                                 : string.Format("{0}:{1:00}", (int)d.TotalMinutes, d.Seconds);
                }
                finally { Marshal.ReleaseComObject(app); }
            }
            catch { }
            return "";
        }

        // As barras do player: o volume de cada fatia de tempo do arquivo.
        // A altura sai do RMS das amostras, não do pico.
        public static List<double> Onda(string caminho, int barras = 36)
        {
            // Uses measured bars when the file is a readable 16-bit PCM WAV and a generated shape
            // otherwise. Either array has exactly barras entries.
            double[] medido = OndaReal(caminho, barras)
                              ?? OndaDesenhada(caminho, barras);

            var lista = new List<double>(barras);
            foreach (double amplitude in medido)
                lista.Add(Math.Round(4 + Math.Max(0, Math.Min(1, amplitude)) * 18));
            return lista;
        }

        // Amplitude de cada fatia do arquivo, de 0 a 1 (a mais alta vale 1). Só lê WAV por dentro (RIFF).
        private static double[] OndaReal(string caminho, int barras)
        {
            try
            {
                // Only the extension selects the parser; any other file returns null and gets the
                // generated shape.
                if (!caminho.EndsWith(".wav", StringComparison.OrdinalIgnoreCase)) return null;
                using (var b = new BinaryReader(File.OpenRead(caminho)))
                {
                    if (new string(b.ReadChars(4)) != "RIFF") return null;
                    // The RIFF size field is skipped; the loop relies on the stream's real length
                    // instead.
                    b.ReadInt32();
                    if (new string(b.ReadChars(4)) != "WAVE") return null;

                    int formatoTag = 0, canais = 0, bits = 0;
                    // Walks the chunks while a full 8-byte chunk header still fits.
                    while (b.BaseStream.Position < b.BaseStream.Length - 8)
                    {
                        // Chunks other than fmt and data are skipped along with one pad byte when
                        // their size is odd, since RIFF aligns chunks to even offsets.
                        string bloco = new string(b.ReadChars(4));
                        int tamanho = b.ReadInt32();
                        if (bloco == "fmt ")
                        {
                            // Reads the format tag and channel count, skips sample rate, byte rate
                            // and block align, then reads the bit depth. The seek skips whatever
                            // the fmt chunk holds beyond these 16 bytes.
                            formatoTag = b.ReadInt16(); canais = b.ReadInt16(); b.ReadInt32(); b.ReadInt32();
                            b.ReadInt16(); bits = b.ReadInt16();
                            b.BaseStream.Seek(tamanho - 16, SeekOrigin.Current);
                        }
                        else if (bloco == "data")
                        {
                            // A data chunk met before any fmt chunk leaves the tag at 0 and is
                            // rejected as well.
                            if (formatoTag != 1 || bits != 16 || canais < 1) return null;   // só PCM de 16 bits
                            // A frame holds one sample per channel. For example, 441,000 bytes of
                            // stereo give 110,250 frames, split into 3,062 per bar for 36 bars.
                            // Leftover frames at the end are never read.
                            int quadros = tamanho / 2 / canais;
                            if (quadros < barras) return null;
                            int por = quadros / barras;
                            var saida = new double[barras];
                            double maior = 0;
                            for (int i = 0; i < barras; i++)
                            {
                                double soma = 0;
                                for (int k = 0; k < por; k++)
                                {
                                    double amostra = b.ReadInt16() / 32768.0;
                                    soma += amostra * amostra;
                                    // Only the first channel of each frame is measured; the other
                                    // channels' bytes are skipped.
                                    if (canais > 1) b.BaseStream.Seek((canais - 1) * 2, SeekOrigin.Current);
                                }
                                // Root mean square of the slice's samples.
                                saida[i] = Math.Sqrt(soma / por);
                                maior = Math.Max(maior, saida[i]);
                            }
                            // The normalisation below divides by the peak, so silence falls back
                            // to the generated shape.
                            if (maior <= 0) return null;
                            // O pico vira 100% e o resto sobe junto, comprimido pela potência 0,7.
                            for (int i = 0; i < barras; i++) saida[i] = Math.Pow(saida[i] / maior, 0.7);
                            return saida;
                        }
                        else b.BaseStream.Seek(tamanho + (tamanho & 1), SeekOrigin.Current);
                    }
                }
            }
            catch { }
            return null;
        }

        // Onda estável por arquivo (semente = tamanho + nome): o mesmo arquivo dá sempre a mesma forma,
        // e cada áudio aparece com uma forma diferente.
        private static double[] OndaDesenhada(string caminho, int barras)
        {
            // The seed starts from the file length, or 17 when the file cannot be read, then mixes
            // in each character of the name. Overflow of the long wraps silently.
            long tamanho = 17;
            try { tamanho = new FileInfo(caminho).Length; } catch { }
            var nome = Path.GetFileName(caminho);
            foreach (char c in nome) tamanho = tamanho * 31 + c;
            // Masked to a non-negative int. The same seed gives the same sequence of random
            // numbers, hence the same shape for the same file.
            var r = new Random((int)(tamanho & 0x7fffffff));

            var saida = new double[barras];
            double volume = 0.5;
            for (int i = 0; i < barras; i++)
            {
                // Média móvel suaviza a passagem de uma barra para a outra.
                double alvo = (0.45 + 0.55 * Math.Abs(Math.Sin(i * 0.33 + r.NextDouble() * 0.4))) * (0.35 + 0.65 * r.NextDouble());
                // Starting from 0.5, each bar keeps 35% of the previous one, so every value stays
                // within 0..1.
                volume = volume * 0.35 + alvo * 0.65;
                saida[i] = volume;
            }
            return saida;
        }
    }
}

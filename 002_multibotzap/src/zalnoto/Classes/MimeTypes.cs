/*
 * Maps a file path to a MIME type. A fixed, lower-case extension table for images, video and audio
 * is tried first, and System.Web's MimeMapping answers every other extension.
 */
using System.Collections.Generic;
using System.IO;

namespace zalnoto.Classes
{
    public static class MimeTypes
    {
        private static readonly Dictionary<string, string> tipos = new Dictionary<string, string>
        {
            { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".png", "image/png" }, { ".gif", "image/gif" },
            { ".webp", "image/webp" }, { ".bmp", "image/bmp" },
            { ".mp4", "video/mp4" }, { ".3gp", "video/3gpp" }, { ".mov", "video/quicktime" }, { ".avi", "video/x-msvideo" },
            { ".mkv", "video/x-matroska" }, { ".webm", "video/webm" },
            { ".mp3", "audio/mpeg" }, { ".ogg", "audio/ogg" }, { ".opus", "audio/ogg" }, { ".wav", "audio/wav" },
            { ".m4a", "audio/mp4" }, { ".aac", "audio/aac" },
        };

        /// <summary>
        /// Tipo MIME pelo nome do arquivo ("foto.PNG" dá "image/png"); os que não são mídia pela tabela do sistema.
        /// </summary>
        public static string GetContentType(string path)
        {
            // Path.GetExtension keeps the dot and the case, so "clip.MP4" gives ".MP4", which is
            // lowered to ".mp4" to hit the table. A null path becomes "", which has no extension
            // and falls through to MimeMapping.
            return tipos.TryGetValue(Path.GetExtension(path ?? "").ToLowerInvariant(), out var tipo)
                ? tipo
                : System.Web.MimeMapping.GetMimeMapping(path ?? "");
        }
    }
}

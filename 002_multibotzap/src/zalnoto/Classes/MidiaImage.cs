/*
 * Maps a file's MIME type, found from its name, to a preview image and to the list of send types
 * offered for it. Video, audio and other files get bundled placeholder icons, while images are
 * loaded from disk.
 */
using multibotzap.Properties;
using System.Collections.Generic;
using System.Drawing;

namespace zalnoto.Classes
{
  public static class MidiaImage
  {
    public static Image getImage(string filename)
    {

      var contentype = MimeTypes.GetContentType(filename);
      if (contentype.StartsWith("video"))
        return Resources.videozp;


      else if (contentype.StartsWith("audio"))
        return Resources.audiozp;

      else if (contentype.StartsWith("image"))

        return Image.FromFile(filename);

      return Resources.arquivezp;
    }

    public static List<string> getListTypes(string contentType)
    {
      var conttype = new List<string>();
      // For example, "audio/ogg" gives [audio, audio-ptt, file], "video/webm" gives [video, file]
      // and "text/plain" gives [file]. The Contains check keeps "file" exactly once and always
      // last.
      conttype.Add(contentType.StartsWith("image") ? "image" : contentType.StartsWith("audio") ? "audio" : contentType.StartsWith("video") ? "video" : "file");
      if (contentType.StartsWith("audio"))
        conttype.Add(contentType.StartsWith("audio/mpeg3") ? "audio-ptt" : contentType.StartsWith("audio/ogg") ? "audio-ptt" : "file");

      if (contentType.StartsWith("video"))
        conttype.Add(contentType.StartsWith("video/mp4") ? "video-ptv" : "file");

      if (!conttype.Contains("file")) conttype.Add("file");
      return conttype;
    }
  }
}

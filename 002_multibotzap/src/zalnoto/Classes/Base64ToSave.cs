/*
 * Stores media files as Base64 text in a Medias folder under the app data directory and later
 * reads or deletes them. MediaName builds each stored file name from the original name and an id,
 * so savepath, getpath and removepath must get the same name and id to reach the same file.
 * removepath deletes only while a saved flow message still refers to that file name as a media
 * item.
 */
using multibotzap.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using zalnoto.Constants;
using zalnoto.Model;

namespace zalnoto.Classes
{
  public static class Base64ToSave
  {
    public static string pathmedias = Path.Combine(ConstantsConfig.appData, "Medias");
    /// <summary>
    /// Swaps the extension for _{id}.txt, e.g. "photo.jpg" with id "7" gives "photo_7.txt", and
    /// "notes" with no extension gives "notes_7.txt".
    /// </summary>
    private static string MediaName(string name, string id)
    {
      var ext = Path.GetExtension(name);
      return ext.Length == 0 ? name + $"_{id}.txt" : name.Replace(ext, $"_{id}.txt");
    }
    public static async Task savepath(string id, string path, List<string> list, int indiceType)
    {
      Directory.CreateDirectory(pathmedias);

      var filename = MediaName(Path.GetFileName(path), id);
      var imagenome = Path.Combine(pathmedias, filename);
      // The whole file is read into memory before encoding, and WriteAllText replaces any earlier
      // copy with the same name.
      var base64 = Convert.ToBase64String(File.ReadAllBytes(path));
      Console.WriteLine(base64);
      File.WriteAllText(imagenome, base64);
    }
    public static async Task<string> getpath(string name, string id)
    {
      // Returns null when the folder or the file is missing; otherwise returns the Base64 text
      // after a one-second delay.
      if (Directory.Exists(pathmedias))
      {

        var path = Path.Combine(pathmedias, MediaName(name, id));
        Console.WriteLine("caminho:" + path);
        if (File.Exists(path))
        {
          string fileRead = File.ReadAllText(path);
          await Task.Delay(1000);
          return fileRead;
        }

      }
      return null;
    }
    public static void removepath(string filename, string id)
    {
      // Matches flow items named "Mediaitem" whose deserialized media arquivo equals filename,
      // across every saved message.
      if (ConstantsConfig.saveSettings.listaMessages.FindIndex(file =>
        file.FlowMessages.FindIndex(flowitem =>
        flowitem.Name.Equals("Mediaitem")
        && JsonConvert.DeserializeObject<ModelFlowItemsMedia>(flowitem.ValueObject).modelMidias.arquivo.Equals(filename))
       != -1) != -1)
      {

        var mediasFolder = Path.Combine(ConstantsConfig.appData, "Medias");
        if (Directory.Exists(mediasFolder))
        {

          var path = Path.Combine(mediasFolder, MediaName(filename, id));
          Console.WriteLine("caminho:" + path);
          if (File.Exists(path))
          {
            File.Delete(path);
            Console.WriteLine($"{filename} is deleted.");
          }

        }
      }

    }
  }
}

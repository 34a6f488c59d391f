/*
 * Tests ModelosEnvio, calling Carregar, Novo, Gravar and ApagarArquivos in the same order as the
 * window's save and delete handlers. The first test saves a template with two same-named photos
 * from different folders, deletes the originals, and checks that the template keeps its own copies
 * and that deleting it removes them. The second removes the shell's JSON file, saves a template
 * through the classic settings store, and checks that the first Carregar converts it and writes
 * that JSON file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using multibotzap.Model;
using MultiBotZap.WPF;
using Newtonsoft.Json;
using Xunit;
using zalnoto.Constants;
using zalnoto.Model;

namespace MultiBotZap.Tests
{
    /// <summary>
    /// The WPF shell's saved send templates (JanelaModelos), through ModelosEnvio, the one 001 job whose rules touch
    /// no WPF type; the window's handlers call it in the order used here.
    /// </summary>
    public class WpfLogicTests
    {
        [Fact]
        public void SavedTemplateKeepsItsOwnCopiesOfTheFilesAndDeletingItRemovesOnlyThose()
        {
            // A unique temporary folder, so runs never share files.
            string origem = Path.Combine(Path.GetTempPath(), "mbz-" + Guid.NewGuid().ToString("N"));
            // Both photos are named foto.jpg, so copying them into one place forces a rename.
            string fotoA = Path.Combine(origem, "a", "foto.jpg"), fotoB = Path.Combine(origem, "b", "foto.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(fotoA));
            Directory.CreateDirectory(Path.GetDirectoryName(fotoB));
            File.WriteAllText(fotoA, "A");
            File.WriteAllText(fotoB, "B");

            // Salvar_Click
            var modelos = ModelosEnvio.Carregar();
            // The name has spaces around it, and the template is later found as "Promo", so Novo
            // trims it.
            modelos.Add(ModelosEnvio.Novo(" Promo ", new[]
            {
                new ItemModelo { Tipo = "texto", Texto = "Olá [[Nome]]" },
                new ItemModelo { Tipo = "foto", Arquivo = fotoA, Legenda = "capa" },
                new ItemModelo { Tipo = "foto", Arquivo = fotoB },
            }));
            ModelosEnvio.Gravar(modelos);
            // Deleting the originals shows that the asserts below read the template's own copies.
            Directory.Delete(origem, true); // the user's own files go away; the template must not care

            // Single also fails if an earlier run left a "Promo" template behind.
            var salvo = Assert.Single(ModelosEnvio.Carregar(), m => m.Nome == "Promo");
            Assert.Equal("Olá [[Nome]]", salvo.Itens[0].Texto);
            Assert.Equal("capa", salvo.Itens[1].Legenda);
            Assert.Equal("A", File.ReadAllText(salvo.Itens[1].Arquivo));
            // The second foto.jpg is stored as "foto (2).jpg", and its content "B" shows it is the
            // right file.
            Assert.Equal("foto (2).jpg", Path.GetFileName(salvo.Itens[2].Arquivo));
            Assert.Equal("B", File.ReadAllText(salvo.Itens[2].Arquivo));

            // Excluir_Click
            modelos = ModelosEnvio.Carregar();
            // The delete handler's order: take the template out of the list, remove its files,
            // then write the list.
            var este = modelos.First(m => m.Nome == "Promo");
            modelos.Remove(este);
            ModelosEnvio.ApagarArquivos(este);
            ModelosEnvio.Gravar(modelos);
            // After ApagarArquivos the folder that held the copies no longer exists.
            Assert.False(Directory.Exists(Path.GetDirectoryName(salvo.Itens[1].Arquivo)));
            Assert.DoesNotContain(ModelosEnvio.Carregar(), m => m.Nome == "Promo");
        }

        [Fact]
        public void FirstLoadTakesTheTemplatesTheClassicScreenSaved()
        {
            // With this file gone, Carregar takes its first-load path.
            File.Delete(Path.Combine(ConstantsConfig.documents, "modelos-envio.json")); // nothing saved by the shell yet
            string foto = Path.Combine(ConstantsConfig.documents, "oferta.png");
            Directory.CreateDirectory(ConstantsConfig.documents);
            File.WriteAllText(foto, "png");
            var classico = new ModelTemplates
            {
                Id = "Oferta",
                flowTemplates = new List<ModelFlowMessages>
                {
                    new ModelFlowMessages { Name = "Messageitem", ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsMessage { Resposta = " Olá! " }) },
                    new ModelFlowMessages { Name = "Mediaitem", ValueObject = JsonConvert.SerializeObject(new ModelFlowItemsMedia { modelMidias = new ModelMidias { pathextracted = foto + ".sumiu", arquivo = foto } }) },
                }
            };
            var guardados = ConstantsConfig.saveSettingsTemplates;
            // listTemplates can be null before the screen has set it, so it is created before Add.
            guardados.listTemplates ??= new List<ModelTemplates>(); // as TPControlFrame starts it
            guardados.listTemplates.Add(classico);
            guardados.Save();
            try
            {
                var m = Assert.Single(ModelosEnvio.Carregar(), x => x.Nome == "Oferta");
                // Messageitem becomes a "texto" item and Mediaitem a "foto" item, in their
                // original order.
                Assert.Equal(new[] { "texto", "foto" }, m.Itens.Select(i => i.Tipo));
                // The spaces around " Olá! " are trimmed.
                Assert.Equal("Olá!", m.Itens[0].Texto);
                Assert.Equal(foto, m.Itens[1].Arquivo);
                // The first load wrote the shell's own JSON file, so later loads read that file
                // instead.
                Assert.True(File.Exists(Path.Combine(ConstantsConfig.documents, "modelos-envio.json")));
            }
            finally
            {
                // Runs even when an assert fails, so the classic template does not leak into other
                // tests.
                guardados.listTemplates.Remove(classico);
                guardados.Save();
            }
        }
    }
}

using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace multibotzap.UtilsBot
{
    /// <summary>
    /// Preenche as variáveis do passo WebHook com a resposta JSON: as chaves de VariablesList são nomes de
    /// propriedades da resposta, usadas nas mensagens como [[chave]].
    /// </summary>
    public class JsonVariableReplacer
    {
        /// <summary>
        /// Como o passo WebHook lê as chaves: numa lista, o objeto de posição index entre os que têm todas as
        /// chaves das variáveis; num objeto, ele mesmo se as tiver. null quando não há.
        /// </summary>
        public object FindSimilarObjectInList(JToken json, Dictionary<string, string> variables, int index)
        {
            var chaves = variables?.Keys.ToList() ?? new List<string>();
            var parecidos = (json is JArray lista ? lista.ToArray() : new[] { json })
                .OfType<JObject>()
                .Where(o => chaves.All(k => o.Property(k) != null))
                .ToList();
            if (!(json is JArray)) return parecidos.FirstOrDefault();
            return index >= 0 && index < parecidos.Count ? parecidos[index] : null;
        }

        /// <summary>
        /// Troca [[propriedade]] pelo valor dela no objeto (texto sem aspas; objetos e listas como JSON).
        /// </summary>
        public string ReplaceVariables(string message, object similarObject)
        {
            foreach (var propriedade in ((JObject)similarObject).Properties())
            {
                var valor = propriedade.Value.Type == JTokenType.Object || propriedade.Value.Type == JTokenType.Array
                    ? propriedade.Value.ToString(Newtonsoft.Json.Formatting.None)
                    : propriedade.Value.ToString();
                message = message.Replace("[[" + propriedade.Name + "]]", valor);
            }
            return message;
        }
    }
}

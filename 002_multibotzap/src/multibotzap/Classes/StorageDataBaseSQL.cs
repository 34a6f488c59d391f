using Microsoft.Data.Sqlite;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using zalnoto.Constants;

namespace multibotzap.Classes
{
    /// <summary>
    /// Variáveis guardadas por telefone (passos "Armazenamento" do robô), lidas como [[chave]] nas mensagens.
    /// Arquivo SQLite storage.db em ConstantsConfig.documents, tabela variaveis (telefone, chave, valor).
    /// </summary>
    public class StorageDataBaseSQL
    {
        private readonly string conexao;

        public StorageDataBaseSQL()
        {
            // SQLite creates the file but not its folder.
            Directory.CreateDirectory(ConstantsConfig.documents);
            conexao = new SqliteConnectionStringBuilder { DataSource = Path.Combine(ConstantsConfig.documents, "storage.db") }.ToString();
            // The primary key gives one value per phone and key; the INSERT OR REPLACE in
            // SetValues and the rename depend on it.
            Executar("CREATE TABLE IF NOT EXISTS variaveis (telefone TEXT NOT NULL, chave TEXT NOT NULL, valor TEXT, PRIMARY KEY (telefone, chave))");
        }

        public Dictionary<string, string> GetValues(string number)
        {
            var valores = new Dictionary<string, string>();
            using (var con = new SqliteConnection(conexao))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT chave, valor FROM variaveis WHERE telefone = $telefone";
                // A null number is stored as "", so null and "" read and write the same rows.
                cmd.Parameters.AddWithValue("$telefone", number ?? "");
                using (var leitor = cmd.ExecuteReader())
                    while (leitor.Read())
                        valores[leitor.GetString(0)] = leitor.IsDBNull(1) ? null : leitor.GetString(1);
            }
            return valores;
        }

        public Dictionary<string, string> GetValuesPorTelefone(string telefone)
        {
            return GetValues(telefone);
        }

        /// <summary>
        /// Grava (ou substitui) cada chave do número; as outras chaves já guardadas ficam.
        /// </summary>
        public void SetValues(string number, Dictionary<string, string> values)
        {
            using (var con = new SqliteConnection(conexao))
            {
                con.Open();
                // All keys are written or none; an empty dictionary commits nothing.
                using (var transacao = con.BeginTransaction())
                {
                    foreach (var kv in values)
                    {
                        var cmd = con.CreateCommand();
                        cmd.Transaction = transacao;
                        cmd.CommandText = "INSERT OR REPLACE INTO variaveis (telefone, chave, valor) VALUES ($telefone, $chave, $valor)";
                        cmd.Parameters.AddWithValue("$telefone", number ?? "");
                        cmd.Parameters.AddWithValue("$chave", Chave(kv.Key));
                        cmd.Parameters.AddWithValue("$valor", (object)kv.Value ?? System.DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                    transacao.Commit();
                }
            }
        }

        public void RemoveKeyFromAllRecords(string key)
        {
            Executar("DELETE FROM variaveis WHERE chave = $chave", ("$chave", Chave(key)));
        }

        public void UpdateKeyInAllRecords(string oldKey, string newKey)
        {
            // If a phone already has the new key, UPDATE OR REPLACE drops that row, so the value
            // under the old key wins.
            Executar("UPDATE OR REPLACE variaveis SET chave = $nova WHERE chave = $antiga", ("$nova", Chave(newKey)), ("$antiga", Chave(oldKey)));
        }

        /// <summary>
        /// Tira do texto digitado o nome da pessoa: "meu nome é joão silva!" dá "João Silva".
        /// </summary>
        public static string LimparNome(string name)
        {
            var t = Regex.Replace(name ?? "", @"^\W*((oi|ol[áa])\W+)?(meu nome (é|e)|me chamo|eu sou|sou|aqui (é|e))\s+((o|a)\s+)?", "", RegexOptions.IgnoreCase);
            // Keeps only letters, spaces, apostrophes and hyphens; digits and punctuation become
            // spaces, which the next step collapses.
            t = Regex.Replace(t, @"[^\p{L}\s'-]", " ");
            t = Regex.Replace(t, @"\s+", " ").Trim();
            // Lowercased first because ToTitleCase leaves all-capital words as they are.
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(t.ToLowerInvariant());
        }

        // As chaves ficam sem os colchetes com que as mensagens as escrevem: "[[cidade]]" e "cidade" são a mesma.
        private static string Chave(string key)
        {
            var k = (key ?? "").Trim();
            // Both brackets are needed; a string that has both is at least 4 long, so "[[]]" gives
            // "".
            return k.StartsWith("[[") && k.EndsWith("]]") ? k.Substring(2, k.Length - 4).Trim() : k;
        }

        private void Executar(string sql, params (string nome, string valor)[] parametros)
        {
            using (var con = new SqliteConnection(conexao))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                foreach (var p in parametros)
                    cmd.Parameters.AddWithValue(p.nome, p.valor);
                cmd.ExecuteNonQuery();
            }
        }
    }
}

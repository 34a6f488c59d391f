using Microsoft.Web.WebView2.WinForms;
using multibotzap.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using zalnoto.BrowsersConfigs;

namespace zalnoto.WhatsApp
{
    public static class Filter
    {
        /// <summary>
        /// Parte do usuário de um número ou id, só com dígitos ("+55 (11) 99999-0000" e "5511999990000@c.us" dão
        /// "5511999990000"). Id antigo de grupo (criador-timestamp) fica como está.
        /// </summary>
        public static string ValidateNumber(bool numberid, string number)
        {
            var usuario = (number ?? "").Split('@')[0].Trim();
            return Regex.IsMatch(usuario, @"^\d+-\d{10}$") ? usuario : Regex.Replace(usuario, @"\D", "");
        }

        /// <summary>
        /// Consulta o número na página: list[0].lid vazio quer dizer número inválido; error.contact.errorCode 405
        /// quer dizer que o número é um id (@lid). Sem resposta da página, um item sem lid (inválido).
        /// </summary>
        public static async Task<ModelCheckNumberList> CheckNumber(bool numberid, string number, WebView2 browser)
        {
            string id = ValidateNumber(numberid, number) + (numberid ? "@lid" : "@c.us");
            var resposta = await InjectJavaScript.injectScript("await window.MBZ.verificarNumero(" + JsonConvert.SerializeObject(id) + ")", browser);
            return resposta == null
                ? new ModelCheckNumberList { list = new List<CheckResult> { new CheckResult() } }
                : JsonConvert.DeserializeObject<ModelCheckNumberList>((string)resposta);
        }

        public static async Task<bool> VerifyIsBot(string number, WebView2 browser)
        {
            return Convert.ToBoolean(await InjectJavaScript.injectScript("await window.MBZ.ehBot(" + JsonConvert.SerializeObject(ValidateNumber(false, number)) + ")", browser));
        }

        /// <summary>
        /// True quando ainda não há conversa com o número. Sem resposta da página, conta como nova.
        /// </summary>
        public static async Task<bool> VerifyNewChat(string number, WebView2 browser)
        {
            var resposta = await InjectJavaScript.injectScript("await window.MBZ.conversaNova(" + JsonConvert.SerializeObject(ValidateNumber(false, number)) + ")", browser);
            return resposta == null || Convert.ToBoolean(resposta);
        }
    }
}

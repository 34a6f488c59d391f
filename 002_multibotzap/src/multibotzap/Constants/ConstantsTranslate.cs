/*
 * Supplies user-interface strings in English, Portuguese and Spanish. GetCountry builds a table
 * from two-letter language code to a key-to-text dictionary. Translate builds that table once,
 * keeps it in _cachedTranslations, and looks up the requested key under the current value of
 * language. The language field is filled during type initialization from the operating system's
 * installed UI culture and can be reassigned at any time, because Translate reads it on each call.
 * When either the language or the key has no entry, the key itself is returned, so untranslated
 * text shows its identifier instead of failing.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using multibotzap.Configs;
using zalnoto.Constants;
using System.Globalization;

namespace multibotzap.Constants
{
    /// <summary>
    /// Has no instance state. The cache and the public language field are static and shared by all
    /// callers in the process, so changing language affects every later Translate call from
    /// anywhere in the program.
    /// </summary>
    public static class ConstantsTranslate
    {
        /// <summary>
        /// Null until the first Translate call, then the single table built by that call to
        /// GetCountry. Nothing in this class clears or rebuilds it, so edits to the dictionaries in
        /// GetCountry take effect only in a new process. Dictionaries returned by later direct
        /// GetCountry calls are separate instances that Translate never sees.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> _cachedTranslations;

        /// <summary>
        /// Builds and returns a new table on every call: an outer dictionary with the three entries
        /// "en", "pt" and "es", each mapping a UI key to display text. All of these dictionaries
        /// use the default string comparer, so matching is ordinal and case-sensitive: "botbtnmenu"
        /// matches, but "BotBtnMenu" or "botBtnMenu" does not. Each call allocates all three inner
        /// tables again, which is why Translate calls this once and keeps the result instead of
        /// calling it per lookup.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetCountry()
        {
            // Outer map keyed by language code. Dictionary.Add throws ArgumentException on a
            // repeated key, so each code can be registered only once. Adding a fourth language
            // takes a new inner dictionary plus one more Add before the return.
            var translations = new Dictionary<string, Dictionary<string, string>>();

            // English texts, grouped by screen. The collection initializer calls Add for each
            // pair, so a key written twice in this block throws ArgumentException when GetCountry
            // runs. That happens inside the first Translate call. The three key sets differ: this
            // table has "groupMediaDelay", which the Portuguese and Spanish tables lack, and lacks
            // "statusTextContacts", which both of them have. A key absent from the active table
            // comes back as-is, so with language "en", Translate("statusTextContacts") returns
            // "statusTextContacts".
            var enTranslations = new Dictionary<string, string>
        {
                // botMenu
                { "botbtnmenu", "Robots" },
                { "browserbtnmenu", "Browser" },
                { "logbtnmenu", "Logs" },
                { "senderbtnmenu", "Sendings" },
                { "settingsbtnmenu", "Settings" },

                // botvisualization
                { "addRobotsLbl", "Add new robot" },
                { "btnClearLogs", "Clear Logs" },
                { "quantActionsLbl", "Number of actions:" },

                // botconfigs
                { "lblConfigMessages", "Message Settings" },
                { "lblSuport", "Help and Support" },
                { "groupMediaDelayDefault", "Response delay in (seconds)" },
                { "groupMediaDelayWelcome", "Response delay in (seconds)" },
                { "groupMediaDelayComum", "Response delay in (seconds)" },
                { "groupMediaDelay", "Response delay in (seconds)" },
                { "groupTitleSuport", "Support" },
                { "lblValueTutorial", "Unavailable at the moment" },
                { "lblNotify", "Notifications" },
                { "checkNewUpdate", "Notify about new update" },
                { "btnVerifyVersion", "Check for updates" },
                { "lblVersionTitleSettings", "Current software version" },
                { "lblUpdateTitle", "Software Update" },
                { "nameProduct", "Name" },
                { "nameVersionUpdate", "Update Version" },
                { "nameVersionRecente", "Current Version" },
                { "updateAction", "Update" },

                // bottasks
                { "lblNewTask", "Add New Task" },
                { "saveTask", "SAVE" },

                // botResponse
                { "nameTitleBot", "Bot" },
                { "botView_Number", "Number:" },
                { "botView_Name", "Name:" },
                { "statusTextbot", "Disconnected" },
                { "statusTextbotConnect", "Connected" },
                { "botName", "Bot" },
                { "numberInfo", "Number" },
                { "nameInfo", "Name" },
                { "groupStatus", "Status" },
                { "groupOptionContacts", "Contact Options" },
                { "all_options", "All" },
                { "selected_options", "Selected" },
                { "groupSearch", "Search" },
                { "groupConfigChatGpt", "GPT Chat Settings" },
                { "saveKeyGpt", "SAVE" },
                { "checkNotifyNewUser", "Notify about new user" },

                // configMessages
                { "lblMediaTitle", "Media" },
                { "lblMessageTitle", "Message" },
                { "lblMessageTitleWelcome", "Message" },
                { "lblMessageTitleDefault", "Message" },
                { "lblMediaTitleWelcome", "Media" },
                { "lblMediaTitleDefault", "Media" },
                { "lblQuant", "Quantity" },
                { "lblTime", "Time" },
                { "checkHashtag", "Hashtag" },
                { "checkFollow", "Followers" },
                { "checkLocale", "Location" },
                { "addNewMessageBrowser", "Add New Instagram" },
                { "lblNewTaskInsta", "Add New Instagram" },
                { "lblCapture", "Captures:" },
                { "mediaInfo", "Businesses:" },
                { "contactsInfo", "Numbers:" },
                { "lblTimeSeconds", "DELAY (SEC.)" },
                { "checkImportContacts", "Contacts" },
                { "inputUsername", "Enter the location" },
                { "lblAutoImport", "Auto import:" },

                // configSender
                { "checkImportSender", "Send" },
                { "btnRemoveAll", "Remove All" },
                { "btnPauseMessage", "PAUSE" },
                { "groupFilterNotSend", "Instructions for Sending" },
                { "checkNewUser", "Do not send to contacts I've interacted with" },
                { "checkSendRepiter", "Do not send to duplicated leads" },
                { "checkSendInteraction", "Always continue from where I left off" },

                // configSenderTabBot
                { "groupTypesSends", "Types of sending" },
                { "tabNormalSender", "Normal" },
                { "lblNormalSendType", "Clicking the 'Send' button will immediately send the number." },
                { "tabAutoSender", "Automatic" },
                { "lblAutoSendType", "Checks for new added numbers and sends automatically" },
                { "tabProgramSender", "Scheduled" },
                { "lblDelaySecondsSend", "Send delay in (seconds)" },

                // configSenderTabBot02
                { "btnExportarContacts", "CSV" },
                { "btnImportContacts", "MANUAL" },
                { "btnImportContactsCsv", "CSV" },
                { "btnRmAllContacts", "All" },
                { "btnRmSelectedContacts", "Selected" },
                { "checkRemoveRepeteLeads", "Always remove duplicate leads" },
                { "groupOptionsExport", "EXPORT OPTIONS" },
                { "groupOptionsImport", "IMPORT OPTIONS" },
                { "btnSendMessage", "SEND" },
                { "groupRemoves", "REMOVE" },

                // configSenderTabBot03
                { "groupsInfo", "Groups:" },
                { "statusTextGroups", "Nothing loaded" },
                { "btnImportGroups", "Import WhatsApp groups" },
                { "btnImportContactsWhats", "Import WhatsApp contacts" },
                { "btnImportContactsGroups", "Import Group contacts" },
                { "groupBusiness", "Business" },
                { "groupCustom", "Custom" },

                // configSenderTabBot04
                { "statusTextContactsSender", "Nothing loaded" },
                { "contactsInfoSender", "Contacts:" },
                { "variable_stop", "STOP" },
                { "variable_send", "SEND" },
                { "variable_next", "CONTINUE" },
                { "tabPageComum", "Common" },
                { "tabPageDefault", "Default" },
                { "tabPageWelcome", "Welcome" },
                { "photoName" , "Photo" },
                { "nameName" , "Name" },
                { "numberName" , "Number" },
                { "participantName" , "Participants" },
                { "nameAdmins" , "Admins" },
                { "customName" , "Custom" },
                { "businessName" , "Business" },
                { "numberCheckExport", "Number" },
                { "nameCheckExport", "Name" },
                { "businessCheckExport", "Business" },
                { "customCheckExport", "Custom" },
                { "exportbtn", "Export" },
                { "participantsCheckExport", "Participants" },
                { "adminsCheckExport", "Administrators" },
                { "numberInfoBot", "Number" },
                { "nameInfoBot", "Name" },
                { "rbResponseOff", "OFF" },
                { "rbResponseOn", "ON" },
                { "btnResponseAll", "ALL" },
                { "btnResponseSelected", "SELECTED" },
                { "rbImportCsvFile", "CSV" },
                { "rbImportBotGroups", "GROUPS" },
                { "rbImportBotContacts", "CONTACTS" },
                { "lblOptionsResponseTitle", "Response Options" },
                { "lblOptionsImportTitle", "Import Options" },
                { "lblOptionsExportTitle", "Export Options" },
                { "btnRmSelected", "SELECTED" },
                { "btnRmAll", "ALL" },
                { "lblRemoveTitle", "Remove Options" },

                // configSenderTabBot01
                { "statusTextBotContacts", "Nothing loaded" },
                { "groupBotStatus", "Status" },
                { "btnExportSelection", "EXPORT" },
                { "btnImportSelection", "IMPORT" },
                { "saveBotContacts", "SAVE" },
                { "contactsInfoBotTitle", "Contacts :" },
                { "activeInfoBotTitle", "Activated :" },
                { "deactiveInfoBotTitle", "Deactivated :" },
                { "groupsInfoBotTitle", "Groups :" },
                { "groupBotSearch", "Search" },
                { "dataGridBotContactsPhoto", "Photo" },
                { "dataGridBotContactsName", "Name" },
                { "dataGridBotContactsNumber", "Number" },
                { "dataGridBotContactsType", "Type" },
                { "dataGridBotContactsResponse", "Response" },
                // v3.1.0
                { "txtSearchBotContacts", "Search contacts" },
                { "lblTitleTemplates", "Templates :" },

                // configSenderTabBot05
                { "senderName", "Name" },
                { "senderNumber", "Number" },
                { "senderProgress", "Progress" }
        };

            // Codes are stored in lowercase because they are compared with
            // CultureInfo.TwoLetterISOLanguageName, which returns lowercase values. An English
            // system of any region, such as en-US or en-GB, resolves to this table.
            translations.Add("en", enTranslations);

            // Portuguese texts, keyed like the English table. Keys that differ only by suffix,
            // such as lblMessageTitle, lblMessageTitleWelcome and lblMessageTitleDefault, hold the
            // same text here but stay separate entries, because lookup is by exact key. A new key
            // must be added to all three tables to appear translated in every language; otherwise
            // that language shows the raw key.
            var ptTranslations = new Dictionary<string, string>
         {
                // botMenu
                { "botbtnmenu", "Robôs" },
                { "browserbtnmenu", "Navegador" },
                { "logbtnmenu", "Logs" },
                { "senderbtnmenu", "Envios" },
                { "settingsbtnmenu", "Config" },

                // botvisualization
                { "addRobotsLbl", "Adicionar novo robô" },
                { "btnClearLogs", "Limpar Logs" },
                { "quantActionsLbl", "Quantidade de ações:" },

                // botconfigs
                { "lblConfigMessages", "Configurações de mensagens" },
                { "lblSuport", "Ajuda e suporte" },
                { "groupMediaDelayDefault", "Delay de resposta em ( segundos )" },
                { "groupMediaDelayWelcome", "Delay de resposta em ( segundos )" },
                { "groupMediaDelayComum", "Delay de resposta em ( segundos )" },
                { "groupTitleSuport", "Suporte" },
                { "lblValueTutorial", "Indisponivel no momento" },
                { "lblNotify", "Notificações" },
                { "checkNewUpdate", "Notificar sobre nova atualização" },
                { "btnVerifyVersion", "Verificar atualizações" },
                { "lblVersionTitleSettings", "Versão atual do software" },
                { "lblUpdateTitle", "Atualização de software" },
                { "nameProduct", "Nome" },
                { "nameVersionUpdate", "Versão de atualização" },
                { "nameVersionRecente", "Versão atual" },
                { "updateAction", "Atualizar" },

                // bottasks
                { "lblNewTask", "Adicionar nova tarefa" },
                { "saveTask", "SALVAR" },

                // botResponse
                { "nameTitleBot", "Robô" },
                { "botView_Number", "Número:" },
                { "botView_Name", "Nome:" },
                { "statusTextContacts", "Status" },
                { "statusTextbot", "Desconectado" },
                { "statusTextbotConnect", "Conectado" },
                { "botName", "Robô" },
                { "numberInfo", "Número" },
                { "nameInfo", "Nome" },
                { "groupStatus", "Status" },
                { "groupOptionContacts", "Opções de contatos" },
                { "all_options", "Todos" },
                { "selected_options", "Selecionados" },
                { "groupSearch", "Pesquisar" },
                { "groupConfigChatGpt", "Configurações do chat GPT" },
                { "saveKeyGpt", "SALVAR" },
                { "checkNotifyNewUser", "Notificar sobre novo usuário" },

                // configMessages
                { "lblMediaTitle", "Mídia" },
                { "lblMessageTitle", "Mensagem" },
                { "lblMessageTitleWelcome", "Mensagem" },
                { "lblMessageTitleDefault", "Mensagem" },
                { "lblMediaTitleWelcome", "Mídia" },
                { "lblMediaTitleDefault", "Mídia" },
                { "lblQuant", "Quantidade" },
                { "lblTime", "Tempo" },
                { "checkHashtag", "Hashtag" },
                { "checkFollow", "Seguidores" },
                { "checkLocale", "Localização" },
                { "addNewMessageBrowser", "Adicionar novo instagram" },
                { "lblNewTaskInsta", "Adicionar novo instagram" },
                { "lblCapture", "Capturas:" },
                { "mediaInfo", "Empresas:" },
                { "contactsInfo", "Numeros:" },
                { "lblTimeSeconds", "DELAY (SEG.)" },
                { "checkImportContacts", "Contatos" },
                { "inputUsername", "Digite a localização" },
                { "lblAutoImport", "Auto importar:" },

                // configSender
                { "checkImportSender", "Envio" },
                { "btnRemoveAll", "Apagar todos" },
                { "btnPauseMessage", "PAUSAR" },
                { "groupFilterNotSend", "Instruções para envio" },
                { "checkNewUser", "Não envie para quem eu já interagi" },
                { "checkSendRepiter", "Não envie para leads duplicados" },
                { "checkSendInteraction", "Sempre continue de onde parou" },

                // configSenderTabBot
                { "groupTypesSends", "Tipos de envio" },
                { "tabNormalSender", "Normal" },
                { "lblNormalSendType", "Ao clicar no botão 'Enviar', o número é enviado imediatamente." },
                { "tabAutoSender", "Automático" },
                { "lblAutoSendType", "Verifica se existe um novo número adicionado e efetua o envio" },
                { "tabProgramSender", "Programado" },
                { "lblDelaySecondsSend", "Delay de envio em (segundos)" },

                // configSenderTabBot02
                { "btnExportarContacts", "CSV" },
                { "btnImportContacts", "MANUAL" },
                { "btnImportContactsCsv", "CSV" },
                { "btnRmAllContacts", "Todos" },
                { "btnRmSelectedContacts", "Selecionados" },
                { "checkRemoveRepeteLeads", "Sempre remover repetições de leads" },
                { "groupOptionsExport", "OPÇÕES DE EXPORTAÇÃO" },
                { "groupOptionsImport", "OPÇÕES DE IMPORTAÇÃO" },
                { "btnSendMessage", "ENVIAR" },
                { "groupRemoves", "REMOVER" },

                // configSenderTabBot03
                { "groupsInfo", "Grupos :" },
                { "statusTextGroups", "Nada carregado" },
                { "btnImportGroups", "Importar grupos do WhatsApp" },
                { "btnImportContactsWhats", "Importar contatos do WhatsApp" },
                { "btnImportContactsGroups", "Importar contatos de Grupos" },
                { "groupBusiness", "Empresa" },
                { "groupCustom", "Custom" },

                // configSenderTabBot04
                { "statusTextContactsSender", "Nada carregado" },
                { "contactsInfoSender", "Contatos :" },
                { "variable_stop", "PARAR" },
                { "variable_send", "ENVIAR" },
                { "variable_next", "CONTINUAR" },
                { "tabPageComum", "Comum" },
                { "tabPageDefault", "Padrão" },
                { "tabPageWelcome", "Boas Vindas" },
                { "photoName" , "Foto" },
                { "nameName" , "Nome" },
                { "numberName" , "Número" },
                { "participantName" , "Participantes" },
                { "nameAdmins" , "Admins" },
                { "customName" , "Custom" },
                { "businessName" , "Empresa" },
                { "numberCheckExport", "Número" },
                { "nameCheckExport", "Nome" },
                { "businessCheckExport", "Empresa" },
                { "customCheckExport", "Custom" },
                { "exportbtn", "Exportar" },
                { "participantsCheckExport", "Participantes" },
                { "adminsCheckExport", "Administradores" },
                { "numberInfoBot", "Número" },
                { "nameInfoBot", "Nome" },
                { "rbResponseOff", "DESATIVADO" },
                { "rbResponseOn", "ATIVADO" },
                { "btnResponseAll", "TODOS" },
                { "btnResponseSelected", "SELECIONADOS" },
                { "rbImportCsvFile", "CSV" },
                { "rbImportBotGroups", "GRUPOS" },
                { "rbImportBotContacts", "CONTATOS" },
                { "lblOptionsResponseTitle", "Opções de Resposta" },
                { "lblOptionsImportTitle", "Opções de Importação" },
                { "lblOptionsExportTitle", "Opções de Exportação" },
                { "btnRmSelected", "SELECIONADOS" },
                { "btnRmAll", "TODOS" },
                { "lblRemoveTitle", "Opções para Remover" },

                // configSenderTabBot01
                { "statusTextBotContacts", "Nada carregado" },
                { "groupBotStatus", "Status" },
                { "btnExportSelection", "EXPORTAR" },
                { "btnImportSelection", "IMPORTAR" },
                { "saveBotContacts", "SALVAR" },
                { "contactsInfoBotTitle", "Contatos :" },
                { "activeInfoBotTitle", "Ativado :" },
                { "deactiveInfoBotTitle", "Desativado :" },
                { "groupsInfoBotTitle", "Grupos :" },
                { "groupBotSearch", "Pesquisar" },
                { "dataGridBotContactsPhoto", "Foto" },
                { "dataGridBotContactsName", "Nome" },
                { "dataGridBotContactsNumber", "Número" },
                { "dataGridBotContactsType", "Tipo" },
                { "dataGridBotContactsResponse", "Resposta" },
                // v3.1.0
                { "txtSearchBotContacts", "Pesquisar contatos" },
                { "lblTitleTemplates", "Templates :" },

                // configSenderTabBot05
                { "senderName", "Nome" },
                { "senderNumber", "Número" },
                { "senderProgress", "Progresso" }
         };

            // Covers every Portuguese culture at once, because only the neutral two-letter code is
            // compared. pt-BR and pt-PT both yield "pt", so Translate("botbtnmenu") returns
            // "Robôs" on either system.
            translations.Add("pt", ptTranslations);

            // Spanish texts. Translate returns values exactly as stored, including length, spacing
            // and punctuation such as the space before some colons, so an edit here changes what
            // the control displays with no further processing.
            var esTranslations = new Dictionary<string, string>
        {
                // botMenu
                { "botbtnmenu", "Robots" },
                { "browserbtnmenu", "Navegador" },
                { "logbtnmenu", "Registros" },
                { "senderbtnmenu", "Envíos" },
                { "settingsbtnmenu", "Config" },

                // botvisualization
                { "addRobotsLbl", "Agregar nuevo robot" },
                { "btnClearLogs", "Limpiar registros" },
                { "quantActionsLbl", "Cantidad de acciones:" },

                // botconfigs
                { "lblConfigMessages", "Configuración de mensajes" },
                { "lblSuport", "Ayuda y soporte" },
                { "groupMediaDelayDefault", "Retraso de respuesta en (segundos)" },
                { "groupMediaDelayWelcome", "Retraso de respuesta en (segundos)" },
                { "groupMediaDelayComum", "Retraso de respuesta en (segundos)" },
                { "groupTitleSuport", "Soporte" },
                { "lblValueTutorial", "No disponible en este momento" },
                { "lblNotify", "Notificaciones" },
                { "checkNewUpdate", "Notificar sobre nuevas actualizaciones" },
                { "btnVerifyVersion", "Verificar actualizaciones" },
                { "lblVersionTitleSettings", "Versión actual del software" },
                { "lblUpdateTitle", "Actualización de software" },
                { "nameProduct", "Nombre" },
                { "nameVersionUpdate", "Versión de actualización" },
                { "nameVersionRecente", "Versión actual" },
                { "updateAction", "Actualizar" },

                // bottasks
                { "lblNewTask", "Agregar nueva tarea" },
                { "saveTask", "GUARDAR" },

                // botResponse
                { "nameTitleBot", "Robot" },
                { "botView_Number", "Número:" },
                { "botView_Name", "Nombre:" },
                { "statusTextContacts", "Estado" },
                { "statusTextbot", "Desconectado" },
                { "statusTextbotConnect", "Conectado" },
                { "botName", "Robot" },
                { "numberInfo", "Número" },
                { "nameInfo", "Nombre" },
                { "groupStatus", "Estado" },
                { "groupOptionContacts", "Opciones de contactos" },
                { "all_options", "Todos" },
                { "selected_options", "Seleccionados" },
                { "groupSearch", "Buscar" },
                { "groupConfigChatGpt", "Configuración del chat GPT" },
                { "saveKeyGpt", "GUARDAR" },
                { "checkNotifyNewUser", "Notificar sobre nuevos usuarios" },

                // configMessages
                { "lblMediaTitle", "Medios" },
                { "lblMessageTitle", "Mensaje" },
                { "lblMessageTitleWelcome", "Mensaje" },
                { "lblMessageTitleDefault", "Mensaje" },
                { "lblMediaTitleWelcome", "Medios" },
                { "lblMediaTitleDefault", "Medios" },
                { "lblQuant", "Cantidad" },
                { "lblTime", "Tiempo" },
                { "checkHashtag", "Hashtag" },
                { "checkFollow", "Seguidores" },
                { "checkLocale", "Ubicación" },
                { "addNewMessageBrowser", "Agregar nuevo Instagram" },
                { "lblNewTaskInsta", "Agregar nuevo Instagram" },
                { "lblCapture", "Capturas:" },
                { "mediaInfo", "Empresas:" },
                { "contactsInfo", "Números:" },
                { "lblTimeSeconds", "DELAY (SEG.)" },
                { "checkImportContacts", "Contactos" },
                { "inputUsername", "Ingrese la ubicación" },
                { "lblAutoImport", "Importación automática:" },

                // configSender
                { "checkImportSender", "Envío" },
                { "btnRemoveAll", "Borrar todos" },
                { "btnPauseMessage", "PAUSAR" },
                { "groupFilterNotSend", "Instrucciones para envío" },
                { "checkNewUser", "No enviar a quienes ya interactué" },
                { "checkSendRepiter", "No enviar a leads duplicados" },
                { "checkSendInteraction", "Siempre continuar desde donde quedé" },

                // configSenderTabBot
                { "groupTypesSends", "Tipos de envío" },
                { "tabNormalSender", "Normal" },
                { "lblNormalSendType", "Al hacer clic en el botón 'Enviar', el número se envía inmediatamente." },
                { "tabAutoSender", "Automático" },
                { "lblAutoSendType", "Verifica si hay un nuevo número agregado y realiza el envío" },
                { "tabProgramSender", "Programado" },
                { "lblDelaySecondsSend", "Retraso de envío en (segundos)" },

                // configSenderTabBot02
                { "btnExportarContacts", "CSV" },
                { "btnImportContacts", "MANUAL" },
                { "btnImportContactsCsv", "CSV" },
                { "btnRmAllContacts", "Todos" },
                { "btnRmSelectedContacts", "Seleccionados" },
                { "checkRemoveRepeteLeads", "Siempre eliminar repeticiones de leads" },
                { "groupOptionsExport", "OPCIONES DE EXPORTACI.." },
                { "groupOptionsImport", "OPCIONES DE IMPORTACI.." },
                { "btnSendMessage", "ENVIAR" },
                { "groupRemoves", "ELIMINAR" },

                // configSenderTabBot03
                { "groupsInfo", "Grupos:" },
                { "statusTextGroups", "Nada cargado" },
                { "btnImportGroups", "Importar grupos de WhatsApp" },
                { "btnImportContactsWhats", "Importar contactos de WhatsApp" },
                { "btnImportContactsGroups", "Importar contactos de Grupos" },
                { "groupBusiness", "Empresa" },
                { "groupCustom", "Personalizado" },

                // configSenderTabBot04
                { "statusTextContactsSender", "Nada cargado" },
                { "contactsInfoSender", "Contactos:" },
                { "variable_stop", "DETENER" },
                { "variable_send", "ENVIAR" },
                { "variable_next", "CONTINUAR" },
                { "tabPageComum", "Común" },
                { "tabPageDefault", "Predeterminado" },
                { "tabPageWelcome", "Bienvenida" },
                { "photoName" , "Foto" },
                { "nameName" , "Nombre" },
                { "numberName" , "Número" },
                { "participantName" , "Participantes" },
                { "nameAdmins" , "Administradores" },
                { "customName" , "Personalizado" },
                { "businessName" , "Empresa" },
                { "numberCheckExport", "Número" },
                { "nameCheckExport", "Nombre" },
                { "businessCheckExport", "Empresa" },
                { "customCheckExport", "Personalizado" },
                { "exportbtn", "Exportar" },
                { "participantsCheckExport", "Participantes" },
                { "adminsCheckExport", "Administradores" },
                { "numberInfoBot", "Número" },
                { "nameInfoBot", "Nombre" },
                { "rbResponseOff", "DESACTIVADO" },
                { "rbResponseOn", "ACTIVADO" },
                { "btnResponseAll", "TODOS" },
                { "btnResponseSelected", "SELECCIONADOS" },
                { "rbImportCsvFile", "CSV" },
                { "rbImportBotGroups", "GRUPOS" },
                { "rbImportBotContacts", "CONTATOS" },
                { "lblOptionsResponseTitle", "Opciones de Respuesta" },
                { "lblOptionsImportTitle", "Opciones de Importación" },
                { "lblOptionsExportTitle", "Opciones de Exportación" },
                { "btnRmSelected", "SELECCIONADOS" },
                { "btnRmAll", "TODOS" },
                { "lblRemoveTitle", "Opciones de Eliminación" },

                // configSenderTabBot01
                { "statusTextBotContacts", "Nada cargado" },
                { "groupBotStatus", "Status" },
                { "btnExportSelection", "EXPORTAR" },
                { "btnImportSelection", "IMPORTAR" },
                { "saveBotContacts", "GUARDAR" },
                { "contactsInfoBotTitle", "Contactos :" },
                { "activeInfoBotTitle", "Activados :" },
                { "deactiveInfoBotTitle", "Desactivados :" },
                { "groupsInfoBotTitle", "Grupos :" },
                { "groupBotSearch", "Buscar" },
                { "dataGridBotContactsPhoto", "Foto" },
                { "dataGridBotContactsName", "Nombre" },
                { "dataGridBotContactsNumber", "Número" },
                { "dataGridBotContactsType", "Tipo" },
                { "dataGridBotContactsResponse", "Respuesta" },
                // v3.1.0
                { "txtSearchBotContacts", "Buscar contactos" },
                { "lblTitleTemplates", "Plantillas :" },

                // configSenderTabBot05
                { "senderName", "Nombre" },
                { "senderNumber", "Número" },
                { "senderProgress", "Progreso" }
        };

            // Last registration. The outer table now holds three entries and no catch-all default,
            // so any language outside these codes has no table and falls through to the key.
            translations.Add("es", esTranslations);

            // The dictionaries returned are new instances for each call. Translate keeps the first
            // set in its cache, while a direct caller gets its own set and can change it without
            // affecting any translation.
            return translations;
        }


        // The generic translation function that takes the text as a parameter
        public static string Translate(string text)
        {
            // Fills the cache lazily. The first call pays for building all three tables and every
            // later call reuses them. Because the check runs on each call, it does not matter
            // which code calls Translate first.
            if (_cachedTranslations == null)
            {
                // If GetCountry throws, for example on a duplicate key, the assignment never
                // happens and the cache stays null. The next call then attempts the build again
                // instead of using a half-built table.
                _cachedTranslations = GetCountry();
            }

            // Two lookups must both succeed: the current language must have a table, and that
            // table must contain the key. With language "pt", Translate("btnClearLogs") finds the
            // Portuguese table and returns "Limpar Logs". With language "de", the first
            // TryGetValue fails and "btnClearLogs" comes back unchanged. Dictionary.TryGetValue
            // throws ArgumentNullException for a null key, so a null language, or a null text once
            // a table is found, raises here instead of falling back.
            if (_cachedTranslations.TryGetValue(language, out var translations) &&
                translations.TryGetValue(text, out var translatedText))
            {
                // The stored text is returned as-is; no placeholders are filled and no casing is
                // changed.
                return translatedText;
            }

            // Fallback for an unknown language or key: the input is returned unchanged. An empty
            // string therefore returns empty, and text that is not a key passes straight through
            // in any language.
            return text;
        }



        /// <summary>
        /// Reads CultureInfo.InstalledUICulture, the UI culture the operating system was installed
        /// with, not the current thread's UI culture, so setting CultureInfo.CurrentUICulture does
        /// not change the result. TwoLetterISOLanguageName reduces a specific culture to its
        /// language, for example es-MX to "es" and en-US to "en".
        /// </summary>
        public static string GetSystemLanguage()
        {
            var cultureInfo = CultureInfo.InstalledUICulture;
            // The returned code is lowercase, so Translate can match it directly against the table
            // keys. For the invariant culture the code is "iv", which has no table, so every key
            // falls back to itself.
            return cultureInfo.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Assigned during type initialization, which finishes before the field is first read. The
        /// initializer depends on nothing else in the class. The field is public and writable:
        /// assigning "es", for instance, switches all later Translate results to Spanish at once
        /// without rebuilding the cache, because the cache already holds all three languages. Any
        /// value other than "en", "pt" or "es" makes each call return its key, and null makes
        /// Translate throw.
        /// </summary>
        public static string language = GetSystemLanguage();


    }
}

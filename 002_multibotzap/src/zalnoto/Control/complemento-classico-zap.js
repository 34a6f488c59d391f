// Complemento clássico, injetado pelo programa em cada aba do WhatsApp Web depois do script de recursos
// (window.WAPI, que expõe os módulos do WhatsApp Web em window.Store). Dá ao programa:
// botInitialize(id), config_script.bot_action, messages_botEvent e as consultas window.MBZ que o C# faz.
(function () {
  var Store = function () { return window.Store; };
  var modelos = function (col) { return col ? (col.getModelsArray ? col.getModelsArray() : col.models || []) : []; };
  var ponte = function () { return chrome.webview.hostObjects.JavaScriptConnectSharp; };
  var conversaDe = function (numero) { return modelos(Store().Chat).find(function (c) { return c.id.user === numero; }); };
  var eu = function () { return Store().Conn.wid || Store().Conn.me; };

  window.config_script = window.config_script || { bot_action: false };

  // Enquanto config_script.bot_action é true o C# lê messages_botEvent a cada 500 ms e nunca a limpa:
  // cada leitura leva o que chegou e esvazia a fila.
  var fila = [];
  Object.defineProperty(window, 'messages_botEvent', {
    configurable: true,
    get: function () { var lidas = fila; fila = []; return lidas; }
  });

  // Escuta as mensagens recebidas nesta aba (id do robô). Com bot_action a mensagem vai para a fila;
  // sem, vai direto ao C# (sendMessageBot) quando o robô está ativo (activebot).
  window.botInitialize = function (id) {
    if (window.__mbzRobo !== undefined) return;
    window.__mbzRobo = id;
    Store().Msg.on('add', function (msg) {
      if (!msg.isNewMsg || msg.id.fromMe) return;
      var entrou = msg.type === 'gp2' && ['add', 'invite', 'linked_group_join'].indexOf(msg.subtype) >= 0;
      if (msg.type !== 'chat' && !entrou) return;
      var c = Store().Chat.get(msg.id.remote);
      // Na entrada o nome é o do membro que entrou (o primeiro), ou o número dele; a conversa segue a do grupo.
      var membro = entrou && (msg.recipients || [])[0];
      var m = membro && Store().Contact.get(membro);
      var ev = {
        id: msg.id._serialized,
        idBrowser: String(id),
        name: membro ? ((m && (m.pushname || m.formattedName)) || membro.user) : (msg.notifyName || (c && c.formattedTitle) || ''),
        contact: msg.id.remote.user,
        message: entrou ? '[[entrou-no-grupo]]' : (msg.body || ''),
        quant_msg: c ? modelos(c.msgs).length : 0,
        isgroup: msg.id.remote.server === 'g.us'
      };
      if (window.config_script.bot_action) { fila.push(ev); return; }
      ponte().activebot(id).then(function (ativo) {
        if (ativo) ponte().sendMessageBot(id, ev.name, ev.contact, ev.message, ev.quant_msg, ev.isgroup);
      });
    });
  };

  var MBZ = window.MBZ = window.MBZ || {};

  // Texto da última mensagem que a conta (o robô) mandou na conversa com o número, ou null.
  MBZ.ultimaMensagem = async function (numero) {
    var c = conversaDe(numero);
    var minhas = c ? modelos(c.msgs).filter(function (m) { return m.id.fromMe && m.body; }) : [];
    return minhas.length ? minhas[minhas.length - 1].body : null;
  };

  // Endereço da foto de um id (null: a da própria conta), ou null.
  MBZ.foto = async function (id) {
    var f = await Store().ProfilePicThumb.find(id || eu()._serialized);
    return (f && (f.eurl || f.img)) || null;
  };

  MBZ.perfil = async function () {
    return { Number: eu().user, Name: Store().Conn.pushname || '' };
  };

  MBZ.sair = async function () {
    return window.WAPI && window.WAPI.logout ? window.WAPI.logout() : Store().Cmd.logout();
  };

  // No formato da consulta de números do WhatsApp: list[0].lid vazio = número que não existe;
  // um @lid conhecido volta com error.contact.errorCode 405 (é um id, não um telefone).
  MBZ.verificarNumero = async function (id) {
    if (/@lid$/.test(id)) {
      var conhecido = !!(Store().Contact.get(id) || Store().Chat.get(id));
      return { list: conhecido ? [{ id: id, lid: id }] : [], error: conhecido ? { contact: { errorCode: 405 } } : null };
    }
    var r = await window.WAPI.checkNumberStatus(id);
    var existe = !!r && r.status === 200;
    return { list: [{ id: id, lid: existe ? ((r.lid && r.lid._serialized) || id) : null }], error: null };
  };

  MBZ.ehBot = async function (numero) {
    var c = Store().Contact.get(numero + '@c.us');
    return !!(c && c.isBot) || !!Store().Contact.get(numero + '@bot');
  };

  // True quando ainda não há conversa com o número.
  MBZ.conversaNova = async function (numero) {
    var c = conversaDe(numero);
    return !c || modelos(c.msgs).length === 0;
  };
})();

// Complemento de listas para o envio (window.MBZ): contatos, conversas, grupos e membros de grupo,
// lidos dos módulos do WhatsApp Web que o script de recursos (window.WAPI) expõe em window.Store.
(function () {
  var modelos = function (col) { return col ? (col.getModelsArray ? col.getModelsArray() : col.models || []) : []; };
  var nome = function (c) { return (c && (c.name || c.formattedName || c.formattedTitle || c.pushname)) || ''; };
  var MBZ = window.MBZ = window.MBZ || {};

  // tipo 'contatos': os da agenda; 'conversas': as conversas individuais. [{id, name, isBusiness}]
  MBZ.pessoas = function (tipo) {
    var lista = tipo === 'conversas'
      ? modelos(window.Store.Chat).filter(function (c) { return !c.isGroup && c.id.server === 'c.us'; })
          .map(function (c) { return c.contact || window.Store.Contact.get(c.id); })
      : modelos(window.Store.Contact).filter(function (c) { return c.isMyContact && c.id.server === 'c.us'; });
    return lista.filter(Boolean).map(function (c) {
      return { id: c.id._serialized, name: nome(c), isBusiness: !!c.isBusiness };
    });
  };

  var participante = function (p) {
    var c = p.contact || window.Store.Contact.get(p.id);
    return { id: p.id._serialized, name: nome(c), isSuperAdmin: !!p.isSuperAdmin, isAdmin: !!p.isAdmin };
  };

  // [{name, number: '...@g.us', participants: [{name, number, isSuperAdmin, isAdmin, profilePicThumb}]}]
  MBZ.grupos = function () {
    return modelos(window.Store.Chat).filter(function (c) { return c.isGroup; }).map(function (g) {
      var ps = g.groupMetadata ? modelos(g.groupMetadata.participants).map(participante) : [];
      return {
        name: g.formattedTitle || g.name || '',
        number: g.id._serialized,
        participants: ps.map(function (p) {
          return { name: p.name, number: p.id, isSuperAdmin: p.isSuperAdmin, isAdmin: p.isAdmin, profilePicThumb: null };
        })
      };
    });
  };

  // {total, escondidos, id, subject, participants: [{id, name, isSuperAdmin, isAdmin}]}: só os membros com
  // telefone (@c.us); os que o grupo mostra só por id (@lid) contam em escondidos.
  MBZ.membros = async function (id) {
    var g = window.Store.Chat.get(id);
    if (!g) return null;
    var meta = g.groupMetadata || await window.Store.GroupMetadata.find(id);
    var todos = modelos(meta.participants).map(participante);
    var comTelefone = todos.filter(function (p) { return /@c\.us$/.test(p.id); });
    return { total: todos.length, escondidos: todos.length - comTelefone.length, id: id, subject: meta.subject || g.formattedTitle || '', participants: comTelefone };
  };
})();

// Namespaces importados pelos arquivos do domínio que não guardam tipos próprios.
namespace WeltaVio.Dominio.Util.Valida { }
namespace WeltaVio.Dominio.Relacionamentos { }
namespace WeltaVio.Dominio.Persistencia { }
namespace WeltaVio.Dominio.Excecoes { }
namespace WeltaVio.Dominio.Entidades { }
namespace WeltaVio.Dominio.Atributos.Validacoes { }
namespace WeltaVio.Dominio.Atributos.Filtros { }
namespace ModelosTabelas_Enumerados.ConectaDados { }

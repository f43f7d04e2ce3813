// Namespaces that Frm_Menu names in its using directives (Frm_Menu.cs, Frm_Menu.Componentes.cs) but from
// which it uses no type, and that no file of this commit fills.
namespace BRISATEC.GERENCIAL { }
namespace BRISATEC.CUSTOMIZA { }
namespace BRISATEC.Parceiro { }
namespace BRISATEC.Telas { }
namespace Model.Parceiro { }
namespace Model.Sincronizacao { }

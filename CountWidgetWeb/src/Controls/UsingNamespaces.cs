// Namespaces that the editor controls name only in using directives: nothing from them is used, and
// an empty declaration here is all those directives need to compile.
namespace ApplicationLogicComponent.CountWidget { }
namespace ApplicationLogicComponent.Documents { }
namespace CountWidgetWeb.Code.Base { }

// Namespaces that files of this project name only in using directives: nothing from them is used, and
// an empty declaration here is all those directives need to compile.
namespace ApplicationLogicComponent.Utilities { }
namespace DataAccessComponent.FilterParameterManager { }
namespace ObjectLibrary.ValueObjects { }

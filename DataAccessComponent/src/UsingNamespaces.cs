// Namespaces that files of this project name only in using directives: nothing from them is used, and
// an empty declaration here is all those directives need to compile.
namespace DataAccessComponent.DataManager.Filters { }
namespace ObjectLibrary.BusinessObjects.Collections { }
namespace ObjectLibrary.ExceptionHandling { }
namespace ObjectLibrary.Interfaces { }

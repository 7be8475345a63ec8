// Namespaces that the entities import; nothing in them is used yet.
namespace JALLALIN.RezLink.PropertyChangedInterface { }
namespace JALLALIN.RezLink.SystemCore.Interfacing { }
namespace JALLALIN.RezLink.Utility.Extensions { }
namespace JALLALIN.RezLink.BusinessEntities.Enumerations { }
namespace JALLALIN.RezLink.BusinessEntities.Enumerations.Service { }
namespace JALLALIN.RezLink.BusinessEntities.Enums { }

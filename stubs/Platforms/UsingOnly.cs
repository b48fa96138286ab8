// Platform client namespaces that the main program names only in using lines. Their clients are
// not called anywhere, so each namespace holds just a marker that lets it exist.
namespace ancheInter { internal class Namespace { } }
namespace ancheNewInter { internal class Namespace { } }
namespace hnwgInter { internal class Namespace { } }
namespace xdhzInter { internal class Namespace { } }
namespace daLeiRealTimeInter { internal class Namespace { } }
namespace daLeiInter_new { internal class Namespace { } }
namespace wkWaitCarListInter { internal class Namespace { } }
namespace ShangRaoInter { internal class Namespace { } }
namespace haiChengNetBrake { internal class Namespace { } }
namespace vehicleContour.ServiceReference1 { internal class Namespace { } }
namespace vehicleContour.ServiceReferenceVehicle { internal class Namespace { } }

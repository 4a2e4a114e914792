// Stand-ins for the SDK's custom manager, the FDT interfaces and the namespaces that are only imported.
using System;

// ------------------------------------------------------------------ misc
namespace Jigfdt.Fdt100
{
    public interface IDtmInformation2
    {
        string GetDeviceIdentificationInformation(string request, string protocolId);
    }
}
// Namespaces that are only imported (no type from them is referenced):
namespace Jig.FDT100 { internal class __Empty { } }
namespace Jigfdt.fdt100 { internal class __Empty { } }
namespace Jigfdt.fdt100.EDDInterpreter { internal class __Empty { } }
namespace FDTPSEN.Diagnostics { internal class __Empty { } }
namespace SELBERO.FdtBase.InstanceInfo { internal class __Empty { } }
namespace SELBERO.BaseUtil.FDTAccess { internal class __Empty { } }
namespace DGenericCommon { internal class __Empty { } }
namespace TALDAREN { internal class __Empty { } }
namespace FSFdtBase { internal class __Empty { } }
namespace FSFdtDatamodel { internal class __Empty { } }
namespace FSFdtDTMInterface { internal class __Empty { } }
namespace CommonTypesLib { internal class __Empty { } }


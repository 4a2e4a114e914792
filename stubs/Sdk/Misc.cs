// Stand-ins for the SDK's custom manager and the FDT interfaces.
using System;

// ------------------------------------------------------------------ misc
namespace Jigfdt.Fdt100
{
    public interface IDtmInformation2
    {
        string GetDeviceIdentificationInformation(string request, string protocolId);
    }
}

using System.Runtime.CompilerServices;
using ClassLibraryBase;

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Comet.Tests
{
    /// <summary>
    /// Every job a plug-in ends posts to the MQTT broker: before any test runs, the system INI's
    /// [MQTT] Server points the program at the broker on this machine (.ci/run starts mosquitto).
    /// </summary>
    internal static class LocalBroker
    {
        [ModuleInitializer]
        internal static void PointAtThisMachine()
        {
            AccessoryLibrary.SystemIniCtrl.SetValue("MQTT", "Server", "127.0.0.1");
        }
    }
}

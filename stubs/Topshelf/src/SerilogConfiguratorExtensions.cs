// Stand-in for Topshelf.Serilog (not served): the console host writes its own messages to Serilog.
using Serilog;

namespace Topshelf
{
    public static class SerilogConfiguratorExtensions
    {
        public static void UseSerilog(this HostConfigurator configurator)
        {
            configurator.Logger = message => Log.Information("{HostMessage:l}", message);
        }
    }
}

// Stand-in for Topshelf's ServiceControl, HostControl and HostSettings (Topshelf is not served).
namespace Topshelf
{
    /// <summary>A service the host starts and stops.</summary>
    public interface ServiceControl
    {
        bool Start(HostControl hostControl);

        bool Stop(HostControl hostControl);
    }

    /// <summary>Handed to the service by the host.</summary>
    public interface HostControl
    {
    }

    /// <summary>The names the host was configured with.</summary>
    public interface HostSettings
    {
        string ServiceName { get; }

        string DisplayName { get; }

        string Description { get; }
    }

    public enum TopshelfExitCode
    {
        Ok = 0,
        AbnormalExit = 1
    }
}

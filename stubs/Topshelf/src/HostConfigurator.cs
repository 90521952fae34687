// Stand-in for Topshelf's HostConfigurator and ServiceConfigurator<T> (Topshelf is not served).
using System;

namespace Topshelf
{
    /// <summary>
    /// Collects the service name, texts and a factory: Service&lt;T&gt; runs the caller's setup on
    /// a ServiceConfigurator&lt;T&gt; and keeps its Build, which constructs the service and wraps
    /// its start, stop and command delegates, treating a missing start or stop as success.
    /// </summary>
    public class HostConfigurator : HostSettings
    {
        public string ServiceName { get; private set; }

        public string DisplayName { get; private set; }

        public string Description { get; private set; }

        internal Func<HostSettings, HostControl, ServiceHandle> ServiceFactory { get; private set; }

        internal Action<string> Logger { get; set; } = Console.WriteLine;

        public void Service<T>(Action<ServiceConfigurator<T>> configure) where T : class
        {
            var configurator = new ServiceConfigurator<T>();
            configure(configurator);
            ServiceFactory = configurator.Build;
        }

        /// <summary>The console host runs as the current user; the account is not changed.</summary>
        public void RunAsLocalSystem()
        {
        }

        public void SetDescription(string description) => Description = description;

        public void SetDisplayName(string name) => DisplayName = name;

        public void SetServiceName(string name) => ServiceName = name;
    }

    public class ServiceConfigurator<T> where T : class
    {
        private Func<HostSettings, T> _factory;
        private Func<T, HostControl, bool> _start;
        private Func<T, HostControl, bool> _stop;
        private Action<T, HostControl, int> _command;

        public void ConstructUsing(Func<HostSettings, T> factory) => _factory = factory;

        public void WhenStarted(Func<T, HostControl, bool> start) => _start = start;

        public void WhenStopped(Func<T, HostControl, bool> stop) => _stop = stop;

        public void WhenCustomCommandReceived(Action<T, HostControl, int> command) => _command = command;

        internal ServiceHandle Build(HostSettings settings, HostControl control)
        {
            var service = _factory(settings);
            return new ServiceHandle(
                () => _start == null || _start(service, control),
                () => _stop == null || _stop(service, control),
                code => _command?.Invoke(service, control, code));
        }
    }

    internal class ServiceHandle
    {
        public ServiceHandle(Func<bool> start, Func<bool> stop, Action<int> command)
        {
            Start = start;
            Stop = stop;
            CustomCommand = command;
        }

        public Func<bool> Start { get; }

        public Func<bool> Stop { get; }

        public Action<int> CustomCommand { get; }
    }
}

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Serilog;

namespace AlriVan
{
    /// <summary>
    /// Keeps one running instance of the main app. The first instance listens on a fixed local
    /// port; a later start finds the port taken and, instead of running, sends the first one a
    /// request: SHOW (bring the tray window up) or RELOAD (read the settings file again).
    /// </summary>
    public static class SingleInstance
    {
        public const int Port = 47018;
        private const string ShowMessage = "SHOW";
        private const string ReloadMessage = "RELOAD";

        private static TcpListener _listener;

        /// <summary>Raised on the listening thread when a later start asks to be shown.</summary>
        public static event EventHandler ShowRequested;

        /// <summary>True when this process is now the running instance.</summary>
        public static bool Start(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, Port);
            listener.ExclusiveAddressUse = true;
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                return false;
            }

            _listener = listener;
            new Thread(() => Listen(listener)) { IsBackground = true, Name = "SingleInstance" }.Start();
            return true;
        }

        public static void Stop(string[] args)
        {
            var listener = _listener;
            _listener = null;
            listener?.Stop();
        }

        public static void ShowFirstInstance()
        {
            Send(ShowMessage);
        }

        public static void PerformReloadSettings()
        {
            Send(ReloadMessage);
        }

        private static void Send(string message)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, Port);
                    var bytes = Encoding.ASCII.GetBytes(message + "\n");
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to signal the running instance: {Message}", message);
            }
        }

        private static void Listen(TcpListener listener)
        {
            while (true)
            {
                string message;
                try
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    {
                        client.ReceiveTimeout = 5000;
                        message = reader.ReadLine();
                        // The sender closes first, so no closed connection keeps the port from
                        // the next first instance.
                        reader.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }

                try
                {
                    if (message == ShowMessage)
                    {
                        Log.Debug("Showing the running instance");
                        ShowRequested?.Invoke(null, EventArgs.Empty);
                    }
                    else if (message == ReloadMessage)
                    {
                        Log.Debug("Reloading settings");
                        AlriVanSettings.Instance.Reload();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to handle {Message}", message);
                }
            }
        }
    }
}

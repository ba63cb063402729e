// Stand-in for the panel maker's transport library (Ixdalin.TransportProvider): the "network" reaches the simulated panels.
using System;
using System.Net.Sockets;
using Ixdalin.Security.Sdk.Simulation;

namespace Ixdalin.TransportProvider
{
    public interface ITransportProviderFactory
    {
        ITransportProvider CreateTransportProvider(string address, int port);
    }

    /// <summary>One connection to a panel at an address and port.</summary>
    public interface ITransportProvider : IDisposable
    {
        string Address { get; }

        int Port { get; }

        bool IsOpen { get; }

        void Open();

        void Close();
    }

    public class TransportProviderFactory : ITransportProviderFactory
    {
        public ITransportProvider CreateTransportProvider(string address, int port)
        {
            return new SimulatedTransportProvider(address, port);
        }
    }

    /// <summary>
    /// Opening finds the simulated panel listed for the address and port; with none there it
    /// fails the way a refused TCP connect does.
    /// </summary>
    internal sealed class SimulatedTransportProvider : ITransportProvider
    {
        public SimulatedTransportProvider(string address, int port)
        {
            Address = address;
            Port = port;
        }

        public string Address { get; }

        public int Port { get; }

        public bool IsOpen => Panel != null;

        internal SimulatedPanel Panel { get; private set; }

        public void Open()
        {
            if (Panel != null)
            {
                return;
            }
            var oPanel = SimulatedPanel.Find(Address, Port);
            if (oPanel == null)
            {
                // 10061: connection refused.
                throw new SocketException(10061);
            }
            Panel = oPanel;
        }

        public void Close()
        {
            Panel = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}

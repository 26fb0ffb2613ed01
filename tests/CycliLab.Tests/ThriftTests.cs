/*
 * Hosts the data-server callback handler behind a Thrift binary-protocol server on loopback,
 * drives it with a generated client and checks the events it raises. Serve starts the server in
 * the background and returns it so the test can stop it in finally. A free port is picked before
 * the server starts. Each client call should raise one handler event. The assertion expects the
 * events recorded in call order, with the Thrift values converted to the handler's types.
 */
using System.Net;
using System.Net.Sockets;
using Thrift.Processor;
using Entities.Thrift.DataServerManagerClient;
using Entities.Devices.Enums.DeviceProperties;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using ThriftDataServerManager;
using Xunit;
using TDeviceStatus = ThriftDataServerManager.DeviceStatus;
using TDeviceConnectionInfo = ThriftDataServerManager.DeviceConnectionInfo;

namespace CycliLab.Tests
{
    /// <summary>Tests that use the data server's fixed port 9090 run one after another.</summary>
    [CollectionDefinition("DataServerPort", DisableParallelization = true)]
    public class DataServerPortCollection { }

    [Collection("DataServerPort")]
    public class ThriftTests
    {
        private static TServer Serve(ITAsyncProcessor processor, int port)
        {
            var factory = new TBinaryProtocol.Factory();
            var server = new TSimpleAsyncServer(processor, new TServerSocketTransport(new TcpListener(IPAddress.Loopback, port), new TConfiguration(), 0), factory, factory, new LoggerFactory());
            // The serve task is not awaited, so the method returns while the server keeps
            // accepting connections until Stop is called.
            _ = server.ServeAsync(CancellationToken.None);
            return server;
        }

        /// <summary>
        /// IsBatchMode is fixed to true, which is why the added event is expected to print True
        /// even though measuring is false.
        /// </summary>
        private static TDeviceStatus Status(ConnectionStatus connection, bool measuring) =>
            new TDeviceStatus { Connection = connection, IsService = false, Measuring = measuring, IsBatchMode = true };

        [Fact]
        public async Task CallbacksRaiseTheHandlersFourEventsWithMappedValues()
        {
            var handler = new DataServerManagerClientHandler();
            var seen = new List<string>();
            handler.DeviceAddedEventHandler += (s, e) => seen.Add($"added {e.DeviceInfo.SerialNumber} {e.DeviceStatus.ConnectionStatus} {e.DeviceStatus.IsBatchMode}");
            handler.DeviceStatusChangedEventHandler += (s, e) => seen.Add($"status {e.SerialNumber} {e.Status.ConnectionStatus} {e.Status.IsMeasuring}");
            handler.MeasurementAddedEventHandler += (s, e) => seen.Add($"measurement {e.SerialNumber} {e.FileName} {e.Id}");
            handler.DeviceRemovedEventHandler += (s, e) => seen.Add($"removed {e.SerialNumber}");
            // Binding to port 0 lets the system pick a free port, and the listener is stopped
            // again so that Serve can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = Serve(new DataServerClientService.AsyncProcessor(handler), port);
            try
            {
                using var transport = new TSocketTransport(IPAddress.Loopback, port, new TConfiguration());
                var client = new DataServerClientService.Client(new TBinaryProtocol(transport));
                await client.OpenTransportAsync();
                await client.DeviceAddedAsync(new TDeviceConnectionInfo { SerialNumber = "A-1" }, Status(ConnectionStatus.CONNECTED, false));
                await client.DeviceStatusChangedAsync("A-1", Status(ConnectionStatus.CONNECTED, true));
                await client.MeasurementAddedAsync("A-1", "m.idf", 3);
                await client.DeviceRemovedAsync("A-1");
                Assert.Equal(new[] { "added A-1 CONNECTED True", "status A-1 CONNECTED True", "measurement A-1 m.idf 3", "removed A-1" }, seen);
            }
            finally
            {
                // Runs in finally so that the listening socket is released even when a call or the
                // assertion fails.
                server.Stop();
            }
        }
    }
}

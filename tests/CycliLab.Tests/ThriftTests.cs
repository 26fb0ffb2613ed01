using System.Net;
using System.Net.Sockets;
using CycliLab.DataServerManagerClient;
using Thrift.Processor;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Thrift.DataServerManagerClient;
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
            _ = server.ServeAsync(CancellationToken.None);
            return server;
        }

        private static TDeviceStatus Status(ConnectionStatus connection, bool measuring) =>
            new TDeviceStatus { Connection = connection, IsService = false, Measuring = measuring, IsBatchMode = true };

        /// <summary>Answers the two calls the program makes for its device list and data folder.</summary>
        private class DevicesOnly : DataServerManagerService.IAsync
        {
            public Task<List<TDeviceConnectionInfo>> GetAllDevicesAsync(CancellationToken ct = default) => Task.FromResult(new List<TDeviceConnectionInfo>
                { new TDeviceConnectionInfo { SerialNumber = "A-1", DataServerIp = "127.0.0.1", DriverType = Shared.TDeviceDriver.Ddr_LibUsb, DisplaySerialNumber = "A1" } });
            public Task<string> GetMeasurementPathAsync(CancellationToken ct = default) => Task.FromResult(@"C:\Data");
            public Task<bool> RestartDataSecureAsync(CancellationToken ct = default) => throw new NotSupportedException();
            public Task<int> RestartDataServerAsync(string s, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<DataSecureInfo> GetDataSecureInfoAsync(string s, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<bool> UploadUpdateFileAsync(string s, string f, byte[] d, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<bool> RunDataSecureUpdateCommandAsync(string s, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<bool> RunDataSecureUpdateDateTimeAsync(string s, bool i, CancellationToken ct = default) => throw new NotSupportedException();
            public Task SetDeviceStatusAsync(string s, TDeviceStatus st, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<TDeviceStatus> GetDeviceStatusAsync(string s, CancellationToken ct = default) => throw new NotSupportedException();
            public Task MeasurementAddedAsync(string s, string f, int id, CancellationToken ct = default) => throw new NotSupportedException();
            public Task RegisterAsClientAsync(int p, CancellationToken ct = default) => throw new NotSupportedException();
            public Task DeRegisterAsClientAsync(int p, CancellationToken ct = default) => throw new NotSupportedException();
            public Task<List<string>> GetFilesAsync(string s, CancellationToken ct = default) => throw new NotSupportedException();
        }

        [Fact]
        public async Task ProgramClientGetsDevicesAndMeasurementPathFromServerOnPort9090()
        {
            var server = Serve(new DataServerManagerService.AsyncProcessor(new DevicesOnly()), 9090);
            try
            {
                var client = new DataServerManagerServiceClient();
                var device = Assert.Single(await client.GetAllDevices(true));
                Assert.Equal(("A-1", "A1", DeviceDriver.LibUsb, DeviceDriver.Ftdi), (device.SerialNumber, device.DisplaySerialNumber, device.DriverType, device.DriverClass));
                Assert.Equal(@"C:\Data", await client.GetMeasurementPath());
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public async Task CallbacksRaiseTheHandlersFourEventsWithMappedValues()
        {
            var handler = new DataServerManagerClientHandler();
            var seen = new List<string>();
            handler.DeviceAddedEventHandler += (s, e) => seen.Add($"added {e.DeviceInfo.SerialNumber} {e.DeviceStatus.ConnectionStatus} {e.DeviceStatus.IsBatchMode}");
            handler.DeviceStatusChangedEventHandler += (s, e) => seen.Add($"status {e.SerialNumber} {e.Status.ConnectionStatus} {e.Status.IsMeasuring}");
            handler.MeasurementAddedEventHandler += (s, e) => seen.Add($"measurement {e.SerialNumber} {e.FileName} {e.Id}");
            handler.DeviceRemovedEventHandler += (s, e) => seen.Add($"removed {e.SerialNumber}");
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
                server.Stop();
            }
        }
    }
}

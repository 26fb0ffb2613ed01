using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Data.SQLite;
using CycliLab.DataServerManagerClient;
using Entities.MeasurementData.DatabaseObjects;
using Entities.Thrift.DataServerManagerClient;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport.Server;
using ThriftDataServerManager;
using Xunit;

namespace CycliLab.Tests
{
    /// <summary>
    /// The data-server stand-in (stubs/GarteniaDSM) started as the README starts it, with the
    /// program's side joined as MainForm joins it: the callback handler served on a free port,
    /// the program's client registering that port.
    /// </summary>
    [Collection("DataServerPort")]
    public class GarteniaDsmTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dsm-" + Guid.NewGuid().ToString("N"));
        private Process _dataServer;

        public void Dispose()
        {
            if (_dataServer != null && !_dataServer.HasExited)
            {
                _dataServer.StandardInput.WriteLine("quit");
                if (!_dataServer.WaitForExit(5000)) _dataServer.Kill();
            }
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public async Task DeviceAddedMeasuringAndItsMeasurementFoundInTheIndex()
        {
            // tests/CycliLab.Tests/bin/<configuration>/net48 → stubs/GarteniaDSM/bin/<configuration>/net48
            var testDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var standIn = Path.GetFullPath(Path.Combine(testDir.FullName, "../../../../../stubs/GarteniaDSM/bin", testDir.Parent.Name, "net48"));
            var csv = Path.Combine(_dir, "points.csv");
            Directory.CreateDirectory(_dir);
            File.WriteAllLines(csv, new[] { "t,I,E", "0,0.01,3.0", "1,0.01,3.1", "2,0.01,3.2", "3,0.01,3.3", "4,0.01,3.4", "5,0.01,3.5" });
            _dataServer = Process.Start(new ProcessStartInfo(Path.Combine(standIn, "GarteniaDSM"), $"GarteniaDSM.exe \"{_dir}\"")
                { WorkingDirectory = standIn, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            _dataServer.StandardOutput.ReadLine();
            Assert.NotEmpty(Process.GetProcessesByName("GarteniaDSM"));

            var handler = new DataServerManagerClientHandler();
            var seen = new BlockingCollection<string>();
            string measurementFile = null;
            handler.DeviceAddedEventHandler += (s, e) => seen.Add($"added {e.DeviceInfo.SerialNumber} {e.DeviceInfo.DisplaySerialNumber}");
            handler.DeviceStatusChangedEventHandler += (s, e) => seen.Add($"status {e.SerialNumber} {e.Status.IsMeasuring}");
            handler.MeasurementAddedEventHandler += (s, e) => { measurementFile = e.FileName; seen.Add($"measurement {e.SerialNumber}"); };
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var factory = new TBinaryProtocol.Factory();
            var server = new TSimpleAsyncServer(new DataServerClientService.AsyncProcessor(handler), new TServerSocketTransport(new TcpListener(IPAddress.Loopback, port), new TConfiguration(), 0), factory, factory, new LoggerFactory());
            _ = server.ServeAsync(CancellationToken.None);
            try
            {
                var client = new DataServerManagerServiceClient();
                await client.RegisterAsClient(port);
                _dataServer.StandardInput.WriteLine("add A-1 CH01");
                _dataServer.StandardInput.WriteLine($"measure A-1 {csv} 0.2");
                string Next() => seen.TryTake(out var item, 10000) ? item : "nothing";
                Assert.Equal(new[] { "added A-1 CH01", "status A-1 True", "measurement A-1" }, new[] { Next(), Next(), Next() });
                Assert.Equal("CH01", Assert.Single(await client.GetAllDevices(true)).DisplaySerialNumber);
                Assert.True((await client.GetDeviceStatus("A-1")).IsMeasuring);

                var info = new IndexDatabaseConnection(await client.GetMeasurementPath()).GetMeasurementInfo(measurementFile);
                Assert.Equal("A-1", info.SerialNumber);
                Assert.True(info.IsCycliScanMethod());
                long Points() => (long)MeasurementFiles.Scalar(info.FileAndPathDatabase, "SELECT COUNT(*) FROM point");
                var before = Points();
                Thread.Sleep(600);
                Assert.InRange(Points(), before + 1, 6);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}

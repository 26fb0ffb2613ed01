/*
 * Stand-in for the data server's device manager (GarteniaDSM): the service the program calls
 * (DataServerManagerService.IAsync) and the instrument side driven by console commands. It keeps
 * the devices it was told about with their status, answers the program's calls from them, and
 * sends every change to the registered program through DataServerClientService. Calls the
 * program never makes are refused.
 */
using System.Globalization;
using System.Net;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport.Client;
using ThriftDataServerManager;

namespace GarteniaDSM
{
    internal class DataServer : DataServerManagerService.IAsync
    {
        private readonly object _lock = new object();
        private readonly Dictionary<string, DeviceConnectionInfo> _devices = new Dictionary<string, DeviceConnectionInfo>();
        private readonly Dictionary<string, DeviceStatus> _status = new Dictionary<string, DeviceStatus>();
        private readonly Dictionary<string, MeasurementRun> _runs = new Dictionary<string, MeasurementRun>();
        /// <summary>One callback at a time goes over the program's connection.</summary>
        private readonly SemaphoreSlim _callbackLock = new SemaphoreSlim(1);
        private DataServerClientService.Client _callback;

        public DataServer(string dataFolder)
        {
            DataFolder = dataFolder;
            Directory.CreateDirectory(dataFolder);
            // The folder's index is there from the start, as the program opens it when it registers.
            SchemaFile.Create(Path.Combine(dataFolder, "index.sqlite"), "index").Dispose();
        }

        public string DataFolder { get; }

        #region Commands

        /// <summary>Runs one console command; false for quit.</summary>
        public bool Command(string line)
        {
            var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return true;
            }
            switch (words[0].ToLowerInvariant())
            {
                case "add":
                    Add(Word(words, 1), words.Length > 2 ? words[2] : Word(words, 1));
                    break;
                case "remove":
                    Remove(Word(words, 1));
                    break;
                case "status":
                    SetStatus(Word(words, 1), Word(words, 2));
                    break;
                case "measure":
                    Measure(Word(words, 1), Word(words, 2), words.Length > 3 ? double.Parse(words[3], CultureInfo.InvariantCulture) : 1.0);
                    break;
                case "quit":
                    return false;
                default:
                    throw new ArgumentException("commands: add <serial> [display], remove <serial>, status <serial> connected|measuring|idle|disconnected, measure <serial> <csv> [seconds per point], quit");
            }
            return true;
        }

        private static string Word(string[] words, int i) => i < words.Length ? words[i] : throw new ArgumentException($"{words[0]}: argument {i} missing");

        private void Add(string serial, string displaySerial)
        {
            var info = new DeviceConnectionInfo
            {
                SerialNumber = serial, DisplaySerialNumber = displaySerial, DataServerIp = "127.0.0.1", DataServerPort = 9090,
                DriverClass = Shared.TDeviceDriver.Ddr_UsbDummy, DriverType = Shared.TDeviceDriver.Ddr_UsbDummy
            };
            var status = NewStatus(ConnectionStatus.CONNECTED, false);
            lock (_lock)
            {
                if (_devices.ContainsKey(serial))
                {
                    throw new ArgumentException($"device {serial} is already there");
                }
                _devices[serial] = info;
                _status[serial] = status;
            }
            Report($"device {serial} added", c => c.DeviceAddedAsync(info, status));
        }

        /// <summary>A measurement the removal stops is reported ended (the device not measuring) first.</summary>
        private void Remove(string serial)
        {
            bool stopped;
            lock (_lock)
            {
                Known(serial);
                stopped = StopRun(serial);
                _devices.Remove(serial);
                _status.Remove(serial);
            }
            if (stopped)
            {
                ReportStopped(serial);
            }
            Report($"device {serial} removed", c => c.DeviceRemovedAsync(serial));
        }

        private void SetStatus(string serial, string state)
        {
            var status = state.ToLowerInvariant() switch
            {
                "connected" or "idle" => NewStatus(ConnectionStatus.CONNECTED, false),
                "measuring"           => NewStatus(ConnectionStatus.CONNECTED, true),
                "disconnected"        => NewStatus(ConnectionStatus.DISCONNECTED, false),
                _                     => throw new ArgumentException("status: connected, measuring, idle or disconnected")
            };
            lock (_lock)
            {
                Known(serial);
                if (!status.Measuring)
                {
                    StopRun(serial);
                }
                _status[serial] = status;
            }
            Report($"device {serial} {state}", c => c.DeviceStatusChangedAsync(serial, status));
        }

        /// <summary>
        /// Adds the measurement to the index and creates its file, reports the device measuring
        /// and the measurement added, then lets the run append the CSV's points; at the CSV's end
        /// the device is reported not measuring. A running measurement of the device stops only
        /// once the new one is made, so a CSV that can't be read leaves it going; one that stops is
        /// reported ended (the device not measuring) before the new one is reported measuring.
        /// </summary>
        private void Measure(string serial, string csvFile, double secondsPerPoint)
        {
            MeasurementRun run;
            bool replaced;
            DeviceStatus status = NewStatus(ConnectionStatus.CONNECTED, true);
            lock (_lock)
            {
                Known(serial);
                run = MeasurementRun.Create(DataFolder, serial, _devices[serial].DisplaySerialNumber, File.ReadAllLines(csvFile));
                replaced = StopRun(serial);
                _runs[serial] = run;
                _status[serial] = status;
            }
            if (replaced)
            {
                ReportStopped(serial);
            }
            Report($"device {serial} measuring", c => c.DeviceStatusChangedAsync(serial, status));
            Report($"measurement {run.RelativeFile} (id {run.MeasurementId}) added", c => c.MeasurementAddedAsync(serial, run.RelativeFile, run.MeasurementId));
            run.Start(TimeSpan.FromSeconds(secondsPerPoint), () => Task.Run(() => Ended(serial, run)));
        }

        /// <summary>
        /// A run that reached its CSV's end and is still the device's run is dropped and the device
        /// reported not measuring. It runs off the run's thread, which StopRun waits for under the lock.
        /// </summary>
        private void Ended(string serial, MeasurementRun run)
        {
            DeviceStatus status = NewStatus(ConnectionStatus.CONNECTED, false);
            lock (_lock)
            {
                if (!_runs.TryGetValue(serial, out var current) || current != run)
                {
                    return;
                }
                _runs.Remove(serial);
                _status[serial] = status;
            }
            Report($"device {serial} idle", c => c.DeviceStatusChangedAsync(serial, status));
        }

        private void Known(string serial)
        {
            if (!_devices.ContainsKey(serial))
            {
                throw new ArgumentException($"no device {serial}");
            }
        }

        /// <returns>Whether the device had a run to stop.</returns>
        private bool StopRun(string serial)
        {
            if (!_runs.TryGetValue(serial, out var run))
            {
                return false;
            }
            run.Stop();
            _runs.Remove(serial);
            return true;
        }

        /// <summary>Reports a stopped run ended: the device not measuring.</summary>
        private void ReportStopped(string serial)
        {
            Report($"device {serial} idle", c => c.DeviceStatusChangedAsync(serial, NewStatus(ConnectionStatus.CONNECTED, false)));
        }

        public void StopAll()
        {
            lock (_lock)
            {
                foreach (var serial in _runs.Keys.ToList())
                {
                    StopRun(serial);
                }
            }
        }

        private static DeviceStatus NewStatus(ConnectionStatus connection, bool measuring) =>
            new DeviceStatus { Connection = connection, Measuring = measuring, IsService = false, IsBatchMode = false };

        /// <summary>
        /// Sends one change to the registered program; with none registered the change is only
        /// printed. A program that has gone away is forgotten.
        /// </summary>
        private void Report(string what, Func<DataServerClientService.Client, Task> call)
        {
            _callbackLock.Wait();
            try
            {
                if (_callback != null)
                {
                    call(_callback).GetAwaiter().GetResult();
                }
                Console.WriteLine(what + (_callback != null ? ", sent" : ", no program registered"));
            }
            catch (Exception e) when (e is IOException || e is TException)
            {
                Console.WriteLine($"{what}; the program did not answer ({e.Message}), it is forgotten");
                _callback.Dispose();
                _callback = null;
            }
            finally
            {
                _callbackLock.Release();
            }
        }

        #endregion

        #region Calls of the program

        public async Task RegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default)
        {
            var client = new DataServerClientService.Client(new TBinaryProtocol(new TSocketTransport(IPAddress.Loopback, portNo, new TConfiguration())));
            await client.OpenTransportAsync(cancellationToken);
            await _callbackLock.WaitAsync(cancellationToken);
            _callback?.Dispose();
            _callback = client;
            _callbackLock.Release();
            Console.WriteLine($"program registered, callbacks to 127.0.0.1:{portNo}");
        }

        public async Task DeRegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default)
        {
            await _callbackLock.WaitAsync(cancellationToken);
            _callback?.Dispose();
            _callback = null;
            _callbackLock.Release();
            Console.WriteLine("program deregistered");
        }

        public Task<string> GetMeasurementPathAsync(CancellationToken cancellationToken = default) => Task.FromResult(DataFolder);

        public Task<List<DeviceConnectionInfo>> GetAllDevicesAsync(CancellationToken cancellationToken = default)
        {
            lock (_lock)
            {
                return Task.FromResult(_devices.Values.ToList());
            }
        }

        public Task<DeviceStatus> GetDeviceStatusAsync(string serialnumber, CancellationToken cancellationToken = default)
        {
            lock (_lock)
            {
                Known(serialnumber);
                return Task.FromResult(_status[serialnumber]);
            }
        }

        public Task<bool> RestartDataSecureAsync(CancellationToken cancellationToken = default) => throw NotCalled();
        public Task<int> RestartDataServerAsync(string serialnumber, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task<DataSecureInfo> GetDataSecureInfoAsync(string serialnumber, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task<bool> UploadUpdateFileAsync(string serialnumber, string filename, byte[] data, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task<bool> RunDataSecureUpdateCommandAsync(string serialnumber, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task<bool> RunDataSecureUpdateDateTimeAsync(string serialnumber, bool InvalidDateTime, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task SetDeviceStatusAsync(string serialnumber, DeviceStatus status, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default) => throw NotCalled();
        public Task<List<string>> GetFilesAsync(string serialnumber, CancellationToken cancellationToken = default) => throw NotCalled();

        private static Exception NotCalled() => new NotSupportedException("the stand-in data server answers only the calls CycliLab makes");

        #endregion
    }
}

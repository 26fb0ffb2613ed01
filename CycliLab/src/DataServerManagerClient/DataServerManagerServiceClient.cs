/*
 * Wraps a Thrift client for the data-server manager service on the local machine and maps its
 * Thrift results into entity types through mapper classes. Every public call waits on a shared
 * one-slot semaphore, opens the socket transport if it is closed, makes one remote call, and
 * releases the semaphore in finally. Because of this, calls on one instance never overlap on the
 * single transport. Exceptions are logged; most methods then return an empty result or just
 * complete, while the device status call rethrows.
 */
using System.Net;
using Entities.Communication;
using Entities.Thrift.Mappers;
using NLog;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport.Client;
using DataServerManagerService = ThriftDataServerManager.DataServerManagerService;

namespace CycliLab.DataServerManagerClient
{
    internal class DataServerManagerServiceClient : IDataServerManagerServiceClient
    {
        /// <summary>
        /// Initial count 1 makes this a mutex. WaitAsync sits before each try, so Release runs only
        /// after the slot was actually taken.
        /// </summary>
        private readonly SemaphoreSlim _mutex = new SemaphoreSlim(1);
        private readonly DataServerManagerService.Client _dataServerManagerClient;
        private readonly TSocketTransport _transportDSM;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public DataServerManagerServiceClient()
        {
            // The transport is only built here and not opened; OpenTransport opens it lazily on
            // the first call.
            _transportDSM = new TSocketTransport(IPAddress.Loopback, 9090, new TConfiguration());
            var protocolDSM = new TBinaryProtocol(_transportDSM);
            this._dataServerManagerClient = new DataServerManagerService.Client(protocolDSM);
        }

        public async Task<IEnumerable<DeviceConnectionInfo>> GetAllDevices(bool includeConnectedDevices)
        {
            _logger.Debug("GetAllDevices>");
            await _mutex.WaitAsync();
            try
            {
                await OpenTransport();

                var response = new List<DeviceConnectionInfo>();
                // CancellationToken.None means a hung remote call cannot be cancelled from here
                // and keeps holding the mutex.
                foreach (var deviceInfo in await _dataServerManagerClient.GetAllDevicesAsync(CancellationToken.None))
                {
                    response.Add(DeviceConnectionInfoMapper.MapFromThrift(deviceInfo));
                }
                _logger.Debug("GetAllDevices <");
                return response;
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            finally
            {
                _mutex.Release();
            }
            // This line is reached only through the catch, so callers get an empty sequence, never
            // null, when the service is unreachable.
            _logger.Debug("GetAllDevices: An exception has occurred, returning an empty list <");
            return Array.Empty<DeviceConnectionInfo>();
        }

        public async Task<string> GetMeasurementPath()
        {
            _logger.Debug("GetMeasurementPath>");
            await _mutex.WaitAsync();
            try
            {
                await OpenTransport();

                return await _dataServerManagerClient.GetMeasurementPathAsync(CancellationToken.None);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            finally
            {
                _mutex.Release();
            }
            _logger.Debug("GetMeasurementPath: An exception has occurred, returning an empty string <");
            // An empty string here cannot be told apart from a service that really reports an
            // empty path.
            return string.Empty;
        }

        public async Task RegisterAsClient(int port)
        {
            _logger.Debug("RegisterAsClient>");
            await _mutex.WaitAsync();
            try
            {
                await OpenTransport();

                await _dataServerManagerClient.RegisterAsClientAsync(port, CancellationToken.None);
            }
            catch (Exception e)
            {
                // The error is swallowed, so the returned task completes normally even when
                // registration failed.
                _logger.Error(e);
            }
            finally
            {
                _mutex.Release();
            }
        }

        public async Task DeregisterAsClient(int port)
        {
            _logger.Debug("DeregisterAsClient>");
            await _mutex.WaitAsync();
            try
            {
                await OpenTransport();

                await _dataServerManagerClient.DeRegisterAsClientAsync(port, CancellationToken.None);
            }
            catch (Exception e)
            {
                // As with registration, a failed deregistration only shows up in the log.
                _logger.Error(e);
            }
            finally
            {
                _mutex.Release();
            }
        }

        public async Task<DeviceStatus> GetDeviceStatus(string deviceId)
        {
            _logger.Debug("GetDeviceStatus >");
            await _mutex.WaitAsync();
            try
            {
                await OpenTransport();

                var response = DeviceStatusMapper.MapFromThrift(await _dataServerManagerClient.GetDeviceStatusAsync(deviceId, CancellationToken.None));
                _logger.Debug("Get DeviceStatus <");
                return response;
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Unlike the other methods, this one rethrows, so callers must handle failures;
                // finally still releases the mutex.
                throw;
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <summary>
        /// It opens only when IsOpen is false and is called only while the mutex is held, so two
        /// callers never open the transport at the same time.
        /// </summary>
        private async Task OpenTransport()
        {
            if (!_transportDSM.IsOpen)
            {
                await _dataServerManagerClient.OpenTransportAsync();
            }
        }
    }
}

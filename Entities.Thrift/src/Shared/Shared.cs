/*
 * Declares the wire enums for the device driver and the temperature source. Both are numbered
 * implicitly from 0.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;

using ThriftDataServer;

namespace Shared
{
  /// <summary>
  /// Ddr_UsbDummy is the value DeviceDriverMapper falls back to, in both directions, for any driver
  /// it does not map by name.
  /// </summary>
  public enum TDeviceDriver
  {
    Ddr_Ftdi,
    Ddr_Atmel,
    Ddr_LibUsb,
    Ddr_UsbWifi,
    Ddr_UsbDummy,
  }

  public enum TDeviceTempSource
  {
    Dts_Unknow,
    Dts_Analog,
    Dts_Dll,
    Dts_Package,
  }
}

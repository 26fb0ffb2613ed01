/*
 * Wire enum for a device's connection state, converted to and from
 * Entities.Communication.ConnectionStatus by DeviceStatusMapper. These three members are the only
 * values either direction accepts without throwing.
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
using Entities.Thrift.Events;
using Entities.Thrift.Mappers;

namespace ThriftDataServerManager
{
  public enum ConnectionStatus
  {
    DISCONNECTED,
    CONNECTED,
    TERMINATED,
  }
}

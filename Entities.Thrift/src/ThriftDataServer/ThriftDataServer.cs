/*
 * Declares the enumerations exchanged with the remote data service: instrument models, operation
 * results, batch-script line actions and commands, serial I/O control commands, hardware types,
 * batch abort scopes and disconnect options. They hold no logic. Thrift sends enums as their
 * integer values, so each member's number has to match on both ends and must not shift.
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

using Shared;

namespace ThriftDataServer
{
  /// <summary>
  /// Numbers are explicit and run without gaps from Unknown = 0, so a default-initialized value
  /// reads as Unknown.
  /// </summary>
  public enum DeviceName
  {
    Unknown = 0,
    CompactStat = 1,
    CompactStat2 = 2,
    DemoStat = 3,
    QuadChannelDemoStat = 4,
    GarteniaStat = 5,
    GarteniaStat20V = 6,
    GarteniaStatXRE = 7,
    GarteniaStatXR = 8,
    GarteniaStat2 = 9,
    OctoStat30 = 10,
    OctoStat200 = 11,
    OctoStat5000 = 12,
    OctoStat200DC = 13,
    PocketStat = 14,
    PocketStat2 = 15,
    PocketStatDC = 16,
    IviCyle30 = 17,
    IviCyle200 = 18,
    ZenraNixD1000 = 19,
    ZenraNixD3000 = 20,
    ZenraNixC1000 = 21,
    ZenraNixC3000 = 22,
    DModule500mA10 = 23,
    DModule500mA1 = 24,
    DModule2_5A = 25,
    DModule20V = 26,
    QModule = 27,
    SModule10A = 28,
    SModule20A = 29,
    SModule10V2_5A = 30,
    SModule10V5A = 31,
    SModule20V2A = 32,
    SModule30V2A = 33,
    SModule50V1A = 34,
    Vertex100mA = 35,
    Vertex1A = 36,
    Vertex5A = 37,
    Vertex10A = 38,
    Vertex20A = 39,
    VertexIO = 40,
    VertexOne = 41,
    VertexC = 42,
    Vertex20V = 43,
    Vertex20V1A = 44,
    Vertex50V = 45,
    Vertex50V1A = 46,
    Vertex30V = 47,
    Vertex30V1A = 48,
    VertexNo10nA = 49,
    HE80 = 50,
    XP10 = 51,
    XP20 = 52,
    XP40 = 53,
    RegenCycler = 54,
    PipTestBoard = 55,
  }

  /// <summary>
  /// Implicit numbering starts at OK = 0, so inserting a member ahead of an existing one would
  /// change every later value on the wire.
  /// </summary>
  public enum RESULT
  {
    OK,
    FAILED,
    MEASURING,
    REQUIRES_FIRMWARE_UPGRADE,
    NOT_SUPPORTED,
  }

  /// <summary>
  /// Empty is 0 and is therefore the value of an unset line action.
  /// </summary>
  public enum BatchLineAction
  {
    Empty,
    DefineMethod,
    ExecuteMethod,
    Loop,
    LoopEnd,
    DirectCommand,
    EditMethod,
    LoadMethod,
  }

  public enum BatchCommand
  {
    None,
    ClearGraph,
  }

  /// <summary>
  /// Numbering starts at 1, so no member has the value 0 and a default-initialized IOControlCommand
  /// names no command.
  /// </summary>
  public enum IOControlCommand
  {
    SETDTR = 1,
    SETRTS = 2,
    GETOVR = 3,
    SETHANDSHAKE = 4,
    RESET = 5,
    SETCBUS = 6,
    GETMODEMSTATUS = 7,
  }

  public enum DeviceType
  {
    Atmel,
    MicroPC,
  }

  public enum BatchAbortCode
  {
    None,
    Line,
    Batch,
  }

  /// <summary>
  /// ABORT is 0, so an unset option means ABORT.
  /// </summary>
  public enum DisconnectOptions
  {
    ABORT,
    CONTINUE,
    TERMINATE,
  }
}

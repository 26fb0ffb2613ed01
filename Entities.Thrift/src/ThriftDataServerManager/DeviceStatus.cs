/*
 * Wire struct for a device's state as the data server reports it: the connection state and the
 * service, measuring and batch-mode flags, fields 1 to 4. DeviceStatusMapper converts it to and
 * from Entities.Communication.DeviceStatus. Each property setter raises its flag in __isset, and
 * WriteAsync and ToString emit only flagged fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;

namespace ThriftDataServerManager
{
  /// <summary>
  /// Uses the same flag scheme as the connection struct. Values live in private fields, __isset
  /// records which were assigned, and ReadAsync assigns through the setters so a read followed by a
  /// write passes the same fields on. All four values are value types, so there are no null checks.
  /// A flagged false, or a flagged Connection at the enum's zero value, is written like any other
  /// value.
  /// </summary>
  public class DeviceStatus : TBase
  {
    /// <summary>
    /// Carried on the wire as a 32-bit integer. A number that ConnectionStatus does not define
    /// still casts into this field without error.
    /// </summary>
    private global::ThriftDataServerManager.ConnectionStatus _Connection;
    private bool _IsService;
    private bool _Measuring;
    private bool _IsBatchMode;

    public global::ThriftDataServerManager.ConnectionStatus Connection
    {
      get
      {
        return _Connection;
      }
      set
      {
        __isset.Connection = true;
        this._Connection = value;
      }
    }

    public bool IsService
    {
      get
      {
        return _IsService;
      }
      set
      {
        __isset.IsService = true;
        this._IsService = value;
      }
    }

    public bool Measuring
    {
      get
      {
        return _Measuring;
      }
      set
      {
        __isset.Measuring = true;
        this._Measuring = value;
      }
    }

    public bool IsBatchMode
    {
      get
      {
        return _IsBatchMode;
      }
      set
      {
        __isset.IsBatchMode = true;
        this._IsBatchMode = value;
      }
    }


    /// <summary>
    /// A public field, so single flags can be set or cleared in place. A false flag means the value
    /// was never assigned. For the booleans this cannot be read from the value itself, since an
    /// unassigned one and a flagged false both hold false.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool Connection;
      public bool IsService;
      public bool Measuring;
      public bool IsBatchMode;
    }

    public DeviceStatus()
    {
    }

    /// <summary>
    /// Reads fields until the Stop marker. IDs other than 1 to 4, and known IDs that arrive with
    /// another wire type, are skipped, leaving that property and its flag as they were. The
    /// recursion depth raised at the start is lowered in the finally block even when a read throws.
    /// </summary>
    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop)
          {
            break;
          }

          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.I32)
              {
                Connection = (global::ThriftDataServerManager.ConnectionStatus)await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              // Fields 2 to 4 require the Bool wire type; an integer 0 or 1 sent in their place is
              // skipped, not converted.
              if (field.Type == TType.Bool)
              {
                IsService = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.Bool)
              {
                Measuring = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.Bool)
              {
                IsBatchMode = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes the flagged fields in ID order 1 to 4, reusing one TField whose Name, Type and ID
    /// each block overwrites. It then writes the stop field and struct end that ReadAsync's loop
    /// depends on.
    /// </summary>
    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp1 = new TStruct("DeviceStatus");
        await oprot.WriteStructBeginAsync(tmp1, cancellationToken);
        var tmp2 = new TField();
        // Only the flag is tested, so Connection is written once it has been assigned, whatever
        // its value, including the enum's zero value.
        if(__isset.Connection)
        {
          tmp2.Name = "Connection";
          tmp2.Type = TType.I32;
          tmp2.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp2, cancellationToken);
          await oprot.WriteI32Async((int)Connection, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.IsService)
        {
          tmp2.Name = "IsService";
          tmp2.Type = TType.Bool;
          tmp2.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp2, cancellationToken);
          await oprot.WriteBoolAsync(IsService, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.Measuring)
        {
          tmp2.Name = "Measuring";
          tmp2.Type = TType.Bool;
          tmp2.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp2, cancellationToken);
          await oprot.WriteBoolAsync(Measuring, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.IsBatchMode)
        {
          tmp2.Name = "IsBatchMode";
          tmp2.Type = TType.Bool;
          tmp2.ID = 4;
          await oprot.WriteFieldBeginAsync(tmp2, cancellationToken);
          await oprot.WriteBoolAsync(IsBatchMode, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Applies the same flag tests as WriteAsync, so unflagged values never appear, and an instance
    /// with no flags gives just the type name in empty parentheses.
    /// </summary>
    public override string ToString()
    {
      var tmp3 = new StringBuilder("DeviceStatus(");
      // A separator counter: the first printed field sees 0 and gets no comma. For example, with
      // only Measuring and IsBatchMode flagged, the text holds those two with one ", " between
      // them.
      int tmp4 = 0;
      if(__isset.Connection)
      {
        if(0 < tmp4++) { tmp3.Append(", "); }
        tmp3.Append("Connection: ");
        Connection.ToString(tmp3);
      }
      if(__isset.IsService)
      {
        if(0 < tmp4++) { tmp3.Append(", "); }
        tmp3.Append("IsService: ");
        IsService.ToString(tmp3);
      }
      if(__isset.Measuring)
      {
        if(0 < tmp4++) { tmp3.Append(", "); }
        tmp3.Append("Measuring: ");
        Measuring.ToString(tmp3);
      }
      if(__isset.IsBatchMode)
      {
        if(0 < tmp4++) { tmp3.Append(", "); }
        tmp3.Append("IsBatchMode: ");
        IsBatchMode.ToString(tmp3);
      }
      tmp3.Append(')');
      return tmp3.ToString();
    }
  }

}

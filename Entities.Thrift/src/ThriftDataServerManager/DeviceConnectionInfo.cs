/*
 * Wire struct describing one device connection as the data server lists it: serial numbers, data
 * server address and port, driver class and type, rack and slot, PId and VId and display texts,
 * fields 1 to 13 in the order of Entities.Communication.DeviceConnectionInfo, which
 * DeviceConnectionInfoMapper builds from it. Only flagged, non-null fields are written.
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
  /// Holds the thirteen values in private fields and uses the __isset flags to record which of them
  /// were assigned, so an unassigned value can be told apart from a default such as 0 or null.
  /// ReadAsync fills the object through the property setters, which raises a flag for each field
  /// found on the wire. WriteAsync and ToString then walk the same flags in field-ID order. A read
  /// followed by a write therefore passes on the fields that arrived. Both I/O methods keep the
  /// protocol's recursion depth balanced in a finally block.
  /// </summary>
  public class DeviceConnectionInfo : TBase
  {
    /// <summary>
    /// Backing fields have no flag of their own. Assigning one directly, bypassing its property,
    /// leaves the matching __isset flag false, so WriteAsync and ToString would leave the value
    /// out.
    /// </summary>
    private string _SerialNumber;
    private string _DataServerIp;
    private int _DataServerPort;
    private global::Shared.TDeviceDriver _DriverClass;
    private global::Shared.TDeviceDriver _DriverType;
    private int _SlotId;
    private int _RackId;
    private string _SerialNumberDataSecure;
    private string _SerialNumberPip;
    private string _Description;
    private int _PId;
    private int _VId;
    private string _DisplaySerialNumber;

    public string SerialNumber
    {
      get
      {
        return _SerialNumber;
      }
      set
      {
        // The flag is raised for any assigned value, null included. For string properties a null
        // counts as set here but is then dropped by the null checks in WriteAsync and ToString.
        __isset.SerialNumber = true;
        this._SerialNumber = value;
      }
    }

    public string DataServerIp
    {
      get
      {
        return _DataServerIp;
      }
      set
      {
        __isset.DataServerIp = true;
        this._DataServerIp = value;
      }
    }

    public int DataServerPort
    {
      get
      {
        return _DataServerPort;
      }
      set
      {
        __isset.DataServerPort = true;
        this._DataServerPort = value;
      }
    }

    public global::Shared.TDeviceDriver DriverClass
    {
      get
      {
        return _DriverClass;
      }
      set
      {
        __isset.DriverClass = true;
        this._DriverClass = value;
      }
    }

    public global::Shared.TDeviceDriver DriverType
    {
      get
      {
        return _DriverType;
      }
      set
      {
        __isset.DriverType = true;
        this._DriverType = value;
      }
    }

    public int SlotId
    {
      get
      {
        return _SlotId;
      }
      set
      {
        __isset.SlotId = true;
        this._SlotId = value;
      }
    }

    public int RackId
    {
      get
      {
        return _RackId;
      }
      set
      {
        __isset.RackId = true;
        this._RackId = value;
      }
    }

    public string SerialNumberDataSecure
    {
      get
      {
        return _SerialNumberDataSecure;
      }
      set
      {
        __isset.SerialNumberDataSecure = true;
        this._SerialNumberDataSecure = value;
      }
    }

    public string SerialNumberPip
    {
      get
      {
        return _SerialNumberPip;
      }
      set
      {
        __isset.SerialNumberPip = true;
        this._SerialNumberPip = value;
      }
    }

    public string Description
    {
      get
      {
        return _Description;
      }
      set
      {
        __isset.Description = true;
        this._Description = value;
      }
    }

    public int PId
    {
      get
      {
        return _PId;
      }
      set
      {
        __isset.PId = true;
        this._PId = value;
      }
    }

    public int VId
    {
      get
      {
        return _VId;
      }
      set
      {
        __isset.VId = true;
        this._VId = value;
      }
    }

    public string DisplaySerialNumber
    {
      get
      {
        return _DisplaySerialNumber;
      }
      set
      {
        __isset.DisplaySerialNumber = true;
        this._DisplaySerialNumber = value;
      }
    }


    /// <summary>
    /// This is a public field, not a property, so the setters and callers can change single flags
    /// in place. Through a property getter the struct would be a copy, and an assignment such as
    /// __isset.SlotId = true would not compile. Clearing a flag hides the value from WriteAsync and
    /// ToString without changing the stored value.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool SerialNumber;
      public bool DataServerIp;
      public bool DataServerPort;
      public bool DriverClass;
      public bool DriverType;
      public bool SlotId;
      public bool RackId;
      public bool SerialNumberDataSecure;
      public bool SerialNumberPip;
      public bool Description;
      public bool PId;
      public bool VId;
      public bool DisplaySerialNumber;
    }

    /// <summary>
    /// A new instance starts with every flag false and every value at its default, so it writes an
    /// empty struct that holds only the stop marker.
    /// </summary>
    public DeviceConnectionInfo()
    {
    }

    /// <summary>
    /// Reads one struct from iprot and assigns each recognised field through its property, so its
    /// flag is raised. Fields absent from the input keep their current value and flag, so a reused
    /// instance can carry values over from earlier reads.
    /// </summary>
    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // Counts this struct against the protocol's nesting depth; the finally block undoes this
      // even when reading throws or is cancelled.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          // Each pass handles one field header. The loop has no exit other than the Stop type or
          // an exception from the protocol.
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop)
          {
            break;
          }

          // Dispatch uses only the numeric ID, so IDs 1 to 13 must match the ones the peer uses. A
          // field that appears twice is assigned twice, and the later value wins.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String)
              {
                // Assigning through the property rather than _SerialNumber is what raises the flag
                // that WriteAsync later checks; the same holds for every case below.
                SerialNumber = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                // A known ID with an unexpected wire type is skipped, not converted, so the
                // property keeps its previous value and flag. For example, field 3 sent as a
                // string leaves DataServerPort untouched.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.String)
              {
                DataServerIp = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.I32)
              {
                DataServerPort = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.I32)
              {
                // The cast does not check the number against the TDeviceDriver members, so a value
                // the enum does not define is stored as it came and is written back unchanged by
                // WriteAsync.
                DriverClass = (global::Shared.TDeviceDriver)await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.I32)
              {
                DriverType = (global::Shared.TDeviceDriver)await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.I32)
              {
                SlotId = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.I32)
              {
                RackId = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              if (field.Type == TType.String)
              {
                SerialNumberDataSecure = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 9:
              if (field.Type == TType.String)
              {
                SerialNumberPip = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 10:
              if (field.Type == TType.String)
              {
                Description = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 11:
              if (field.Type == TType.I32)
              {
                PId = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 12:
              if (field.Type == TType.I32)
              {
                VId = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 13:
              if (field.Type == TType.String)
              {
                DisplaySerialNumber = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // Unknown IDs, such as fields added by a newer peer, are skipped whole so the rest of
            // the struct still reads.
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Closes the field header in every branch, skipped fields included, so the protocol is
          // positioned at the next field header.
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
    /// Emits the flagged fields in ascending ID order, 1 to 13, each as a begin/value/end triple.
    /// It closes with a stop field and the struct end, which a reader such as ReadAsync needs to
    /// end its loop.
    /// </summary>
    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp6 = new TStruct("DeviceConnectionInfo");
        await oprot.WriteStructBeginAsync(tmp6, cancellationToken);
        // One TField instance is reused for every field. Each block overwrites Name, Type and ID
        // before WriteFieldBeginAsync, so all three must be set in any field block that is added.
        var tmp7 = new TField();
        // String fields need both tests. A flagged null is left out because there is nothing to
        // write, and a non-null value whose flag is false is left out too.
        if((SerialNumber != null) && __isset.SerialNumber)
        {
          tmp7.Name = "SerialNumber";
          tmp7.Type = TType.String;
          tmp7.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteStringAsync(SerialNumber, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((DataServerIp != null) && __isset.DataServerIp)
        {
          tmp7.Name = "DataServerIp";
          tmp7.Type = TType.String;
          tmp7.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteStringAsync(DataServerIp, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Integer fields test only the flag, so an assigned 0 is written but an unassigned 0 is
        // not.
        if(__isset.DataServerPort)
        {
          tmp7.Name = "DataServerPort";
          tmp7.Type = TType.I32;
          tmp7.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteI32Async(DataServerPort, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.DriverClass)
        {
          tmp7.Name = "DriverClass";
          tmp7.Type = TType.I32;
          tmp7.ID = 4;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          // The enum goes out as its underlying int, matching the I32 read and cast in ReadAsync.
          await oprot.WriteI32Async((int)DriverClass, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.DriverType)
        {
          tmp7.Name = "DriverType";
          tmp7.Type = TType.I32;
          tmp7.ID = 5;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteI32Async((int)DriverType, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.SlotId)
        {
          tmp7.Name = "SlotId";
          tmp7.Type = TType.I32;
          tmp7.ID = 6;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteI32Async(SlotId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.RackId)
        {
          tmp7.Name = "RackId";
          tmp7.Type = TType.I32;
          tmp7.ID = 7;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteI32Async(RackId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((SerialNumberDataSecure != null) && __isset.SerialNumberDataSecure)
        {
          tmp7.Name = "SerialNumberDataSecure";
          tmp7.Type = TType.String;
          tmp7.ID = 8;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteStringAsync(SerialNumberDataSecure, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((SerialNumberPip != null) && __isset.SerialNumberPip)
        {
          tmp7.Name = "SerialNumberPip";
          tmp7.Type = TType.String;
          tmp7.ID = 9;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteStringAsync(SerialNumberPip, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((Description != null) && __isset.Description)
        {
          tmp7.Name = "Description";
          tmp7.Type = TType.String;
          tmp7.ID = 10;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteStringAsync(Description, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.PId)
        {
          tmp7.Name = "PId";
          tmp7.Type = TType.I32;
          tmp7.ID = 11;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteI32Async(PId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.VId)
        {
          tmp7.Name = "VId";
          tmp7.Type = TType.I32;
          tmp7.ID = 12;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteI32Async(VId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((DisplaySerialNumber != null) && __isset.DisplaySerialNumber)
        {
          tmp7.Name = "DisplaySerialNumber";
          tmp7.Type = TType.String;
          tmp7.ID = 13;
          await oprot.WriteFieldBeginAsync(tmp7, cancellationToken);
          await oprot.WriteStringAsync(DisplaySerialNumber, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop field is what ends the reader's field loop; without it the reader would go on
        // reading into whatever follows.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists the same fields under the same tests as WriteAsync and in the same order, so the text
    /// shows exactly what would be sent.
    /// </summary>
    public override string ToString()
    {
      var tmp8 = new StringBuilder("DeviceConnectionInfo(");
      // Counts the fields already printed. Because of the post-increment inside each test, the
      // first field sees 0 and gets no separator, while every later one sees at least 1. With
      // SerialNumber and SlotId flagged, SerialNumber is printed as tmp9 goes from 0 to 1; SlotId
      // then sees 1 and gets a comma and space in front of it.
      int tmp9 = 0;
      if((SerialNumber != null) && __isset.SerialNumber)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("SerialNumber: ");
        // The ToString(StringBuilder) overload appends the value into tmp8 instead of returning a
        // new string.
        SerialNumber.ToString(tmp8);
      }
      if((DataServerIp != null) && __isset.DataServerIp)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("DataServerIp: ");
        DataServerIp.ToString(tmp8);
      }
      if(__isset.DataServerPort)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("DataServerPort: ");
        DataServerPort.ToString(tmp8);
      }
      if(__isset.DriverClass)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("DriverClass: ");
        DriverClass.ToString(tmp8);
      }
      if(__isset.DriverType)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("DriverType: ");
        DriverType.ToString(tmp8);
      }
      if(__isset.SlotId)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("SlotId: ");
        SlotId.ToString(tmp8);
      }
      if(__isset.RackId)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("RackId: ");
        RackId.ToString(tmp8);
      }
      if((SerialNumberDataSecure != null) && __isset.SerialNumberDataSecure)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("SerialNumberDataSecure: ");
        SerialNumberDataSecure.ToString(tmp8);
      }
      if((SerialNumberPip != null) && __isset.SerialNumberPip)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("SerialNumberPip: ");
        SerialNumberPip.ToString(tmp8);
      }
      if((Description != null) && __isset.Description)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("Description: ");
        Description.ToString(tmp8);
      }
      if(__isset.PId)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("PId: ");
        PId.ToString(tmp8);
      }
      if(__isset.VId)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("VId: ");
        VId.ToString(tmp8);
      }
      if((DisplaySerialNumber != null) && __isset.DisplaySerialNumber)
      {
        if(0 < tmp9++) { tmp8.Append(", "); }
        tmp8.Append("DisplaySerialNumber: ");
        DisplaySerialNumber.ToString(tmp8);
      }
      // With no flagged fields, the result is just the type name followed by empty parentheses.
      tmp8.Append(')');
      return tmp8.ToString();
    }
  }

}

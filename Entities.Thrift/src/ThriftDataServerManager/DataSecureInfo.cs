/*
 * Wire struct for a DataSecure's report, the result of GetDataSecureInfo: model and version texts,
 * boot device, date-time text, option bits, uptime, load averages, memory, storage and SD card
 * sizes and log file count, fields 1 to 18 in the order of Entities.Communication.DataSecureInfo.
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
  public class DataSecureInfo : TBase
  {
    /// <summary>
    /// The seven string fields hold texts as received; nothing here parses or checks them, and each
    /// stays null when the sender leaves it out.
    /// </summary>
    private string _Model;
    private string _VersionHw;
    private string _VersionApp;
    private string _VersionUBoot;
    private string _VersionKernel;
    private string _BootDevice;
    private string _DateTime;
    /// <summary>
    /// Options and the other int fields carry i32 values, from -2147483648 to 2147483647; unlike
    /// the strings they can never be null, so their set flag is the only sign of whether they
    /// arrived.
    /// </summary>
    private int _Options;
    private int _Uptime;
    private int _LoadAverage_1min;
    private int _LoadAverage_5min;
    private int _LoadAverage_15min;
    private int _MemoryTotal;
    private int _MemoryAvailable;
    /// <summary>
    /// The three storage sizes are i64 fields, the only 64-bit numbers in this struct; a value such
    /// as 4000000000 fits here but would not fit the int memory fields.
    /// </summary>
    private long _StorageTotal;
    private long _StorageAvailable;
    private long _SDCardCapacity;
    private int _LogfileCount;

    /// <summary>
    /// Every property follows one pattern: the getter returns the field, and the setter stores the
    /// value and raises the matching flag in __isset, so any assignment, even of null or 0, marks
    /// the field as present.
    /// </summary>
    public string Model
    {
      get
      {
        return _Model;
      }
      set
      {
        __isset.Model = true;
        this._Model = value;
      }
    }

    public string VersionHw
    {
      get
      {
        return _VersionHw;
      }
      set
      {
        __isset.VersionHw = true;
        this._VersionHw = value;
      }
    }

    public string VersionApp
    {
      get
      {
        return _VersionApp;
      }
      set
      {
        __isset.VersionApp = true;
        this._VersionApp = value;
      }
    }

    public string VersionUBoot
    {
      get
      {
        return _VersionUBoot;
      }
      set
      {
        __isset.VersionUBoot = true;
        this._VersionUBoot = value;
      }
    }

    public string VersionKernel
    {
      get
      {
        return _VersionKernel;
      }
      set
      {
        __isset.VersionKernel = true;
        this._VersionKernel = value;
      }
    }

    public string BootDevice
    {
      get
      {
        return _BootDevice;
      }
      set
      {
        __isset.BootDevice = true;
        this._BootDevice = value;
      }
    }

    public string DateTime
    {
      get
      {
        return _DateTime;
      }
      set
      {
        __isset.DateTime = true;
        // Inside this class the simple name DateTime refers to this string property and hides the
        // System.DateTime type, so code here that needs the system type must name it in full.
        this._DateTime = value;
      }
    }

    public int Options
    {
      get
      {
        return _Options;
      }
      set
      {
        // Setting Options to 0 still raises its flag, so a zero is sent; an Options that was never
        // set is left out and reads back as 0 with its flag false.
        __isset.Options = true;
        this._Options = value;
      }
    }

    public int Uptime
    {
      get
      {
        return _Uptime;
      }
      set
      {
        __isset.Uptime = true;
        this._Uptime = value;
      }
    }

    public int LoadAverage_1min
    {
      get
      {
        return _LoadAverage_1min;
      }
      set
      {
        __isset.LoadAverage_1min = true;
        this._LoadAverage_1min = value;
      }
    }

    public int LoadAverage_5min
    {
      get
      {
        return _LoadAverage_5min;
      }
      set
      {
        __isset.LoadAverage_5min = true;
        this._LoadAverage_5min = value;
      }
    }

    public int LoadAverage_15min
    {
      get
      {
        return _LoadAverage_15min;
      }
      set
      {
        __isset.LoadAverage_15min = true;
        this._LoadAverage_15min = value;
      }
    }

    public int MemoryTotal
    {
      get
      {
        return _MemoryTotal;
      }
      set
      {
        __isset.MemoryTotal = true;
        this._MemoryTotal = value;
      }
    }

    public int MemoryAvailable
    {
      get
      {
        return _MemoryAvailable;
      }
      set
      {
        __isset.MemoryAvailable = true;
        this._MemoryAvailable = value;
      }
    }

    public long StorageTotal
    {
      get
      {
        return _StorageTotal;
      }
      set
      {
        __isset.StorageTotal = true;
        this._StorageTotal = value;
      }
    }

    public long StorageAvailable
    {
      get
      {
        return _StorageAvailable;
      }
      set
      {
        __isset.StorageAvailable = true;
        this._StorageAvailable = value;
      }
    }

    public long SDCardCapacity
    {
      get
      {
        return _SDCardCapacity;
      }
      set
      {
        __isset.SDCardCapacity = true;
        this._SDCardCapacity = value;
      }
    }

    public int LogfileCount
    {
      get
      {
        return _LogfileCount;
      }
      set
      {
        __isset.LogfileCount = true;
        this._LogfileCount = value;
      }
    }


    /// <summary>
    /// __isset is a public mutable struct field, so callers can clear or raise a flag directly;
    /// clearing one drops that field from WriteAsync and ToString while the value itself stays in
    /// place.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool Model;
      public bool VersionHw;
      public bool VersionApp;
      public bool VersionUBoot;
      public bool VersionKernel;
      public bool BootDevice;
      public bool DateTime;
      public bool Options;
      public bool Uptime;
      public bool LoadAverage_1min;
      public bool LoadAverage_5min;
      public bool LoadAverage_15min;
      public bool MemoryTotal;
      public bool MemoryAvailable;
      public bool StorageTotal;
      public bool StorageAvailable;
      public bool SDCardCapacity;
      public bool LogfileCount;
    }

    /// <summary>
    /// A new instance has every flag false and every field at its default, null or 0, so it writes
    /// as an empty struct that holds only the stop marker.
    /// </summary>
    public DataSecureInfo()
    {
    }

    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // Raises the protocol's nesting count for the length of the read; the finally lowers it even
      // if a read throws, so the count stays balanced across calls.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        // Fields may arrive in any order and as any subset; the loop reads field headers until the
        // Stop type and dispatches on the ID alone.
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop)
          {
            // The Stop field has no ID or value to read, so the loop leaves before ReadFieldEnd.
            break;
          }

          // A repeated ID overwrites the earlier value, so the last copy of a field wins.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String)
              {
                Model = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                // A field with a known ID but the wrong type, such as field 1 sent as an i32, is
                // skipped whole and leaves Model null and unset.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // Fields 2 to 7 follow the same rule as field 1: only a String-typed field is taken,
            // and anything else is skipped.
            case 2:
              if (field.Type == TType.String)
              {
                VersionHw = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.String)
              {
                VersionApp = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.String)
              {
                VersionUBoot = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.String)
              {
                VersionKernel = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.String)
              {
                BootDevice = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.String)
              {
                DateTime = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              // A field 8 sent as i64 does not match and is skipped, so Options stays 0 with its
              // flag false; the reader does no widening or narrowing between int and long.
              if (field.Type == TType.I32)
              {
                Options = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 9:
              if (field.Type == TType.I32)
              {
                // Uptime is stored exactly as received; nothing here checks ranges, so a negative
                // number is kept as it is.
                Uptime = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 10:
              if (field.Type == TType.I32)
              {
                // The three load averages are carried as i32, so this struct holds only whole
                // numbers for them, and it stores what arrives without conversion.
                LoadAverage_1min = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 11:
              if (field.Type == TType.I32)
              {
                LoadAverage_5min = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 12:
              if (field.Type == TType.I32)
              {
                LoadAverage_15min = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 13:
              if (field.Type == TType.I32)
              {
                // MemoryTotal and MemoryAvailable are i32, so neither can exceed 2147483647;
                // nothing here relates one to the other, so an available value above the total is
                // stored as is.
                MemoryTotal = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 14:
              if (field.Type == TType.I32)
              {
                MemoryAvailable = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 15:
              // Field 15 must arrive as i64; a storage size sent as i32 is skipped rather than
              // widened.
              if (field.Type == TType.I64)
              {
                StorageTotal = await iprot.ReadI64Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 16:
              if (field.Type == TType.I64)
              {
                StorageAvailable = await iprot.ReadI64Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 17:
              if (field.Type == TType.I64)
              {
                // A 0 received here is stored and flagged like any other value, so only __isset
                // tells it apart from a field that never arrived.
                SDCardCapacity = await iprot.ReadI64Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 18:
              if (field.Type == TType.I32)
              {
                LogfileCount = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // Unknown IDs, such as 19 or 0, are skipped by their type, so a struct carrying extra
            // fields still reads.
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Each field, whether read or skipped, is closed here before the next header is read.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        // Nothing is checked after the loop: fields that never arrived simply stay unset, and no
        // field is required.
        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      // Writing counts nesting the same way as reading, so a struct nested past the protocol's
      // limit fails on write as well.
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp11 = new TStruct("DataSecureInfo");
        await oprot.WriteStructBeginAsync(tmp11, cancellationToken);
        // One TField is reused for all eighteen fields, so every block must set Name, Type and ID
        // before writing its header, or the header would carry the previous field's values.
        var tmp12 = new TField();
        // String fields need both a non-null value and a raised flag; an assigned null is left
        // out.
        if((Model != null) && __isset.Model)
        {
          tmp12.Name = "Model";
          tmp12.Type = TType.String;
          tmp12.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(Model, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((VersionHw != null) && __isset.VersionHw)
        {
          tmp12.Name = "VersionHw";
          tmp12.Type = TType.String;
          tmp12.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(VersionHw, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((VersionApp != null) && __isset.VersionApp)
        {
          tmp12.Name = "VersionApp";
          tmp12.Type = TType.String;
          tmp12.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(VersionApp, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((VersionUBoot != null) && __isset.VersionUBoot)
        {
          tmp12.Name = "VersionUBoot";
          tmp12.Type = TType.String;
          tmp12.ID = 4;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(VersionUBoot, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((VersionKernel != null) && __isset.VersionKernel)
        {
          tmp12.Name = "VersionKernel";
          tmp12.Type = TType.String;
          tmp12.ID = 5;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(VersionKernel, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((BootDevice != null) && __isset.BootDevice)
        {
          tmp12.Name = "BootDevice";
          tmp12.Type = TType.String;
          tmp12.ID = 6;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(BootDevice, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // DateTime travels as text; no conversion to or from System.DateTime happens in this
        // struct.
        if((DateTime != null) && __isset.DateTime)
        {
          tmp12.Name = "DateTime";
          tmp12.Type = TType.String;
          tmp12.ID = 7;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteStringAsync(DateTime, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Number fields are written whenever their flag is raised, zero included, since they
        // cannot be null.
        if(__isset.Options)
        {
          tmp12.Name = "Options";
          tmp12.Type = TType.I32;
          tmp12.ID = 8;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          // The write call must match the type in the header, WriteI32Async for I32 here and
          // WriteI64Async for fields 15 to 17; on a mismatch the reader above would skip the
          // field.
          await oprot.WriteI32Async(Options, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.Uptime)
        {
          tmp12.Name = "Uptime";
          tmp12.Type = TType.I32;
          tmp12.ID = 9;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(Uptime, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.LoadAverage_1min)
        {
          tmp12.Name = "LoadAverage_1min";
          tmp12.Type = TType.I32;
          tmp12.ID = 10;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(LoadAverage_1min, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.LoadAverage_5min)
        {
          tmp12.Name = "LoadAverage_5min";
          tmp12.Type = TType.I32;
          tmp12.ID = 11;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(LoadAverage_5min, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.LoadAverage_15min)
        {
          tmp12.Name = "LoadAverage_15min";
          tmp12.Type = TType.I32;
          tmp12.ID = 12;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(LoadAverage_15min, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.MemoryTotal)
        {
          tmp12.Name = "MemoryTotal";
          tmp12.Type = TType.I32;
          tmp12.ID = 13;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(MemoryTotal, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.MemoryAvailable)
        {
          tmp12.Name = "MemoryAvailable";
          tmp12.Type = TType.I32;
          tmp12.ID = 14;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(MemoryAvailable, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.StorageTotal)
        {
          tmp12.Name = "StorageTotal";
          tmp12.Type = TType.I64;
          tmp12.ID = 15;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI64Async(StorageTotal, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.StorageAvailable)
        {
          tmp12.Name = "StorageAvailable";
          tmp12.Type = TType.I64;
          tmp12.ID = 16;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI64Async(StorageAvailable, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.SDCardCapacity)
        {
          tmp12.Name = "SDCardCapacity";
          tmp12.Type = TType.I64;
          tmp12.ID = 17;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI64Async(SDCardCapacity, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // LogfileCount is field 18 although it is an i32 placed after the i64 sizes; the reader
        // matches the ID, not the position.
        if(__isset.LogfileCount)
        {
          tmp12.Name = "LogfileCount";
          tmp12.Type = TType.I32;
          tmp12.ID = 18;
          await oprot.WriteFieldBeginAsync(tmp12, cancellationToken);
          await oprot.WriteI32Async(LogfileCount, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker ends the reader's loop; without it the reader would take the next bytes
        // as another field header.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString()
    {
      // ToString lists only the fields that WriteAsync would send, in the same order and with the
      // same null and flag tests, so it shows what goes on the wire.
      var tmp13 = new StringBuilder("DataSecureInfo(");
      // The counter puts a separator before every entry but the first: it is 0 on the first
      // present field, so 0 < 0 is false, and positive after that; three present fields get two
      // separators.
      int tmp14 = 0;
      if((Model != null) && __isset.Model)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("Model: ");
        // This ToString call takes the builder as an argument, so it is the StringBuilder-taking
        // extension from the imported Thrift namespaces that appends to tmp13, not the string's
        // own ToString.
        Model.ToString(tmp13);
      }
      if((VersionHw != null) && __isset.VersionHw)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("VersionHw: ");
        VersionHw.ToString(tmp13);
      }
      if((VersionApp != null) && __isset.VersionApp)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("VersionApp: ");
        VersionApp.ToString(tmp13);
      }
      if((VersionUBoot != null) && __isset.VersionUBoot)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("VersionUBoot: ");
        VersionUBoot.ToString(tmp13);
      }
      if((VersionKernel != null) && __isset.VersionKernel)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("VersionKernel: ");
        VersionKernel.ToString(tmp13);
      }
      if((BootDevice != null) && __isset.BootDevice)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("BootDevice: ");
        BootDevice.ToString(tmp13);
      }
      if((DateTime != null) && __isset.DateTime)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("DateTime: ");
        DateTime.ToString(tmp13);
      }
      if(__isset.Options)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("Options: ");
        // Number fields print whenever they are flagged, so a flagged 0 shows as 0 while an
        // unflagged one is absent.
        Options.ToString(tmp13);
      }
      if(__isset.Uptime)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("Uptime: ");
        Uptime.ToString(tmp13);
      }
      if(__isset.LoadAverage_1min)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("LoadAverage_1min: ");
        LoadAverage_1min.ToString(tmp13);
      }
      if(__isset.LoadAverage_5min)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("LoadAverage_5min: ");
        LoadAverage_5min.ToString(tmp13);
      }
      if(__isset.LoadAverage_15min)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("LoadAverage_15min: ");
        LoadAverage_15min.ToString(tmp13);
      }
      if(__isset.MemoryTotal)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("MemoryTotal: ");
        MemoryTotal.ToString(tmp13);
      }
      if(__isset.MemoryAvailable)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("MemoryAvailable: ");
        MemoryAvailable.ToString(tmp13);
      }
      if(__isset.StorageTotal)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("StorageTotal: ");
        StorageTotal.ToString(tmp13);
      }
      if(__isset.StorageAvailable)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("StorageAvailable: ");
        StorageAvailable.ToString(tmp13);
      }
      if(__isset.SDCardCapacity)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("SDCardCapacity: ");
        SDCardCapacity.ToString(tmp13);
      }
      if(__isset.LogfileCount)
      {
        if(0 < tmp14++) { tmp13.Append(", "); }
        tmp13.Append("LogfileCount: ");
        LogfileCount.ToString(tmp13);
      }
      // A struct with no present fields prints as DataSecureInfo(), since only the closing bracket
      // is added.
      tmp13.Append(')');
      return tmp13.ToString();
    }
  }

}

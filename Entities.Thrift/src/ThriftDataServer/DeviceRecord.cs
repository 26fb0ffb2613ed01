/*
 * Holds one device record as nineteen values, each paired with a flag in the public __isset struct
 * that its property setter raises on every assignment. ReadAsync fills the properties from a
 * Thrift protocol by numeric field id and wire type, so the flags come to show which values
 * arrived. WriteAsync and ToString read those same flags and emit only the marked values, always
 * in ascending id order from 1 to 19. Reading and writing each follow the protocol's framing:
 * struct begin, one begin/end pair per field, a stop marker on write, then struct end.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Thrift;
using Thrift.Protocol;
using Thrift.Protocol.Utilities;
using Thrift.Protocol.Entities;


#pragma warning disable IDE0079  // remove unnecessary pragmas
#pragma warning disable IDE0017  // object init can be simplified
#pragma warning disable IDE0028  // collection init can be simplified
#pragma warning disable IDE1006  // parts of the code use IDL spelling

namespace ThriftDataServer
{
  /// <summary>
  /// Implements TBase, so any Thrift protocol or serializer can move it with ReadAsync and
  /// WriteAsync. The __isset flags decide what is written or printed, not whether a value differs
  /// from its default.
  /// </summary>
  public class DeviceRecord : TBase
  {
    /// <summary>
    /// The backing fields start at false, null or zero and the getters never consult __isset. An
    /// unset value therefore reads the same as a value explicitly set to zero, and only __isset
    /// tells them apart.
    /// </summary>
    private bool _HasData;
    /// <summary>
    /// The only backing field that can hold null. WriteAsync and ToString skip it when null even if
    /// its flag is raised.
    /// </summary>
    private string _SerialNumber;
    private int _SyncID;
    /// <summary>
    /// The sbyte fields travel as Thrift Byte and hold -128 to 127. A raw reading of 200 must be
    /// stored as (sbyte)200, which is -56, and it reads back as -56.
    /// </summary>
    private sbyte _DeviceID;
    private sbyte _RevisionID;
    /// <summary>
    /// The short fields travel as Thrift I16 and hold -32768 to 32767.
    /// </summary>
    private short _FirmwareVersion;
    private sbyte _RecordVersion;
    private sbyte _PConfig2;
    private short _PConfig1;
    private sbyte _Config15;
    private sbyte _IPType;
    private short _DevRev;
    private sbyte _PipRevision;
    private short _PipID;
    private short _PipType;
    private short _DeviceSpecRev;
    private sbyte _PldID;
    private sbyte _PcbMajor;
    private sbyte _PcbMinor;

    /// <summary>
    /// Setting HasData to false still raises its flag, so false is written and printed rather than
    /// omitted.
    /// </summary>
    public bool HasData
    {
      get
      {
        return _HasData;
      }
      set
      {
        // The flag is raised before the value is stored. Every assignment, including one made by
        // ReadAsync, marks the field as present.
        __isset.HasData = true;
        this._HasData = value;
      }
    }

    /// <summary>
    /// Assigning null raises the flag, but WriteAsync and ToString still leave the field out
    /// because they also check for null.
    /// </summary>
    public string SerialNumber
    {
      get
      {
        return _SerialNumber;
      }
      set
      {
        __isset.SerialNumber = true;
        this._SerialNumber = value;
      }
    }

    /// <summary>
    /// The only 32-bit value in the record, carried as Thrift I32.
    /// </summary>
    public int SyncID
    {
      get
      {
        return _SyncID;
      }
      set
      {
        __isset.SyncID = true;
        this._SyncID = value;
      }
    }

    public sbyte DeviceID
    {
      get
      {
        return _DeviceID;
      }
      set
      {
        __isset.DeviceID = true;
        this._DeviceID = value;
      }
    }

    public sbyte RevisionID
    {
      get
      {
        return _RevisionID;
      }
      set
      {
        __isset.RevisionID = true;
        this._RevisionID = value;
      }
    }

    public short FirmwareVersion
    {
      get
      {
        return _FirmwareVersion;
      }
      set
      {
        __isset.FirmwareVersion = true;
        this._FirmwareVersion = value;
      }
    }

    public sbyte RecordVersion
    {
      get
      {
        return _RecordVersion;
      }
      set
      {
        __isset.RecordVersion = true;
        this._RecordVersion = value;
      }
    }

    public sbyte PConfig2
    {
      get
      {
        return _PConfig2;
      }
      set
      {
        __isset.PConfig2 = true;
        this._PConfig2 = value;
      }
    }

    public short PConfig1
    {
      get
      {
        return _PConfig1;
      }
      set
      {
        __isset.PConfig1 = true;
        this._PConfig1 = value;
      }
    }

    public sbyte Config15
    {
      get
      {
        return _Config15;
      }
      set
      {
        __isset.Config15 = true;
        this._Config15 = value;
      }
    }

    public sbyte IPType
    {
      get
      {
        return _IPType;
      }
      set
      {
        __isset.IPType = true;
        this._IPType = value;
      }
    }

    public short DevRev
    {
      get
      {
        return _DevRev;
      }
      set
      {
        __isset.DevRev = true;
        this._DevRev = value;
      }
    }

    public sbyte PipRevision
    {
      get
      {
        return _PipRevision;
      }
      set
      {
        __isset.PipRevision = true;
        this._PipRevision = value;
      }
    }

    public short PipID
    {
      get
      {
        return _PipID;
      }
      set
      {
        __isset.PipID = true;
        this._PipID = value;
      }
    }

    public short PipType
    {
      get
      {
        return _PipType;
      }
      set
      {
        __isset.PipType = true;
        this._PipType = value;
      }
    }

    public short DeviceSpecRev
    {
      get
      {
        return _DeviceSpecRev;
      }
      set
      {
        __isset.DeviceSpecRev = true;
        this._DeviceSpecRev = value;
      }
    }

    public sbyte PldID
    {
      get
      {
        return _PldID;
      }
      set
      {
        __isset.PldID = true;
        this._PldID = value;
      }
    }

    public sbyte PcbMajor
    {
      get
      {
        return _PcbMajor;
      }
      set
      {
        __isset.PcbMajor = true;
        this._PcbMajor = value;
      }
    }

    public sbyte PcbMinor
    {
      get
      {
        return _PcbMinor;
      }
      set
      {
        __isset.PcbMinor = true;
        this._PcbMinor = value;
      }
    }


    /// <summary>
    /// A public mutable field, so a caller can clear one flag directly, for example __isset.SyncID
    /// = false. That drops the value from WriteAsync and ToString while the stored number stays in
    /// place.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per property, with names matching the properties. All flags are false in a new
    /// instance because a struct field starts zeroed.
    /// </summary>
    public struct Isset
    {
      public bool HasData;
      public bool SerialNumber;
      public bool SyncID;
      public bool DeviceID;
      public bool RevisionID;
      public bool FirmwareVersion;
      public bool RecordVersion;
      public bool PConfig2;
      public bool PConfig1;
      public bool Config15;
      public bool IPType;
      public bool DevRev;
      public bool PipRevision;
      public bool PipID;
      public bool PipType;
      public bool DeviceSpecRev;
      public bool PldID;
      public bool PcbMajor;
      public bool PcbMinor;
    }

    /// <summary>
    /// Leaves every flag false. WriteAsync on a fresh instance then emits only the struct framing
    /// and stop marker, and ToString returns "DeviceRecord()".
    /// </summary>
    public DeviceRecord()
    {
    }

    /// <summary>
    /// Accepts fields in any order until the protocol reports Stop. Fields missing from the input
    /// keep whatever value and flag the instance already had, because nothing is reset first.
    /// Reading into a reused record can therefore mix old and new values.
    /// </summary>
    public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // Paired with the decrement in the finally block, so the protocol's depth count is restored
      // even when a read throws or is cancelled. This lets the protocol enforce its nesting limit.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        // Each pass handles one field. If the same id appears twice, the later value overwrites
        // the earlier one through the setter.
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          // Stop is the only way out of the loop. A stream that ends without it surfaces as an
          // exception from the protocol read.
          if (field.Type == TType.Stop)
          {
            break;
          }

          // The numeric id, not the name, selects the target property. Ids 1 to 19 match the order
          // WriteAsync uses.
          switch (field.ID)
          {
            case 1:
              // A known id with the wrong wire type is skipped rather than converted. For example,
              // field 1 arriving as I32 leaves HasData and its flag unchanged.
              if (field.Type == TType.Bool)
              {
                // The value is assigned through the property, not the backing field, so
                // __isset.HasData is raised as a side effect.
                HasData = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                // SkipAsync consumes the whole value of the given type, including nested
                // containers. This keeps the stream aligned for the next ReadFieldBeginAsync.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.String)
              {
                // The property setter stores whatever string the protocol returns, including one
                // with unexpected content, without checking it.
                SerialNumber = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.I32)
              {
                // A full 32-bit read; any I32 value is accepted without a range check.
                SyncID = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.Byte)
              {
                // The byte comes back already signed, so a wire byte of 0xFF becomes -1 here.
                DeviceID = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.Byte)
              {
                RevisionID = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.I16)
              {
                // Only I16 is accepted for this id. A sender writing I32 or Byte for
                // FirmwareVersion has the value skipped.
                FirmwareVersion = await iprot.ReadI16Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.Byte)
              {
                RecordVersion = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              if (field.Type == TType.Byte)
              {
                PConfig2 = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 9:
              if (field.Type == TType.I16)
              {
                // PConfig1 is read as I16 while PConfig2 at id 8 is a Byte. The two are not
                // interchangeable on the wire.
                PConfig1 = await iprot.ReadI16Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 10:
              if (field.Type == TType.Byte)
              {
                Config15 = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 11:
              if (field.Type == TType.Byte)
              {
                IPType = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 12:
              if (field.Type == TType.I16)
              {
                // DevRev is I16 although the neighbouring PipRevision at id 13 is a Byte, so each
                // id has its own expected width.
                DevRev = await iprot.ReadI16Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 13:
              if (field.Type == TType.Byte)
              {
                PipRevision = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 14:
              if (field.Type == TType.I16)
              {
                PipID = await iprot.ReadI16Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 15:
              if (field.Type == TType.I16)
              {
                PipType = await iprot.ReadI16Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 16:
              if (field.Type == TType.I16)
              {
                // DeviceSpecRev, like PipID and PipType, must arrive as I16 to be kept.
                DeviceSpecRev = await iprot.ReadI16Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 17:
              if (field.Type == TType.Byte)
              {
                PldID = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 18:
              if (field.Type == TType.Byte)
              {
                PcbMajor = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 19:
              if (field.Type == TType.Byte)
              {
                // Id 19 is the highest id this record knows. Anything above it falls through to
                // the default branch.
                PcbMinor = await iprot.ReadByteAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // Ids outside 1 to 19 are skipped, so a record written with extra fields can still be
            // read, with the extras lost.
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Needed after every field, including skipped ones, so that protocols which track field
          // framing stay in step.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        // Runs only after Stop has been seen, closing the struct opened at the start.
        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes only flagged fields, in fixed id order 1 to 19, then the stop marker. A field whose
    /// flag is false is absent from the output, not written as zero.
    /// </summary>
    public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      // Balanced by the decrement in finally, matching ReadAsync.
      oprot.IncrementRecursionDepth();
      try
      {
        // The struct name is given to the protocol. Field-id based encodings rely on the ids, not
        // this name.
        var struc = new TStruct("DeviceRecord");
        await oprot.WriteStructBeginAsync(struc, cancellationToken);
        // One TField instance is reused for every field. Each block sets Name, Type and ID before
        // WriteFieldBeginAsync, so no value carries over from the previous field.
        var field = new TField();
        // The check is on the flag alone. HasData false with its flag raised is still written.
        if (__isset.HasData)
        {
          field.Name = "HasData";
          field.Type = TType.Bool;
          field.ID = 1;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(HasData, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Both conditions are required. A null string with its flag raised is omitted instead of
        // being passed to WriteStringAsync.
        if (SerialNumber != null && __isset.SerialNumber)
        {
          field.Name = "SerialNumber";
          field.Type = TType.String;
          field.ID = 2;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(SerialNumber, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.SyncID)
        {
          field.Name = "SyncID";
          field.Type = TType.I32;
          field.ID = 3;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // Type I32 and id 3 must match what ReadAsync expects for id 3, or the reader would skip
          // the value.
          await oprot.WriteI32Async(SyncID, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.DeviceID)
        {
          field.Name = "DeviceID";
          field.Type = TType.Byte;
          field.ID = 4;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // The signed value goes out as a single byte, so -56 is sent as 0xC8 and read back as
          // -56.
          await oprot.WriteByteAsync(DeviceID, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.RevisionID)
        {
          field.Name = "RevisionID";
          field.Type = TType.Byte;
          field.ID = 5;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(RevisionID, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.FirmwareVersion)
        {
          field.Name = "FirmwareVersion";
          field.Type = TType.I16;
          field.ID = 6;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // I16 here pairs with the I16 check in ReadAsync for id 6.
          await oprot.WriteI16Async(FirmwareVersion, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.RecordVersion)
        {
          field.Name = "RecordVersion";
          field.Type = TType.Byte;
          field.ID = 7;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(RecordVersion, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PConfig2)
        {
          field.Name = "PConfig2";
          field.Type = TType.Byte;
          field.ID = 8;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(PConfig2, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PConfig1)
        {
          field.Name = "PConfig1";
          field.Type = TType.I16;
          field.ID = 9;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(PConfig1, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Config15)
        {
          field.Name = "Config15";
          field.Type = TType.Byte;
          field.ID = 10;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(Config15, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.IPType)
        {
          field.Name = "IPType";
          field.Type = TType.Byte;
          field.ID = 11;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(IPType, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.DevRev)
        {
          field.Name = "DevRev";
          field.Type = TType.I16;
          field.ID = 12;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // Each block's type must match the type check ReadAsync applies to the same id. Changing
          // one side only makes the reader drop that field.
          await oprot.WriteI16Async(DevRev, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PipRevision)
        {
          field.Name = "PipRevision";
          field.Type = TType.Byte;
          field.ID = 13;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(PipRevision, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PipID)
        {
          field.Name = "PipID";
          field.Type = TType.I16;
          field.ID = 14;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(PipID, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PipType)
        {
          field.Name = "PipType";
          field.Type = TType.I16;
          field.ID = 15;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(PipType, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.DeviceSpecRev)
        {
          field.Name = "DeviceSpecRev";
          field.Type = TType.I16;
          field.ID = 16;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(DeviceSpecRev, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PldID)
        {
          field.Name = "PldID";
          field.Type = TType.Byte;
          field.ID = 17;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(PldID, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PcbMajor)
        {
          field.Name = "PcbMajor";
          field.Type = TType.Byte;
          field.ID = 18;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(PcbMajor, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.PcbMinor)
        {
          field.Name = "PcbMinor";
          field.Type = TType.Byte;
          field.ID = 19;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(PcbMinor, cancellationToken);
          // Closes the last optional field; every written field gets its own begin/end pair.
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker ends the reader's loop. Without it ReadAsync would try to read past the
        // end of this record.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        // Restores the depth count whether writing finished or failed.
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists flagged fields as "Name: value" separated by ", ", in id order. For example, with only
    /// SyncID = 7 and PcbMinor = 2 set, the result is "DeviceRecord(SyncID: 7, PcbMinor: 2)".
    /// </summary>
    public override string ToString()
    {
      var __sb = new StringBuilder("DeviceRecord(");
      // Tracks whether anything has been appended yet, so the separator goes only between entries
      // and never before the first.
      bool __first = true;
      if (__isset.HasData)
      {
        // Skipped for the first printed field, because __first is still true at that point.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HasData: ");
        // StringBuilder.Append(bool) writes "True" or "False".
        __sb.Append(HasData);
      }
      // Same null rule as WriteAsync, so the text matches what would be written.
      if (SerialNumber != null && __isset.SerialNumber)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SerialNumber: ");
        // Appended as is, without quotes or escaping, so a serial containing ", " makes the entry
        // boundaries ambiguous.
        __sb.Append(SerialNumber);
      }
      if (__isset.SyncID)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SyncID: ");
        __sb.Append(SyncID);
      }
      if (__isset.DeviceID)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeviceID: ");
        // Signed bytes print as signed decimals, for example -56 rather than 200.
        __sb.Append(DeviceID);
      }
      if (__isset.RevisionID)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RevisionID: ");
        __sb.Append(RevisionID);
      }
      if (__isset.FirmwareVersion)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FirmwareVersion: ");
        __sb.Append(FirmwareVersion);
      }
      if (__isset.RecordVersion)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RecordVersion: ");
        __sb.Append(RecordVersion);
      }
      if (__isset.PConfig2)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PConfig2: ");
        __sb.Append(PConfig2);
      }
      if (__isset.PConfig1)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PConfig1: ");
        __sb.Append(PConfig1);
      }
      if (__isset.Config15)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Config15: ");
        __sb.Append(Config15);
      }
      if (__isset.IPType)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("IPType: ");
        __sb.Append(IPType);
      }
      if (__isset.DevRev)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DevRev: ");
        __sb.Append(DevRev);
      }
      if (__isset.PipRevision)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PipRevision: ");
        __sb.Append(PipRevision);
      }
      if (__isset.PipID)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PipID: ");
        __sb.Append(PipID);
      }
      if (__isset.PipType)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PipType: ");
        __sb.Append(PipType);
      }
      if (__isset.DeviceSpecRev)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DeviceSpecRev: ");
        __sb.Append(DeviceSpecRev);
      }
      if (__isset.PldID)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PldID: ");
        __sb.Append(PldID);
      }
      if (__isset.PcbMajor)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PcbMajor: ");
        __sb.Append(PcbMajor);
      }
      if (__isset.PcbMinor)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PcbMinor: ");
        __sb.Append(PcbMinor);
      }
      // Always appended, so an empty record still prints balanced parentheses.
      __sb.Append(')');
      return __sb.ToString();
    }

  }

}

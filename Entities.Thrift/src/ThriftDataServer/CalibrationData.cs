/*
 * Holds one instrument calibration record as a set of optional values, each paired with a flag in
 * the Isset struct that records whether it was assigned. Property setters raise the flag.
 * ReadAsync fills properties by field ID from a protocol stream. WriteAsync emits only flagged
 * fields, and for lists and nested structs only non-null ones, in ascending ID order, then ends
 * with a stop marker. ToString walks the same flags to build a one-line summary, so the flags are
 * the state that ties reading, writing and printing together.
 */
namespace ThriftDataServer {
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Threading;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol.Entities;
  using Thrift.Protocol;
  using Thrift.Protocol.Utilities;
  using Thrift.Transport;
  using Thrift.Transport.Client;
  using Thrift.Transport.Server;


  public class CalibrationData : TBase
  {
    /// <summary>
    /// These backing fields sit behind the properties below. Code inside the class that assigns one
    /// of them directly skips the matching __isset flag. Such a value is then neither written nor
    /// printed until a property setter or ReadAsync marks it.
    /// </summary>
    private bool _HasData;
    private short _Rsize;
    private int _R_id;
    private short _config1;
    private short _config2;
    /// <summary>
    /// Both RPGAdata values stay null until they are assigned or read. WriteAsync and ToString test
    /// them for null as well as for their flag, so a flagged null is left out rather than
    /// dereferenced.
    /// </summary>
    private RPGAdata _PGAx;
    private RPGAdata _PGAy;
    private short _Pdac_offset_code;
    private double _Pdac_gain;
    private double _electrometer_offset;
    private double _electrometer_gain;
    private double _CA_offset;
    private double _CA_gain;
    /// <summary>
    /// Each list field is null until it is assigned. ReadAsync always creates a fresh List when the
    /// field arrives, even for a list of length zero, so a list received from the stream is never
    /// null.
    /// </summary>
    private List<double> _CR_offset;
    private List<double> _CR_gain;
    private List<double> _E_offset;
    private List<double> _E_gain;
    private List<double> _Bistat_offset;
    private List<double> _Bistat_gain;
    private double _Cfb;
    private double _Cp;
    private double _Ls10;
    private double _Ls_1;
    private double _Rfb;
    private short _lcd_dac;
    private double _C10;
    private double _Cel;
    private double _bistat_dacgain;
    private double _ac_dacgain;
    private double _Bstr_offset;
    private short _ac_dac;
    private short _ac_dacAC;
    private short _calstatus;
    private short _dac_fine;
    private short _adc1a;
    private short _adc1b;
    private short _adc2a;
    private short _adc2b;
    private short _bistat_dac;
    /// <summary>
    /// The element type short matches the protocol's I16, so every entry lies in -32768 to 32767.
    /// The list is read and written one element at a time in stored order.
    /// </summary>
    private List<short> _trimdacs;
    private short _fs_dac_offset;
    private short _fs_dac_gain;
    private short _pi_id;
    private List<short> _wdata1;
    /// <summary>
    /// sbyte matches the protocol's signed Byte type, which limits these two values to -128 through
    /// 127.
    /// </summary>
    private sbyte _hdacoffset;
    private sbyte _b1;
    private double _fs_adc_Xoffset;
    private double _fs_adc_Xgain;
    private double _fs_adc_Yoffset;
    private double _fs_adc_Ygain;
    private List<double> _fdata1;
    private short _calavail;
    /// <summary>
    /// The elements are TArray structs. Each one is read and written by its own ReadAsync and
    /// WriteAsync, between the list's begin and end markers.
    /// </summary>
    private List<TArray> _PGAresiduals;
    private List<TArray> _CR_Cf;
    /// <summary>
    /// The entries are EISEntry structs, serialized the same way as the TArray lists: one nested
    /// struct per element, in list order.
    /// </summary>
    private List<EISEntry> _EIS;
    private double _anoutoffset;
    private double _anoutgain;
    private double _an1gain;
    private double _an2gain;
    private double _an1offset;
    private double _an2offset;

    /// <summary>
    /// Every property has this shape: the getter returns the stored value, and the setter marks the
    /// field as set before storing it. Assigning the default value, such as false here, still
    /// raises the flag, so the value is then written and printed. A field that was never set and a
    /// field set to its default therefore differ on the wire.
    /// </summary>
    public bool HasData
    {
      get
      {
        return _HasData;
      }
      set
      {
        // The flag is raised even when the new value equals the old one. Nothing in any setter
        // ever lowers a flag again.
        __isset.HasData = true;
        this._HasData = value;
      }
    }

    /// <summary>
    /// Rsize travels as I16 under field ID 2. The short type bounds it to -32768..32767, and the
    /// setter adds no further range check.
    /// </summary>
    public short Rsize
    {
      get
      {
        return _Rsize;
      }
      set
      {
        __isset.Rsize = true;
        this._Rsize = value;
      }
    }

    /// <summary>
    /// R_id is the record's only 32-bit integer and travels as the protocol's I32 type under field
    /// ID 3. Every other integer value uses I16 or Byte.
    /// </summary>
    public int R_id
    {
      get
      {
        return _R_id;
      }
      set
      {
        __isset.R_id = true;
        this._R_id = value;
      }
    }

    /// <summary>
    /// Config1 and Config2 are separate I16 fields, IDs 4 and 5. Their flags are named config1 and
    /// config2 in Isset, following the wire spelling rather than the property names.
    /// </summary>
    public short Config1
    {
      get
      {
        return _config1;
      }
      set
      {
        __isset.config1 = true;
        this._config1 = value;
      }
    }

    public short Config2
    {
      get
      {
        return _config2;
      }
      set
      {
        __isset.config2 = true;
        this._config2 = value;
      }
    }

    /// <summary>
    /// Setting PGAx to null still raises its flag. WriteAsync and ToString also require a non-null
    /// value, so after a null assignment the field vanishes from output while __isset.PGAx still
    /// reports it as set.
    /// </summary>
    public RPGAdata PGAx
    {
      get
      {
        return _PGAx;
      }
      set
      {
        __isset.PGAx = true;
        this._PGAx = value;
      }
    }

    public RPGAdata PGAy
    {
      get
      {
        return _PGAy;
      }
      set
      {
        __isset.PGAy = true;
        this._PGAy = value;
      }
    }

    public short Pdac_offset_code
    {
      get
      {
        return _Pdac_offset_code;
      }
      set
      {
        __isset.Pdac_offset_code = true;
        this._Pdac_offset_code = value;
      }
    }

    /// <summary>
    /// Double properties are written by WriteDoubleAsync and read by ReadDoubleAsync. No scaling,
    /// rounding or range check happens in this class.
    /// </summary>
    public double Pdac_gain
    {
      get
      {
        return _Pdac_gain;
      }
      set
      {
        __isset.Pdac_gain = true;
        this._Pdac_gain = value;
      }
    }

    public double Electrometer_offset
    {
      get
      {
        return _electrometer_offset;
      }
      set
      {
        __isset.electrometer_offset = true;
        this._electrometer_offset = value;
      }
    }

    public double Electrometer_gain
    {
      get
      {
        return _electrometer_gain;
      }
      set
      {
        __isset.electrometer_gain = true;
        this._electrometer_gain = value;
      }
    }

    public double CA_offset
    {
      get
      {
        return _CA_offset;
      }
      set
      {
        __isset.CA_offset = true;
        this._CA_offset = value;
      }
    }

    public double CA_gain
    {
      get
      {
        return _CA_gain;
      }
      set
      {
        __isset.CA_gain = true;
        this._CA_gain = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself. Add or Remove on it changes what the next
    /// WriteAsync sends without touching the flag. Assigning the same list to a second record
    /// shares one list object between both.
    /// </summary>
    public List<double> CR_offset
    {
      get
      {
        return _CR_offset;
      }
      // Assigning null raises the flag, but WriteAsync skips the field because of its null check.
      // An empty list, by contrast, is written with a count of zero.
      set
      {
        __isset.CR_offset = true;
        this._CR_offset = value;
      }
    }

    public List<double> CR_gain
    {
      get
      {
        return _CR_gain;
      }
      set
      {
        __isset.CR_gain = true;
        this._CR_gain = value;
      }
    }

    public List<double> E_offset
    {
      get
      {
        return _E_offset;
      }
      set
      {
        __isset.E_offset = true;
        this._E_offset = value;
      }
    }

    public List<double> E_gain
    {
      get
      {
        return _E_gain;
      }
      set
      {
        __isset.E_gain = true;
        this._E_gain = value;
      }
    }

    public List<double> Bistat_offset
    {
      get
      {
        return _Bistat_offset;
      }
      set
      {
        __isset.Bistat_offset = true;
        this._Bistat_offset = value;
      }
    }

    public List<double> Bistat_gain
    {
      get
      {
        return _Bistat_gain;
      }
      set
      {
        __isset.Bistat_gain = true;
        this._Bistat_gain = value;
      }
    }

    public double Cfb
    {
      get
      {
        return _Cfb;
      }
      set
      {
        __isset.Cfb = true;
        this._Cfb = value;
      }
    }

    public double Cp
    {
      get
      {
        return _Cp;
      }
      set
      {
        __isset.Cp = true;
        this._Cp = value;
      }
    }

    public double Ls10
    {
      get
      {
        return _Ls10;
      }
      set
      {
        __isset.Ls10 = true;
        this._Ls10 = value;
      }
    }

    public double Ls_1
    {
      get
      {
        return _Ls_1;
      }
      set
      {
        __isset.Ls_1 = true;
        this._Ls_1 = value;
      }
    }

    public double Rfb
    {
      get
      {
        return _Rfb;
      }
      set
      {
        __isset.Rfb = true;
        this._Rfb = value;
      }
    }

    /// <summary>
    /// Lcd_dac is an I16 field among doubles. Its ID 25 and type I16 must stay in step with case 25
    /// in ReadAsync and with the lcd_dac block in WriteAsync.
    /// </summary>
    public short Lcd_dac
    {
      get
      {
        return _lcd_dac;
      }
      set
      {
        __isset.lcd_dac = true;
        this._lcd_dac = value;
      }
    }

    public double C10
    {
      get
      {
        return _C10;
      }
      set
      {
        __isset.C10 = true;
        this._C10 = value;
      }
    }

    public double Cel
    {
      get
      {
        return _Cel;
      }
      set
      {
        __isset.Cel = true;
        this._Cel = value;
      }
    }

    public double Bistat_dacgain
    {
      get
      {
        return _bistat_dacgain;
      }
      set
      {
        __isset.bistat_dacgain = true;
        this._bistat_dacgain = value;
      }
    }

    public double Ac_dacgain
    {
      get
      {
        return _ac_dacgain;
      }
      set
      {
        __isset.ac_dacgain = true;
        this._ac_dacgain = value;
      }
    }

    public double Bstr_offset
    {
      get
      {
        return _Bstr_offset;
      }
      set
      {
        __isset.Bstr_offset = true;
        this._Bstr_offset = value;
      }
    }

    public short Ac_dac
    {
      get
      {
        return _ac_dac;
      }
      set
      {
        __isset.ac_dac = true;
        this._ac_dac = value;
      }
    }

    public short Ac_dacAC
    {
      get
      {
        return _ac_dacAC;
      }
      set
      {
        __isset.ac_dacAC = true;
        this._ac_dacAC = value;
      }
    }

    /// <summary>
    /// Calstatus is stored and sent as a plain short. This class assigns no meaning to particular
    /// values.
    /// </summary>
    public short Calstatus
    {
      get
      {
        return _calstatus;
      }
      set
      {
        __isset.calstatus = true;
        this._calstatus = value;
      }
    }

    public short Dac_fine
    {
      get
      {
        return _dac_fine;
      }
      set
      {
        __isset.dac_fine = true;
        this._dac_fine = value;
      }
    }

    public short Adc1a
    {
      get
      {
        return _adc1a;
      }
      set
      {
        __isset.adc1a = true;
        this._adc1a = value;
      }
    }

    public short Adc1b
    {
      get
      {
        return _adc1b;
      }
      set
      {
        __isset.adc1b = true;
        this._adc1b = value;
      }
    }

    public short Adc2a
    {
      get
      {
        return _adc2a;
      }
      set
      {
        __isset.adc2a = true;
        this._adc2a = value;
      }
    }

    public short Adc2b
    {
      get
      {
        return _adc2b;
      }
      set
      {
        __isset.adc2b = true;
        this._adc2b = value;
      }
    }

    public short Bistat_dac
    {
      get
      {
        return _bistat_dac;
      }
      set
      {
        __isset.bistat_dac = true;
        this._bistat_dac = value;
      }
    }

    /// <summary>
    /// Its flag uses the lowercase wire spelling trimdacs. Isset members follow the wire names, not
    /// the property names.
    /// </summary>
    public List<short> Trimdacs
    {
      get
      {
        return _trimdacs;
      }
      set
      {
        __isset.trimdacs = true;
        this._trimdacs = value;
      }
    }

    public short Fs_dac_offset
    {
      get
      {
        return _fs_dac_offset;
      }
      set
      {
        __isset.fs_dac_offset = true;
        this._fs_dac_offset = value;
      }
    }

    public short Fs_dac_gain
    {
      get
      {
        return _fs_dac_gain;
      }
      set
      {
        __isset.fs_dac_gain = true;
        this._fs_dac_gain = value;
      }
    }

    public short Pi_id
    {
      get
      {
        return _pi_id;
      }
      set
      {
        __isset.pi_id = true;
        this._pi_id = value;
      }
    }

    /// <summary>
    /// Wdata1 is a short list with ID 44. The same reference-sharing and null rules as Trimdacs
    /// apply.
    /// </summary>
    public List<short> Wdata1
    {
      get
      {
        return _wdata1;
      }
      set
      {
        __isset.wdata1 = true;
        this._wdata1 = value;
      }
    }

    /// <summary>
    /// The getter returns the sbyte directly. Values outside -128..127 cannot be stored, so a
    /// caller converting from a wider integer must handle the cast itself.
    /// </summary>
    public sbyte Hdacoffset
    {
      get
      {
        return _hdacoffset;
      }
      set
      {
        __isset.hdacoffset = true;
        this._hdacoffset = value;
      }
    }

    /// <summary>
    /// B1 is the second signed-byte field, ID 46, and shares Hdacoffset's range and wire type.
    /// </summary>
    public sbyte B1
    {
      get
      {
        return _b1;
      }
      set
      {
        __isset.b1 = true;
        this._b1 = value;
      }
    }

    public double Fs_adc_Xoffset
    {
      get
      {
        return _fs_adc_Xoffset;
      }
      set
      {
        __isset.fs_adc_Xoffset = true;
        this._fs_adc_Xoffset = value;
      }
    }

    public double Fs_adc_Xgain
    {
      get
      {
        return _fs_adc_Xgain;
      }
      set
      {
        __isset.fs_adc_Xgain = true;
        this._fs_adc_Xgain = value;
      }
    }

    public double Fs_adc_Yoffset
    {
      get
      {
        return _fs_adc_Yoffset;
      }
      set
      {
        __isset.fs_adc_Yoffset = true;
        this._fs_adc_Yoffset = value;
      }
    }

    public double Fs_adc_Ygain
    {
      get
      {
        return _fs_adc_Ygain;
      }
      set
      {
        __isset.fs_adc_Ygain = true;
        this._fs_adc_Ygain = value;
      }
    }

    /// <summary>
    /// Fdata1 is a double list like CR_offset, with field ID 51 and a flag named fdata1.
    /// </summary>
    public List<double> Fdata1
    {
      get
      {
        return _fdata1;
      }
      set
      {
        __isset.fdata1 = true;
        this._fdata1 = value;
      }
    }

    public short Calavail
    {
      get
      {
        return _calavail;
      }
      set
      {
        __isset.calavail = true;
        this._calavail = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list of TArray structs. Changes to the list or to its elements
    /// go out with the next WriteAsync.
    /// </summary>
    public List<TArray> PGAresiduals
    {
      get
      {
        return _PGAresiduals;
      }
      set
      {
        __isset.PGAresiduals = true;
        this._PGAresiduals = value;
      }
    }

    public List<TArray> CR_Cf
    {
      get
      {
        return _CR_Cf;
      }
      set
      {
        __isset.CR_Cf = true;
        this._CR_Cf = value;
      }
    }

    /// <summary>
    /// EIS follows the same list rules. WriteAsync calls WriteAsync on every entry, so each element
    /// must be non-null when the record is written.
    /// </summary>
    public List<EISEntry> EIS
    {
      get
      {
        return _EIS;
      }
      set
      {
        __isset.EIS = true;
        this._EIS = value;
      }
    }

    public double Anoutoffset
    {
      get
      {
        return _anoutoffset;
      }
      set
      {
        __isset.anoutoffset = true;
        this._anoutoffset = value;
      }
    }

    public double Anoutgain
    {
      get
      {
        return _anoutgain;
      }
      set
      {
        __isset.anoutgain = true;
        this._anoutgain = value;
      }
    }

    public double An1gain
    {
      get
      {
        return _an1gain;
      }
      set
      {
        __isset.an1gain = true;
        this._an1gain = value;
      }
    }

    public double An2gain
    {
      get
      {
        return _an2gain;
      }
      set
      {
        __isset.an2gain = true;
        this._an2gain = value;
      }
    }

    public double An1offset
    {
      get
      {
        return _an1offset;
      }
      set
      {
        __isset.an1offset = true;
        this._an1offset = value;
      }
    }

    /// <summary>
    /// An2offset is the last field, ID 61. A field added after it needs four matching pieces: an
    /// Isset member, a case in ReadAsync, a block in WriteAsync and a block in ToString, each
    /// placed in ID order.
    /// </summary>
    public double An2offset
    {
      get
      {
        return _an2offset;
      }
      set
      {
        __isset.an2offset = true;
        this._an2offset = value;
      }
    }


    /// <summary>
    /// __isset is a public field of struct type, so callers can read or clear a flag in place, for
    /// example record.__isset.CR_offset = false. That hides the list from WriteAsync and ToString
    /// while the list itself stays stored.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Isset holds one bool per field. All are false in a new instance because a struct's default
    /// zeroes them. Member names follow the wire names, so config1 here pairs with the Config1
    /// property.
    /// </summary>
    public struct Isset
    {
      /// <summary>
      /// HasData's setter raises this flag, and WriteAsync and ToString read it. A HasData value of
      /// false is sent only when this flag is true.
      /// </summary>
      public bool HasData;
      public bool Rsize;
      public bool R_id;
      public bool config1;
      public bool config2;
      public bool PGAx;
      public bool PGAy;
      public bool Pdac_offset_code;
      public bool Pdac_gain;
      public bool electrometer_offset;
      public bool electrometer_gain;
      public bool CA_offset;
      public bool CA_gain;
      /// <summary>
      /// List and struct flags take effect only together with a non-null reference. Both are
      /// checked before writing or printing.
      /// </summary>
      public bool CR_offset;
      public bool CR_gain;
      public bool E_offset;
      public bool E_gain;
      public bool Bistat_offset;
      public bool Bistat_gain;
      public bool Cfb;
      public bool Cp;
      public bool Ls10;
      public bool Ls_1;
      public bool Rfb;
      public bool lcd_dac;
      public bool C10;
      public bool Cel;
      public bool bistat_dacgain;
      public bool ac_dacgain;
      public bool Bstr_offset;
      public bool ac_dac;
      public bool ac_dacAC;
      public bool calstatus;
      public bool dac_fine;
      public bool adc1a;
      public bool adc1b;
      public bool adc2a;
      public bool adc2b;
      public bool bistat_dac;
      public bool trimdacs;
      public bool fs_dac_offset;
      public bool fs_dac_gain;
      public bool pi_id;
      public bool wdata1;
      public bool hdacoffset;
      public bool b1;
      public bool fs_adc_Xoffset;
      public bool fs_adc_Xgain;
      public bool fs_adc_Yoffset;
      public bool fs_adc_Ygain;
      public bool fdata1;
      public bool calavail;
      public bool PGAresiduals;
      public bool CR_Cf;
      public bool EIS;
      public bool anoutoffset;
      public bool anoutgain;
      public bool an1gain;
      public bool an2gain;
      public bool an1offset;
      public bool an2offset;
    }

    /// <summary>
    /// The constructor leaves every flag false and every list and struct null. Written right away,
    /// the record consists only of the struct markers and the stop field, and ToString yields
    /// "CalibrationData()".
    /// </summary>
    public CalibrationData()
    {
    }

    /// <summary>
    /// Fills this instance from one struct on the protocol stream. Fields are matched only by
    /// numeric ID and wire type, and each recognized field goes through its property setter, which
    /// raises its flag. Nothing is reset first, so values and flags absent from the stream keep
    /// whatever the instance held before the call. Fields may arrive in any order, and a repeated
    /// ID overwrites the earlier value.
    /// </summary>
    public async System.Threading.Tasks.Task ReadAsync(TProtocol iprot, System.Threading.CancellationToken cancellationToken)
    {
      // Counts one more nesting level on the protocol, which lets the protocol enforce its
      // recursion limit.
      iprot.IncrementRecursionDepth();
      // The try/finally pairs the increment with the decrement. An exception from a truncated
      // stream or a cancelled token still restores the depth count.
      try
      {
        // This must come before the first ReadFieldBeginAsync so the protocol is positioned inside
        // the struct.
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          // Each field header carries the field ID and wire type but no value. The case chosen
          // below reads the value.
          TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
          // The stop marker ends the field list. Apart from an exception, it is the only way out
          // of the loop.
          if (field.Type == TType.Stop)
          { 
            break;
          }
          // IDs 1 to 61 each map to one property. The numbers must match those WriteAsync puts on
          // the wire, since the field name is never consulted when reading.
          switch (field.ID)
          {
            case 1:
              // The value is accepted only when the wire type matches. A field with the right ID
              // but another type is skipped whole, leaving HasData and its flag as they were.
              if (field.Type == TType.Bool) {
                HasData = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                // SkipAsync consumes a value of the given type, including nested containers, so
                // the stream stays aligned for the next field header.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.I16) {
                Rsize = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              // Only I32 is accepted for ID 3. An I16 value sent under this ID is skipped rather
              // than widened.
              if (field.Type == TType.I32) {
                R_id = await iprot.ReadI32Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.I16) {
                Config1 = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.I16) {
                Config2 = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              // A fresh RPGAdata replaces any earlier one before its own ReadAsync runs, so data
              // from a previous read never mixes into the new value.
              if (field.Type == TType.Struct) {
                PGAx = new RPGAdata();
                // The nested ReadAsync consumes the nested struct up to its end. This loop then
                // resumes with the next field of CalibrationData.
                await PGAx.ReadAsync(iprot, cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.Struct) {
                // PGAy gets its own new instance, separate from PGAx, so the two never share an
                // RPGAdata object after a read.
                PGAy = new RPGAdata();
                await PGAy.ReadAsync(iprot, cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              if (field.Type == TType.I16) {
                Pdac_offset_code = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 9:
              if (field.Type == TType.Double) {
                // ReadDoubleAsync reads one double value. The same accept-or-skip pattern covers
                // every double field from ID 9 to ID 61.
                Pdac_gain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 10:
              if (field.Type == TType.Double) {
                Electrometer_offset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 11:
              if (field.Type == TType.Double) {
                Electrometer_gain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 12:
              if (field.Type == TType.Double) {
                CA_offset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 13:
              if (field.Type == TType.Double) {
                CA_gain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 14:
              if (field.Type == TType.List) {
                {
                  // The property is replaced with an empty list before reading, so elements never
                  // append to a list from an earlier read. The old list object stays as it was for
                  // anyone still holding it.
                  CR_offset = new List<double>();
                  // The list header gives the element count. A count of 3 runs the loop three
                  // times and reads three doubles in order; a count of 0 leaves an empty but
                  // flagged list.
                  TList _list5 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                  {
                    double _elem7;
                    // The loop relies only on the header's count to know how many doubles follow.
                    _elem7 = await iprot.ReadDoubleAsync(cancellationToken);
                    CR_offset.Add(_elem7);
                  }
                  // Closes the list so the protocol can consume any trailing list marker before
                  // the field ends.
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 15:
              if (field.Type == TType.List) {
                {
                  CR_gain = new List<double>();
                  TList _list8 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                  {
                    double _elem10;
                    _elem10 = await iprot.ReadDoubleAsync(cancellationToken);
                    CR_gain.Add(_elem10);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 16:
              if (field.Type == TType.List) {
                {
                  E_offset = new List<double>();
                  TList _list11 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                  {
                    double _elem13;
                    _elem13 = await iprot.ReadDoubleAsync(cancellationToken);
                    E_offset.Add(_elem13);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 17:
              if (field.Type == TType.List) {
                {
                  E_gain = new List<double>();
                  TList _list14 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
                  {
                    double _elem16;
                    _elem16 = await iprot.ReadDoubleAsync(cancellationToken);
                    E_gain.Add(_elem16);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 18:
              if (field.Type == TType.List) {
                {
                  Bistat_offset = new List<double>();
                  TList _list17 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                  {
                    double _elem19;
                    _elem19 = await iprot.ReadDoubleAsync(cancellationToken);
                    Bistat_offset.Add(_elem19);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 19:
              if (field.Type == TType.List) {
                {
                  Bistat_gain = new List<double>();
                  TList _list20 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
                  {
                    double _elem22;
                    _elem22 = await iprot.ReadDoubleAsync(cancellationToken);
                    Bistat_gain.Add(_elem22);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 20:
              if (field.Type == TType.Double) {
                Cfb = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 21:
              if (field.Type == TType.Double) {
                Cp = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 22:
              if (field.Type == TType.Double) {
                Ls10 = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 23:
              if (field.Type == TType.Double) {
                Ls_1 = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 24:
              if (field.Type == TType.Double) {
                Rfb = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 25:
              if (field.Type == TType.I16) {
                // Lcd_dac sits between double fields but is read as I16. A double sent under ID 25
                // is skipped.
                Lcd_dac = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 26:
              if (field.Type == TType.Double) {
                C10 = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 27:
              if (field.Type == TType.Double) {
                Cel = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 28:
              if (field.Type == TType.Double) {
                Bistat_dacgain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 29:
              if (field.Type == TType.Double) {
                Ac_dacgain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 30:
              if (field.Type == TType.Double) {
                Bstr_offset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 31:
              if (field.Type == TType.I16) {
                Ac_dac = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 32:
              if (field.Type == TType.I16) {
                Ac_dacAC = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 33:
              if (field.Type == TType.I16) {
                Calstatus = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 34:
              if (field.Type == TType.I16) {
                Dac_fine = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 35:
              if (field.Type == TType.I16) {
                Adc1a = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 36:
              if (field.Type == TType.I16) {
                Adc1b = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 37:
              if (field.Type == TType.I16) {
                Adc2a = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 38:
              if (field.Type == TType.I16) {
                Adc2b = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 39:
              if (field.Type == TType.I16) {
                Bistat_dac = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 40:
              if (field.Type == TType.List) {
                {
                  // Elements are read as I16 values into a short list. A header count of 2 yields
                  // two shorts in stream order.
                  Trimdacs = new List<short>();
                  TList _list23 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
                  {
                    short _elem25;
                    _elem25 = await iprot.ReadI16Async(cancellationToken);
                    Trimdacs.Add(_elem25);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 41:
              if (field.Type == TType.I16) {
                Fs_dac_offset = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 42:
              if (field.Type == TType.I16) {
                Fs_dac_gain = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 43:
              if (field.Type == TType.I16) {
                Pi_id = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 44:
              if (field.Type == TType.List) {
                {
                  // Wdata1 is replaced by a new list before its elements arrive. A zero count
                  // leaves it empty but still flagged as set.
                  Wdata1 = new List<short>();
                  TList _list26 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
                  {
                    short _elem28;
                    _elem28 = await iprot.ReadI16Async(cancellationToken);
                    Wdata1.Add(_elem28);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 45:
              if (field.Type == TType.Byte) {
                // ReadByteAsync yields a signed byte that matches the sbyte property, so no
                // conversion is needed.
                Hdacoffset = await iprot.ReadByteAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 46:
              if (field.Type == TType.Byte) {
                B1 = await iprot.ReadByteAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 47:
              if (field.Type == TType.Double) {
                Fs_adc_Xoffset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 48:
              if (field.Type == TType.Double) {
                Fs_adc_Xgain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 49:
              if (field.Type == TType.Double) {
                Fs_adc_Yoffset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 50:
              if (field.Type == TType.Double) {
                Fs_adc_Ygain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 51:
              if (field.Type == TType.List) {
                {
                  // Fdata1 is rebuilt the same way as the other double lists, so a repeated field
                  // 51 discards the earlier elements.
                  Fdata1 = new List<double>();
                  TList _list29 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    double _elem31;
                    _elem31 = await iprot.ReadDoubleAsync(cancellationToken);
                    Fdata1.Add(_elem31);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 52:
              if (field.Type == TType.I16) {
                Calavail = await iprot.ReadI16Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 53:
              if (field.Type == TType.List) {
                {
                  // Each element is a new TArray whose ReadAsync consumes one nested struct, and
                  // it is added only after that read completes. Because the list is assigned
                  // before the loop, a failure midway leaves PGAresiduals holding the elements
                  // read so far.
                  PGAresiduals = new List<TArray>();
                  TList _list32 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
                  {
                    TArray _elem34;
                    _elem34 = new TArray();
                    await _elem34.ReadAsync(iprot, cancellationToken);
                    PGAresiduals.Add(_elem34);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 54:
              if (field.Type == TType.List) {
                {
                  // CR_Cf is a second TArray list under ID 54, built in the same
                  // construct-read-add order.
                  CR_Cf = new List<TArray>();
                  TList _list35 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i36 = 0; _i36 < _list35.Count; ++_i36)
                  {
                    TArray _elem37;
                    _elem37 = new TArray();
                    await _elem37.ReadAsync(iprot, cancellationToken);
                    CR_Cf.Add(_elem37);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 55:
              if (field.Type == TType.List) {
                {
                  // EIS entries follow the same order: construct, read, then add. Only fully read
                  // entries enter the list.
                  EIS = new List<EISEntry>();
                  TList _list38 = await iprot.ReadListBeginAsync(cancellationToken);
                  for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
                  {
                    EISEntry _elem40;
                    _elem40 = new EISEntry();
                    await _elem40.ReadAsync(iprot, cancellationToken);
                    EIS.Add(_elem40);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 56:
              if (field.Type == TType.Double) {
                Anoutoffset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 57:
              if (field.Type == TType.Double) {
                Anoutgain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 58:
              if (field.Type == TType.Double) {
                An1gain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 59:
              if (field.Type == TType.Double) {
                An2gain = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 60:
              if (field.Type == TType.Double) {
                An1offset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 61:
              if (field.Type == TType.Double) {
                An2offset = await iprot.ReadDoubleAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // IDs outside 1 to 61 are skipped by their declared type, so the remaining fields of
            // the struct can still be read.
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Closes each field after its value, whether the value was read or skipped.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        // Consumes the struct's end after the stop marker, leaving the caller's stream positioned
        // after this record. The struct name in the header is never checked.
        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        // Runs on success and on any exception, balancing the increment at the top.
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Serializes the record as one struct, with fields in ascending ID order. A scalar goes out
    /// when its flag is set; a list or nested struct also needs to be non-null. Unflagged fields
    /// are absent from the stream, so a reader's instance keeps its own values for them. The
    /// protocol's recursion depth is raised for the duration and restored in the finally block.
    /// </summary>
    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      // Mirrors the depth count taken in ReadAsync, with the matching decrement in the finally
      // block below.
      oprot.IncrementRecursionDepth();
      try
      {
        // The struct name is passed to the begin call, but ReadAsync ignores it.
        TStruct struc = new TStruct("CalibrationData");
        await oprot.WriteStructBeginAsync(struc, cancellationToken);
        // One TField is reused for every field. Name, Type and ID are all overwritten before each
        // WriteFieldBeginAsync, so nothing carries over from the previous field.
        var field = new TField();
        // Scalars are gated on the flag alone, so a flagged false is written as a value, exactly
        // as it was set.
        if (__isset.HasData)
        {
          field.Name = "HasData";
          // The type written here must equal the one ReadAsync checks for ID 1, or the reader
          // skips the field.
          field.Type = TType.Bool;
          field.ID = 1;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(HasData, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Rsize)
        {
          field.Name = "Rsize";
          field.Type = TType.I16;
          field.ID = 2;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // WriteI16Async sends the short unchanged. ReadAsync's case 2 reads it back with
          // ReadI16Async.
          await oprot.WriteI16Async(Rsize, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.R_id)
        {
          field.Name = "R_id";
          // This I32 pairs with the I32 check in ReadAsync case 3. Changing one without the other
          // makes the field skipped on read.
          field.Type = TType.I32;
          field.ID = 3;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI32Async(R_id, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.config1)
        {
          field.Name = "config1";
          field.Type = TType.I16;
          field.ID = 4;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Config1, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.config2)
        {
          field.Name = "config2";
          field.Type = TType.I16;
          field.ID = 5;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Config2, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Both conditions are needed: the flag says the field was assigned, and the null test
        // avoids calling WriteAsync on a missing struct.
        if (PGAx != null && __isset.PGAx)
        {
          field.Name = "PGAx";
          field.Type = TType.Struct;
          field.ID = 6;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // The nested struct writes its own begin, fields, stop and end between this field's
          // begin and end.
          await PGAx.WriteAsync(oprot, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (PGAy != null && __isset.PGAy)
        {
          field.Name = "PGAy";
          field.Type = TType.Struct;
          field.ID = 7;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await PGAy.WriteAsync(oprot, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Pdac_offset_code)
        {
          field.Name = "Pdac_offset_code";
          field.Type = TType.I16;
          field.ID = 8;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Pdac_offset_code, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Pdac_gain)
        {
          field.Name = "Pdac_gain";
          field.Type = TType.Double;
          field.ID = 9;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Pdac_gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.electrometer_offset)
        {
          field.Name = "electrometer_offset";
          field.Type = TType.Double;
          field.ID = 10;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Electrometer_offset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.electrometer_gain)
        {
          field.Name = "electrometer_gain";
          field.Type = TType.Double;
          field.ID = 11;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Electrometer_gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.CA_offset)
        {
          field.Name = "CA_offset";
          field.Type = TType.Double;
          field.ID = 12;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(CA_offset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.CA_gain)
        {
          field.Name = "CA_gain";
          field.Type = TType.Double;
          field.ID = 13;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(CA_gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // A list is written only when it is flagged and non-null. An empty list still produces the
        // field with a zero count, which the reader turns into an empty list.
        if (CR_offset != null && __isset.CR_offset)
        {
          field.Name = "CR_offset";
          field.Type = TType.List;
          field.ID = 14;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            // The header declares Double as the element type and the current Count. The list must
            // not change while the loop runs, because the count is already sent and enumerating a
            // List throws if it is modified.
            await oprot.WriteListBeginAsync(new TList(TType.Double, CR_offset.Count), cancellationToken);
            // Elements go out in list order, and ReadAsync rebuilds that order by appending.
            foreach (double _iter41 in CR_offset)
            {
              await oprot.WriteDoubleAsync(_iter41, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (CR_gain != null && __isset.CR_gain)
        {
          field.Name = "CR_gain";
          field.Type = TType.List;
          field.ID = 15;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Double, CR_gain.Count), cancellationToken);
            foreach (double _iter42 in CR_gain)
            {
              await oprot.WriteDoubleAsync(_iter42, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (E_offset != null && __isset.E_offset)
        {
          field.Name = "E_offset";
          field.Type = TType.List;
          field.ID = 16;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Double, E_offset.Count), cancellationToken);
            foreach (double _iter43 in E_offset)
            {
              await oprot.WriteDoubleAsync(_iter43, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (E_gain != null && __isset.E_gain)
        {
          field.Name = "E_gain";
          field.Type = TType.List;
          field.ID = 17;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Double, E_gain.Count), cancellationToken);
            foreach (double _iter44 in E_gain)
            {
              await oprot.WriteDoubleAsync(_iter44, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (Bistat_offset != null && __isset.Bistat_offset)
        {
          field.Name = "Bistat_offset";
          field.Type = TType.List;
          field.ID = 18;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Double, Bistat_offset.Count), cancellationToken);
            foreach (double _iter45 in Bistat_offset)
            {
              await oprot.WriteDoubleAsync(_iter45, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (Bistat_gain != null && __isset.Bistat_gain)
        {
          field.Name = "Bistat_gain";
          field.Type = TType.List;
          field.ID = 19;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Double, Bistat_gain.Count), cancellationToken);
            foreach (double _iter46 in Bistat_gain)
            {
              await oprot.WriteDoubleAsync(_iter46, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Cfb)
        {
          field.Name = "Cfb";
          field.Type = TType.Double;
          field.ID = 20;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Cfb, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Cp)
        {
          field.Name = "Cp";
          field.Type = TType.Double;
          field.ID = 21;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Cp, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Ls10)
        {
          field.Name = "Ls10";
          field.Type = TType.Double;
          field.ID = 22;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Ls10, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Ls_1)
        {
          field.Name = "Ls_1";
          field.Type = TType.Double;
          field.ID = 23;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Ls_1, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Rfb)
        {
          field.Name = "Rfb";
          field.Type = TType.Double;
          field.ID = 24;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Rfb, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.lcd_dac)
        {
          field.Name = "lcd_dac";
          field.Type = TType.I16;
          field.ID = 25;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Lcd_dac, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.C10)
        {
          field.Name = "C10";
          field.Type = TType.Double;
          field.ID = 26;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(C10, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Cel)
        {
          field.Name = "Cel";
          field.Type = TType.Double;
          field.ID = 27;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Cel, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.bistat_dacgain)
        {
          field.Name = "bistat_dacgain";
          field.Type = TType.Double;
          field.ID = 28;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Bistat_dacgain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.ac_dacgain)
        {
          field.Name = "ac_dacgain";
          field.Type = TType.Double;
          field.ID = 29;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Ac_dacgain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.Bstr_offset)
        {
          field.Name = "Bstr_offset";
          field.Type = TType.Double;
          field.ID = 30;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Bstr_offset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.ac_dac)
        {
          field.Name = "ac_dac";
          field.Type = TType.I16;
          field.ID = 31;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Ac_dac, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.ac_dacAC)
        {
          field.Name = "ac_dacAC";
          field.Type = TType.I16;
          field.ID = 32;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Ac_dacAC, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.calstatus)
        {
          field.Name = "calstatus";
          field.Type = TType.I16;
          field.ID = 33;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Calstatus, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.dac_fine)
        {
          field.Name = "dac_fine";
          field.Type = TType.I16;
          field.ID = 34;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Dac_fine, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.adc1a)
        {
          field.Name = "adc1a";
          field.Type = TType.I16;
          field.ID = 35;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Adc1a, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.adc1b)
        {
          field.Name = "adc1b";
          field.Type = TType.I16;
          field.ID = 36;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Adc1b, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.adc2a)
        {
          field.Name = "adc2a";
          field.Type = TType.I16;
          field.ID = 37;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Adc2a, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.adc2b)
        {
          field.Name = "adc2b";
          field.Type = TType.I16;
          field.ID = 38;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Adc2b, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.bistat_dac)
        {
          field.Name = "bistat_dac";
          field.Type = TType.I16;
          field.ID = 39;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Bistat_dac, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The I16 element type matches ReadI16Async in ReadAsync case 40. For example, the list
        // {5, -2} produces a header with count 2 followed by the two shorts.
        if (Trimdacs != null && __isset.trimdacs)
        {
          field.Name = "trimdacs";
          field.Type = TType.List;
          field.ID = 40;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.I16, Trimdacs.Count), cancellationToken);
            foreach (short _iter47 in Trimdacs)
            {
              await oprot.WriteI16Async(_iter47, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.fs_dac_offset)
        {
          field.Name = "fs_dac_offset";
          field.Type = TType.I16;
          field.ID = 41;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Fs_dac_offset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.fs_dac_gain)
        {
          field.Name = "fs_dac_gain";
          field.Type = TType.I16;
          field.ID = 42;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Fs_dac_gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.pi_id)
        {
          field.Name = "pi_id";
          field.Type = TType.I16;
          field.ID = 43;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Pi_id, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (Wdata1 != null && __isset.wdata1)
        {
          field.Name = "wdata1";
          field.Type = TType.List;
          field.ID = 44;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.I16, Wdata1.Count), cancellationToken);
            foreach (short _iter48 in Wdata1)
            {
              await oprot.WriteI16Async(_iter48, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Byte-typed fields pass the sbyte through unchanged, so -1 here is read back as -1.
        if (__isset.hdacoffset)
        {
          field.Name = "hdacoffset";
          field.Type = TType.Byte;
          field.ID = 45;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(Hdacoffset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.b1)
        {
          field.Name = "b1";
          field.Type = TType.Byte;
          field.ID = 46;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteByteAsync(B1, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.fs_adc_Xoffset)
        {
          field.Name = "fs_adc_Xoffset";
          field.Type = TType.Double;
          field.ID = 47;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Fs_adc_Xoffset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.fs_adc_Xgain)
        {
          field.Name = "fs_adc_Xgain";
          field.Type = TType.Double;
          field.ID = 48;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Fs_adc_Xgain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.fs_adc_Yoffset)
        {
          field.Name = "fs_adc_Yoffset";
          field.Type = TType.Double;
          field.ID = 49;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Fs_adc_Yoffset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.fs_adc_Ygain)
        {
          field.Name = "fs_adc_Ygain";
          field.Type = TType.Double;
          field.ID = 50;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Fs_adc_Ygain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (Fdata1 != null && __isset.fdata1)
        {
          field.Name = "fdata1";
          field.Type = TType.List;
          field.ID = 51;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Double, Fdata1.Count), cancellationToken);
            foreach (double _iter49 in Fdata1)
            {
              await oprot.WriteDoubleAsync(_iter49, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.calavail)
        {
          field.Name = "calavail";
          field.Type = TType.I16;
          field.ID = 52;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI16Async(Calavail, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (PGAresiduals != null && __isset.PGAresiduals)
        {
          field.Name = "PGAresiduals";
          field.Type = TType.List;
          field.ID = 53;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            // Struct is the element type. Each element writes itself as a full nested struct, so
            // every element must be non-null.
            await oprot.WriteListBeginAsync(new TList(TType.Struct, PGAresiduals.Count), cancellationToken);
            foreach (TArray _iter50 in PGAresiduals)
            {
              await _iter50.WriteAsync(oprot, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (CR_Cf != null && __isset.CR_Cf)
        {
          field.Name = "CR_Cf";
          field.Type = TType.List;
          field.ID = 54;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Struct, CR_Cf.Count), cancellationToken);
            foreach (TArray _iter51 in CR_Cf)
            {
              await _iter51.WriteAsync(oprot, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // EIS is the last list field. Its entries go out in list order through
        // EISEntry.WriteAsync.
        if (EIS != null && __isset.EIS)
        {
          field.Name = "EIS";
          field.Type = TType.List;
          field.ID = 55;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Struct, EIS.Count), cancellationToken);
            foreach (EISEntry _iter52 in EIS)
            {
              await _iter52.WriteAsync(oprot, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The trailing double fields, IDs 56 to 61, follow the same flag-only rule as the other
        // scalars.
        if (__isset.anoutoffset)
        {
          field.Name = "anoutoffset";
          field.Type = TType.Double;
          field.ID = 56;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Anoutoffset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.anoutgain)
        {
          field.Name = "anoutgain";
          field.Type = TType.Double;
          field.ID = 57;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(Anoutgain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.an1gain)
        {
          field.Name = "an1gain";
          field.Type = TType.Double;
          field.ID = 58;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(An1gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.an2gain)
        {
          field.Name = "an2gain";
          field.Type = TType.Double;
          field.ID = 59;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(An2gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.an1offset)
        {
          field.Name = "an1offset";
          field.Type = TType.Double;
          field.ID = 60;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(An1offset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.an2offset)
        {
          field.Name = "an2offset";
          field.Type = TType.Double;
          field.ID = 61;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteDoubleAsync(An2offset, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker tells ReadAsync's loop to end. Without it, the reader would take the
        // struct end for another field header.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        // Restores the depth counter whether writing completed or threw.
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds a one-line summary of the fields WriteAsync would send, using the same flag and null
    /// tests and the same ID order. Labels use the property spelling, such as Config1, not the wire
    /// name config1. With only HasData set to true and R_id set to 7, the result is
    /// "CalibrationData(HasData: True, R_id: 7)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("CalibrationData(");
      // __first suppresses the separator before the first printed field, so a comma appears only
      // between entries. With no field set, the output is just "CalibrationData()".
      bool __first = true;
      if (__isset.HasData)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("HasData: ");
        // StringBuilder.Append(bool) prints True or False.
        __sb.Append(HasData);
      }
      if (__isset.Rsize)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rsize: ");
        __sb.Append(Rsize);
      }
      if (__isset.R_id)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("R_id: ");
        __sb.Append(R_id);
      }
      if (__isset.config1)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Config1: ");
        __sb.Append(Config1);
      }
      if (__isset.config2)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Config2: ");
        __sb.Append(Config2);
      }
      if (PGAx != null && __isset.PGAx)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PGAx: ");
        // The text of the nested struct comes from RPGAdata's own ToString.
        __sb.Append(PGAx== null ? "<null>" : PGAx.ToString());
      }
      if (PGAy != null && __isset.PGAy)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PGAy: ");
        __sb.Append(PGAy== null ? "<null>" : PGAy.ToString());
      }
      if (__isset.Pdac_offset_code)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Pdac_offset_code: ");
        __sb.Append(Pdac_offset_code);
      }
      if (__isset.Pdac_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Pdac_gain: ");
        // Append(double) formats with the current culture, so the decimal separator can differ
        // between machines. Keep that in mind before parsing this output.
        __sb.Append(Pdac_gain);
      }
      if (__isset.electrometer_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Electrometer_offset: ");
        __sb.Append(Electrometer_offset);
      }
      if (__isset.electrometer_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Electrometer_gain: ");
        __sb.Append(Electrometer_gain);
      }
      if (__isset.CA_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CA_offset: ");
        __sb.Append(CA_offset);
      }
      if (__isset.CA_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CA_gain: ");
        __sb.Append(CA_gain);
      }
      if (CR_offset != null && __isset.CR_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CR_offset: ");
        // The list is passed to Append as an object, so its text comes from the list type's own
        // ToString.
        __sb.Append(CR_offset);
      }
      if (CR_gain != null && __isset.CR_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CR_gain: ");
        __sb.Append(CR_gain);
      }
      if (E_offset != null && __isset.E_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E_offset: ");
        __sb.Append(E_offset);
      }
      if (E_gain != null && __isset.E_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E_gain: ");
        __sb.Append(E_gain);
      }
      if (Bistat_offset != null && __isset.Bistat_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bistat_offset: ");
        __sb.Append(Bistat_offset);
      }
      if (Bistat_gain != null && __isset.Bistat_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bistat_gain: ");
        __sb.Append(Bistat_gain);
      }
      if (__isset.Cfb)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cfb: ");
        __sb.Append(Cfb);
      }
      if (__isset.Cp)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cp: ");
        __sb.Append(Cp);
      }
      if (__isset.Ls10)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ls10: ");
        __sb.Append(Ls10);
      }
      if (__isset.Ls_1)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ls_1: ");
        __sb.Append(Ls_1);
      }
      if (__isset.Rfb)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Rfb: ");
        __sb.Append(Rfb);
      }
      if (__isset.lcd_dac)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Lcd_dac: ");
        __sb.Append(Lcd_dac);
      }
      if (__isset.C10)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("C10: ");
        __sb.Append(C10);
      }
      if (__isset.Cel)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cel: ");
        __sb.Append(Cel);
      }
      if (__isset.bistat_dacgain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bistat_dacgain: ");
        __sb.Append(Bistat_dacgain);
      }
      if (__isset.ac_dacgain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ac_dacgain: ");
        __sb.Append(Ac_dacgain);
      }
      if (__isset.Bstr_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bstr_offset: ");
        __sb.Append(Bstr_offset);
      }
      if (__isset.ac_dac)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ac_dac: ");
        __sb.Append(Ac_dac);
      }
      if (__isset.ac_dacAC)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ac_dacAC: ");
        __sb.Append(Ac_dacAC);
      }
      if (__isset.calstatus)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Calstatus: ");
        __sb.Append(Calstatus);
      }
      if (__isset.dac_fine)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Dac_fine: ");
        __sb.Append(Dac_fine);
      }
      if (__isset.adc1a)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Adc1a: ");
        __sb.Append(Adc1a);
      }
      if (__isset.adc1b)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Adc1b: ");
        __sb.Append(Adc1b);
      }
      if (__isset.adc2a)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Adc2a: ");
        __sb.Append(Adc2a);
      }
      if (__isset.adc2b)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Adc2b: ");
        __sb.Append(Adc2b);
      }
      if (__isset.bistat_dac)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Bistat_dac: ");
        __sb.Append(Bistat_dac);
      }
      if (Trimdacs != null && __isset.trimdacs)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Trimdacs: ");
        __sb.Append(Trimdacs);
      }
      if (__isset.fs_dac_offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fs_dac_offset: ");
        __sb.Append(Fs_dac_offset);
      }
      if (__isset.fs_dac_gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fs_dac_gain: ");
        __sb.Append(Fs_dac_gain);
      }
      if (__isset.pi_id)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Pi_id: ");
        __sb.Append(Pi_id);
      }
      if (Wdata1 != null && __isset.wdata1)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Wdata1: ");
        __sb.Append(Wdata1);
      }
      if (__isset.hdacoffset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Hdacoffset: ");
        // The sbyte prints as a signed decimal, such as -5.
        __sb.Append(Hdacoffset);
      }
      if (__isset.b1)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("B1: ");
        __sb.Append(B1);
      }
      if (__isset.fs_adc_Xoffset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fs_adc_Xoffset: ");
        __sb.Append(Fs_adc_Xoffset);
      }
      if (__isset.fs_adc_Xgain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fs_adc_Xgain: ");
        __sb.Append(Fs_adc_Xgain);
      }
      if (__isset.fs_adc_Yoffset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fs_adc_Yoffset: ");
        __sb.Append(Fs_adc_Yoffset);
      }
      if (__isset.fs_adc_Ygain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fs_adc_Ygain: ");
        __sb.Append(Fs_adc_Ygain);
      }
      if (Fdata1 != null && __isset.fdata1)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Fdata1: ");
        __sb.Append(Fdata1);
      }
      if (__isset.calavail)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Calavail: ");
        __sb.Append(Calavail);
      }
      if (PGAresiduals != null && __isset.PGAresiduals)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PGAresiduals: ");
        __sb.Append(PGAresiduals);
      }
      if (CR_Cf != null && __isset.CR_Cf)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CR_Cf: ");
        __sb.Append(CR_Cf);
      }
      if (EIS != null && __isset.EIS)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EIS: ");
        // EIS is printed as an object, like the other lists, rather than entry by entry.
        __sb.Append(EIS);
      }
      if (__isset.anoutoffset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Anoutoffset: ");
        __sb.Append(Anoutoffset);
      }
      if (__isset.anoutgain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Anoutgain: ");
        __sb.Append(Anoutgain);
      }
      if (__isset.an1gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("An1gain: ");
        __sb.Append(An1gain);
      }
      if (__isset.an2gain)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("An2gain: ");
        __sb.Append(An2gain);
      }
      if (__isset.an1offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("An1offset: ");
        __sb.Append(An1offset);
      }
      if (__isset.an2offset)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("An2offset: ");
        __sb.Append(An2offset);
      }
      // Closes the parenthesis opened in the text that the StringBuilder was created with.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

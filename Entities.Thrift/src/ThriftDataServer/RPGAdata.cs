/*
 * Wire struct for the calibration of one programmable-gain amplifier (CalibrationData.PGAx and
 * PGAy): the offset per gain step in field 1 and the gain per step in field 2, as doubles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;

namespace ThriftDataServer
{
  public class RPGAdata : TBase
  {
    private List<double> _offset;
    private List<double> _gain;

    public List<double> Offset
    {
      get
      {
        return _offset;
      }
      set
      {
        __isset.offset = true;
        this._offset = value;
      }
    }

    public List<double> Gain
    {
      get
      {
        return _gain;
      }
      set
      {
        __isset.gain = true;
        this._gain = value;
      }
    }


    public Isset __isset;
    public struct Isset
    {
      public bool offset;
      public bool gain;
    }

    public RPGAdata()
    {
    }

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
              if (field.Type == TType.List)
              {
                {
                  var _list10 = await iprot.ReadListBeginAsync(cancellationToken);
                  Offset = new List<double>(_list10.Count);
                  for(int _i11 = 0; _i11 < _list10.Count; ++_i11)
                  {
                    double _elem12;
                    _elem12 = await iprot.ReadDoubleAsync(cancellationToken);
                    Offset.Add(_elem12);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.List)
              {
                {
                  var _list13 = await iprot.ReadListBeginAsync(cancellationToken);
                  Gain = new List<double>(_list13.Count);
                  for(int _i14 = 0; _i14 < _list13.Count; ++_i14)
                  {
                    double _elem15;
                    _elem15 = await iprot.ReadDoubleAsync(cancellationToken);
                    Gain.Add(_elem15);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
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

    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp16 = new TStruct("RPGAdata");
        await oprot.WriteStructBeginAsync(tmp16, cancellationToken);
        var tmp17 = new TField();
        if((Offset != null) && __isset.offset)
        {
          tmp17.Name = "offset";
          tmp17.Type = TType.List;
          tmp17.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp17, cancellationToken);
          await oprot.WriteListBeginAsync(new TList(TType.Double, Offset.Count), cancellationToken);
          foreach (double _iter18 in Offset)
          {
            await oprot.WriteDoubleAsync(_iter18, cancellationToken);
          }
          await oprot.WriteListEndAsync(cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((Gain != null) && __isset.gain)
        {
          tmp17.Name = "gain";
          tmp17.Type = TType.List;
          tmp17.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp17, cancellationToken);
          await oprot.WriteListBeginAsync(new TList(TType.Double, Gain.Count), cancellationToken);
          foreach (double _iter19 in Gain)
          {
            await oprot.WriteDoubleAsync(_iter19, cancellationToken);
          }
          await oprot.WriteListEndAsync(cancellationToken);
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

    public override string ToString()
    {
      var tmp20 = new StringBuilder("RPGAdata(");
      int tmp21 = 0;
      if((Offset != null) && __isset.offset)
      {
        if(0 < tmp21++) { tmp20.Append(", "); }
        tmp20.Append("Offset: ");
        Offset.ToString(tmp20);
      }
      if((Gain != null) && __isset.gain)
      {
        if(0 < tmp21++) { tmp20.Append(", "); }
        tmp20.Append("Gain: ");
        Gain.ToString(tmp20);
      }
      tmp20.Append(')');
      return tmp20.ToString();
    }
  }

}

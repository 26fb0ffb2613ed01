/*
 * Wire struct for one point of the impedance calibration (CalibrationData.EIS): the frequency,
 * the gain correction and the phase correction, as doubles in fields 1 to 3.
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
  public class EISEntry : TBase
  {
    private double _frequency;
    private double _gain;
    private double _phase;

    public double Frequency
    {
      get
      {
        return _frequency;
      }
      set
      {
        __isset.frequency = true;
        this._frequency = value;
      }
    }

    public double Gain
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

    public double Phase
    {
      get
      {
        return _phase;
      }
      set
      {
        __isset.phase = true;
        this._phase = value;
      }
    }


    public Isset __isset;
    public struct Isset
    {
      public bool frequency;
      public bool gain;
      public bool phase;
    }

    public EISEntry()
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
              if (field.Type == TType.Double)
              {
                Frequency = await iprot.ReadDoubleAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.Double)
              {
                Gain = await iprot.ReadDoubleAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.Double)
              {
                Phase = await iprot.ReadDoubleAsync(cancellationToken);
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
        var tmp23 = new TStruct("EISEntry");
        await oprot.WriteStructBeginAsync(tmp23, cancellationToken);
        var tmp24 = new TField();
        if(__isset.frequency)
        {
          tmp24.Name = "frequency";
          tmp24.Type = TType.Double;
          tmp24.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp24, cancellationToken);
          await oprot.WriteDoubleAsync(Frequency, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.gain)
        {
          tmp24.Name = "gain";
          tmp24.Type = TType.Double;
          tmp24.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp24, cancellationToken);
          await oprot.WriteDoubleAsync(Gain, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.phase)
        {
          tmp24.Name = "phase";
          tmp24.Type = TType.Double;
          tmp24.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp24, cancellationToken);
          await oprot.WriteDoubleAsync(Phase, cancellationToken);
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
      var tmp25 = new StringBuilder("EISEntry(");
      int tmp26 = 0;
      if(__isset.frequency)
      {
        if(0 < tmp26++) { tmp25.Append(", "); }
        tmp25.Append("Frequency: ");
        Frequency.ToString(tmp25);
      }
      if(__isset.gain)
      {
        if(0 < tmp26++) { tmp25.Append(", "); }
        tmp25.Append("Gain: ");
        Gain.ToString(tmp25);
      }
      if(__isset.phase)
      {
        if(0 < tmp26++) { tmp25.Append(", "); }
        tmp25.Append("Phase: ");
        Phase.ToString(tmp25);
      }
      tmp25.Append(')');
      return tmp25.ToString();
    }
  }

}

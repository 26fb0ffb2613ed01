/*
 * Wire struct for one row of calibration numbers, used for the PGAresiduals and CR_Cf lists of
 * CalibrationData: a list of doubles in field 1.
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
  /// <summary>
  /// Holds its list behind a set flag so the writer can tell an unset list from an assigned one;
  /// the setter raises the flag, and nothing in this class clears it.
  /// </summary>
  public class TArray : TBase
  {
    private List<double> _Values;

    public List<double> Values
    {
      get
      {
        return _Values;
      }
      set
      {
        // Assigning null still raises the flag, but WriteAsync and ToString also test for null, so
        // a null list is left out of their output.
        __isset.Values = true;
        this._Values = value;
      }
    }


    public Isset __isset;
    public struct Isset
    {
      public bool Values;
    }

    public TArray()
    {
    }

    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // Counts one level of struct nesting on the protocol, which checks it against its recursion
      // limit; the finally lowers it again even when reading fails.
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
                  var _list1 = await iprot.ReadListBeginAsync(cancellationToken);
                  // A new list replaces any earlier one, so a repeated field 1 keeps only its last
                  // list; a count of 0 gives an empty list with the flag set.
                  Values = new List<double>(_list1.Count);
                  for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
                  {
                    double _elem3;
                    _elem3 = await iprot.ReadDoubleAsync(cancellationToken);
                    Values.Add(_elem3);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              }
              else
              {
                // A field 1 of another type is skipped instead of failing the read, which leaves
                // Values null and unset.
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
        var tmp4 = new TStruct("TArray");
        await oprot.WriteStructBeginAsync(tmp4, cancellationToken);
        var tmp5 = new TField();
        // An empty but assigned list is still written, as a list header with count 0.
        if((Values != null) && __isset.Values)
        {
          tmp5.Name = "Values";
          tmp5.Type = TType.List;
          tmp5.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp5, cancellationToken);
          await oprot.WriteListBeginAsync(new TList(TType.Double, Values.Count), cancellationToken);
          foreach (double _iter6 in Values)
          {
            await oprot.WriteDoubleAsync(_iter6, cancellationToken);
          }
          await oprot.WriteListEndAsync(cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker is what ends the reader's field loop; without it a reader would run on
        // into the data that follows.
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
      var tmp7 = new StringBuilder("TArray(");
      int tmp8 = 0;
      if((Values != null) && __isset.Values)
      {
        // With only one field the counter is 0 on its single use here, so no separator is ever
        // added.
        if(0 < tmp8++) { tmp7.Append(", "); }
        tmp7.Append("Values: ");
        Values.ToString(tmp7);
      }
      tmp7.Append(')');
      return tmp7.ToString();
    }
  }

}

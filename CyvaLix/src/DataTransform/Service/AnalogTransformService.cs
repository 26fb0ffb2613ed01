/*
 * Evaluates user formulas on analog data and decides which transforms in a list can run against a
 * given set of columns. CheckTransformListApplicable sets each transform's applied flag.
 * ApplyTransForm then computes the formula, either from values passed directly or from values
 * picked by column position.
 */
using System;
using System.Linq;
using CyvaLix.DataTransform.Interfaces;
using System.Data.SQLite;

namespace CyvaLix.DataTransform.Service
{
    class AnalogTransformService : IDataTransformService
    {
        public double ApplyTransForm(IDataTransform dataTransform, Double x, Double y, Double z)
        {
            // Starting from y means _none and any unlisted type return y unchanged.
            Double result = y;
            switch (dataTransform.transformType)
            {
                case DataTransformType._none:
                    break;
                case DataTransformType._translin:
                    // For A = 1, B = 2 and y = 3, the result is 7.
                    result = dataTransform.A + dataTransform.B * y;
                    break;
                case DataTransformType._transexp:
                    // The cast rounds the exponential to float precision before it is widened back
                    // to double.
                    result = (float)Math.Exp(dataTransform.A + dataTransform.B * y);
                    break;
                case DataTransformType._trans10exp:
                    // Computes 10^(A + B*y) as exp(ln 10 · (A + B*y)); for A = 0, B = 1 and y = 2,
                    // that is 100.
                    result = (float)Math.Exp(Math.Log(10) * (dataTransform.A + dataTransform.B * y));
                    break;
                case DataTransformType._translinX:
                    result = dataTransform.A + dataTransform.B * y + dataTransform.C * x;
                    break;
            }
            return result;
        }

        public double ApplyTransForm(IDataTransform dataTransform, Double[] values, Database.Column[] columns)
        {
            // values must line up by position with columns, and a configured column absent from
            // columns reads as 0. For columns [Time, Analog1] and values [5, 0.2], y = Analog1
            // yields 0.2.
            var indexOfX = Array.IndexOf(columns, dataTransform.x);
            var x = (indexOfX >= 0) ? values[indexOfX] : 0;
            var indexOfY = Array.IndexOf(columns, dataTransform.y);
            var y = (indexOfY >= 0) ? values[indexOfY] : 0;
            var indexOfZ = Array.IndexOf(columns, dataTransform.z);
            var z = (indexOfZ >= 0) ? values[indexOfZ] : 0;

            return ApplyTransForm(dataTransform, x, y, z);
        }

        #region checks
        public void CheckTransformListApplicable(IDataTransformList dataTransformList, Database.Column[] columnlist)
        {
            if (dataTransformList != null && dataTransformList.Count() > 0)
            {
                for (int i = 0; i < dataTransformList.Count(); i++)
                {
                    var t = dataTransformList.Item(i);
                    // Reset first, so a transform whose target is Zero, or whose columns are
                    // missing, ends up unapplied even if an earlier check set the flag.
                    t.applied = false;
                    if (t.targetColumn != Database.Column.Zero)
                        t.applied = columnlist.Contains(t.targetColumn) && CheckCalcColumns(t, columnlist);
                }
            }
        }

        /// <summary>
        /// Requires only the columns each formula reads: y for the single-input forms, and both y
        /// and x for _translinX. _none and any other type give false.
        /// </summary>
        private bool CheckCalcColumns(IDataTransform dataTransform, Database.Column[] columns)
        {
            Boolean result = false;
            switch (dataTransform.transformType)
            {
                case DataTransformType._translin:
                case DataTransformType._transexp:
                case DataTransformType._trans10exp:
                    result = columns.Contains(dataTransform.y);
                    break;
                case DataTransformType._translinX:
                    result = columns.Contains(dataTransform.y) && columns.Contains(dataTransform.x);
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion

    }
}

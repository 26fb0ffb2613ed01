/*
 * Maps the formula text of an analog transform to its DataTransformType, and gives _none for any
 * text not in the fixed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyvaLix.DataTransform
{
    public enum DataTransformType
    {
        _none,
        _translin,
        _transexp,
        _trans10exp,
        _translinX
    }

    public static class DataTransformConfig
    {
        #region config switches from string
        private class TransformStringConfig
        {
            #region Properties
            public DataTransformType transformType;
            public String transformString;
            #endregion
        }

        /// <summary>
        /// Each string must match exactly, including spaces and case, and every type listed here
        /// needs a case in AnalogTransformService; without one, the service returns y unchanged.
        /// </summary>
        private readonly static List<TransformStringConfig> transformStringConfigs = new List<TransformStringConfig>()
        { new TransformStringConfig(){ transformType =  DataTransformType._translin,transformString = "A + B*y"},
          new TransformStringConfig(){ transformType = DataTransformType._transexp, transformString = "exp(A + B*y)"},
          new TransformStringConfig(){ transformType = DataTransformType._trans10exp, transformString = "10^(A + B*y)"},
	      new TransformStringConfig(){transformType = DataTransformType._translinX, transformString = "A + B*y + C*x"}
        };

        /// <summary>
        /// Uses ordinal string equality, so "A + B*y" gives _translin, while "A+B*y" or null gives
        /// _none.
        /// </summary>
        public static DataTransformType GetTransformType(string transformString)
        {
            return ((transformStringConfigs.Count(x => x.transformString == transformString) == 0 ? DataTransformType._none : transformStringConfigs.First(x => x.transformString == transformString).transformType));
        }
        #endregion
    }
}

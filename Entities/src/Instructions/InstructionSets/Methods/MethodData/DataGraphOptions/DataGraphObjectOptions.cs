/*
 * Builds fixed axis assignments for result charts. Each static method creates a new
 * DataGraphOptionsSet.DataGraphObject from three DataType values, ordered horizontal, main
 * vertical, second vertical, and returns it. Method names list the main vertical quantity before
 * the horizontal one, so GetGraphObject_I_E passes Potential then Current, and any trailing part
 * fills the second vertical slot. DataType.Undefined fills that slot when no second quantity is
 * wanted. The DataGraphOptionsSet_ classes choose among these methods by transform and by the
 * biStat flag, which is why corrected-potential and Current2 variants come in parallel families.
 * Each call uses new, so callers own the returned object and changing it never affects later
 * calls.
 */
namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions
{
    public static class DataGraphObjectOptions
    {
        #region Ringdisk (I_E, LogI_E)
        /// <summary>
        /// Plain current against potential: Potential on the horizontal axis, Current on the main
        /// vertical axis, and no second vertical quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_I_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.Current,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// Same chart as GetGraphObject_I_E, but PotentialCorrection replaces Potential on the
        /// horizontal axis; the current axis and the empty second axis stay the same.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_I_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.Current,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// Adds Current2 on the second vertical axis, so both current readings share one plain
        /// potential axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_I_E_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.Current,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// Corrected-potential form of the two-current chart: PotentialCorrection horizontal,
        /// Current main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_I_ECorrection_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.Current,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (IDensity_E, LogIDensity_E)
        /// <summary>
        /// Current density instead of raw current against Potential; the second vertical slot is
        /// left Undefined.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_IDensity_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.CurrentDensity,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// CurrentDensity on the main vertical axis and Current2 on the second vertical axis,
        /// against plain Potential. The second axis holds Current2, not a second density.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_IDensity_E_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.CurrentDensity,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// PotentialCorrection horizontal with CurrentDensity main vertical and no second vertical
        /// quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_IDensity_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.CurrentDensity,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// Combines the corrected potential axis, current density and Current2 in one chart.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_IDensity_ECorrection_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.CurrentDensity,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (E_I, E_LogI)
        /// <summary>
        /// Swapped axes: the name E_I puts potential on the vertical, so Current is passed first as
        /// the horizontal quantity and Potential second.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_E_I()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Current,
                DataType.Potential,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// Swapped-axis chart with Current horizontal and PotentialCorrection on the main vertical
        /// axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_ECorrection_I()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Current,
                DataType.PotentialCorrection,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// CurrentDensity horizontal and Potential main vertical, with no second vertical quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_E_IDensity()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.CurrentDensity,
                DataType.Potential,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// CurrentDensity horizontal, Potential main vertical and Current2 on the second vertical
        /// axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_E_IDensityI2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.CurrentDensity,
                DataType.Potential,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// Current horizontal, PotentialCorrection main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_ECorrection_I_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Current,
                DataType.PotentialCorrection,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// Current horizontal, plain Potential main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_E_I_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Current,
                DataType.Potential,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// CurrentDensity horizontal with PotentialCorrection main vertical and nothing on the
        /// second axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_ECorrection_IDensity()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.CurrentDensity,
                DataType.PotentialCorrection,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// CurrentDensity horizontal, PotentialCorrection main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetGraphObject_ECorrection_IDensity_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.CurrentDensity,
                DataType.PotentialCorrection,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (LogI_E)
        /// <summary>
        /// From here on, methods use the GetDataGraphObject_ prefix instead of GetGraphObject_, so
        /// both prefixes must be searched when looking for a variant. The logarithm is carried by
        /// the DataType value LogCurrent itself, and nothing here sets an axis scale; Potential is
        /// horizontal.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogI_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.LogCurrent,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrent on the main vertical axis against PotentialCorrection, with no second
        /// vertical quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogI_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.LogCurrent,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrentDensity on the main vertical axis against plain Potential.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogIDensity_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.LogCurrentDensity,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrentDensity main vertical with Current2 on the second axis; the second axis holds
        /// Current2, not a log form of it.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogIDensity_E_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.LogCurrentDensity,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrent main vertical with Current2 second vertical, both against plain Potential.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogI_E_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.LogCurrent,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// PotentialCorrection horizontal, LogCurrent main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogI_ECorrection_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.LogCurrent,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// PotentialCorrection horizontal, LogCurrentDensity main vertical, nothing on the second
        /// vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogIDensity_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.LogCurrentDensity,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// PotentialCorrection, LogCurrentDensity and Current2 in one chart.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogIDensity_ECorrection_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.LogCurrentDensity,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (E_LogI)
        /// <summary>
        /// Swapped log form: LogCurrent is horizontal and Potential is on the main vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_E_LogI()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrent,
                DataType.Potential,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrentDensity horizontal, Potential main vertical, no second quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_E_LogIDensity()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrentDensity,
                DataType.Potential,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrentDensity horizontal, Potential main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_E_LogIDensity_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrentDensity,
                DataType.Potential,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrent horizontal, PotentialCorrection main vertical, no second quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ECorrection_LogI()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrent,
                DataType.PotentialCorrection,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrentDensity horizontal, PotentialCorrection main vertical, no second quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ECorrection_LogIDensity()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrentDensity,
                DataType.PotentialCorrection,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrentDensity horizontal, PotentialCorrection main vertical, Current2 second
        /// vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ECorrection_LogIDensity_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrentDensity,
                DataType.PotentialCorrection,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrent horizontal, PotentialCorrection main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ECorrection_LogI_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrent,
                DataType.PotentialCorrection,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// LogCurrent horizontal, plain Potential main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_E_LogI_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogCurrent,
                DataType.Potential,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (I_T)
        /// <summary>
        /// Time series: Time on the horizontal axis with Current on the main vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_I_T()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Current,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// Time horizontal with CurrentDensity on the main vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_IDensity_T()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.CurrentDensity,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// Time horizontal, with Current and Current2 on the two vertical axes.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_I_T_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Current,
                DataType.Current2);

            return dataGraphObject;
        }

        /// <summary>
        /// Time horizontal, CurrentDensity main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_IDensity_T_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.CurrentDensity,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (E_T)
        /// <summary>
        /// Time horizontal with Potential on the main vertical axis. DataGraphOptionsSet_E_T
        /// assigns this before its switch and returns it for DGT_None when biStat is false.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_E_T()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Potential,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// DataGraphOptionsSet_E_T picks this when biStat is true and the transform is DGT_None or
        /// any value it does not list. It adds Current2 on the second vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_E_T_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Potential,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (ECorrection_T)
        /// <summary>
        /// PotentialCorrection over Time; DataGraphOptionsSet_E_T returns it for DGT_ECorrection
        /// when biStat is false.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ECorrection_T()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.PotentialCorrection,
                DataType.Undefined);

            return dataGraphObject;
        }

        /// <summary>
        /// The DGT_ECorrection choice in DataGraphOptionsSet_E_T when biStat is true: Time
        /// horizontal, PotentialCorrection main vertical, Current2 second vertical.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ECorrection_T_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.PotentialCorrection,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Ringdisk (I_T_E)
        /// <summary>
        /// Current and potential are plotted against one time base, with Potential on the second
        /// vertical axis. Unlike the _I2 variants, the third slot holds potential rather than
        /// Current2.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_I_T_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Current,
                DataType.Potential);

            return dataGraphObject;
        }

        /// <summary>
        /// Same layout as GetDataGraphObject_I_T_E, with CurrentDensity in place of Current.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_IDensity_T_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.CurrentDensity,
                DataType.Potential);

            return dataGraphObject;
        }

        /// <summary>
        /// Time horizontal, CurrentDensity main vertical, PotentialCorrection on the second
        /// vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_IDensity_T_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.CurrentDensity,
                DataType.PotentialCorrection);

            return dataGraphObject;
        }

        /// <summary>
        /// Time horizontal, Current main vertical, PotentialCorrection on the second vertical axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_I_T_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Current,
                DataType.PotentialCorrection);

            return dataGraphObject;
        }
        #endregion

        #region DCTest/OCPTest (ΔtΔE_E)
        /// <summary>
        /// DeltaTimeDeltaE on the main vertical axis against Potential. DataGraphOptionsSet_dtdE_E
        /// uses this as its starting value and returns it for DGT_None when biStat is false.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_DeltaTDeltaE_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.DeltaTimeDeltaE,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region DCTest/OCPTest (ΔtΔE_ECorrection)
        /// <summary>
        /// Corrected-potential form that DataGraphOptionsSet_dtdE_E returns for DGT_ECorrection
        /// when biStat is false.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_DeltaTDelta_ECorrection()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.DeltaTimeDeltaE,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region DCTest/OCPTest (ΔtΔE_E_I2)
        /// <summary>
        /// Adds Current2 on the second vertical axis. DataGraphOptionsSet_dtdE_E picks it for
        /// DGT_None, or for any transform it does not list, when biStat is true.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_DeltaTDeltaE_E_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.DeltaTimeDeltaE,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region DCTest/OCPTest (ΔtΔE_ECorrection_I2)
        /// <summary>
        /// PotentialCorrection horizontal, DeltaTimeDeltaE main vertical, Current2 second vertical;
        /// this is the DGT_ECorrection choice when biStat is true.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_DeltaTDeltaE_ECorrection_I2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.PotentialCorrection,
                DataType.DeltaTimeDeltaE,
                DataType.Current2);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Rs_T_Cs)
        /// <summary>
        /// Time-based counterpart of GetDataGraphObject_Rs_LogF_Cs: the same two vertical
        /// quantities, with Time instead of LogFrequency on the horizontal axis.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Rs_T_Cs()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.Rs,
                DataType.Cs);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (ZAbs_LogF_Phi)
        /// <summary>
        /// LogFrequency horizontal, LogZAbsolute main vertical, Phase second vertical.
        /// DataGraphOptionsSet_Impedance returns it for DGD_LogZ_Phi_LogF and for any display that
        /// its switch does not list.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_ZAbs_LogF_Phi()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogFrequency,
                DataType.LogZAbsolute,
                DataType.Phase);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Rs_LogF_Cs)
        /// <summary>
        /// LogFrequency horizontal, Rs main vertical, Cs second vertical; returned for
        /// DGD_Rs_Cs_LogF.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Rs_LogF_Cs()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogFrequency,
                DataType.Rs,
                DataType.Cs);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Z1_Z2)
        /// <summary>
        /// Z1 horizontal and NegativeZ2 main vertical. The negation is carried by the DataType, so
        /// this method does no sign change itself; returned for DGD_Z1_Z2.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Z1_Z2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Z1,
                DataType.NegativeZ2,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Y1_Y2)
        /// <summary>
        /// Y1 horizontal and Y2 main vertical, following the vertical-first name pattern, with no
        /// second vertical axis; returned for DGD_Y1_Y2.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Y2_Y1()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Y1,
                DataType.Y2,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Z1_LogF_Z2)
        /// <summary>
        /// LogFrequency horizontal, Z1 main vertical, NegativeZ2 second vertical; returned for
        /// DGD_Z1_Z2_LogF.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Z1_LogF_Z2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogFrequency,
                DataType.Z1,
                DataType.NegativeZ2);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Y1_LogF_Y2)
        /// <summary>
        /// LogFrequency horizontal, Y1 main vertical, and Y2 on the second vertical axis; returned
        /// for DGD_Y1_Y2_LogF.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Y1_LogF_Y2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogFrequency,
                DataType.Y1,
                DataType.Y2);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (LogEpsilon1_LogF_LogEpsilon2)
        /// <summary>
        /// LogFrequency horizontal, LogEpsilon1 main vertical, LogEpsilon2 second vertical; both
        /// vertical quantities are log DataTypes.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_LogEpsilon1_LogF_LogEpsilon2()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogFrequency,
                DataType.LogEpsilon1,
                DataType.LogEpsilon2);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (TanDelta_LogF_CsC0)
        /// <summary>
        /// LogFrequency horizontal, TanDelta main vertical, CsC0 second vertical; returned for
        /// DGD_TanDelta_CsC0_LogF.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_TanDelta_LogF_CsC0()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.LogFrequency,
                DataType.TanDelta,
                DataType.CsC0);

            return dataGraphObject;
        }
        #endregion

        #region Impedance (Cole2_Cole1)
        /// <summary>
        /// Cole1 horizontal and Cole2 main vertical, with no second vertical quantity; returned for
        /// DGD_Cole1_Cole2.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Cole2_Cole1()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Cole1,
                DataType.Cole2,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region CorrosionMeasurement (Rp_T_Cr)
        /// <summary>
        /// Time horizontal, PolarizationResistance main vertical, CorrosionRate second vertical, so
        /// both corrosion results share one time base.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_Rp_T_Cr()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Time,
                DataType.PolarizationResistance,
                DataType.CorrosionRate);

            return dataGraphObject;
        }
        #endregion

        #region AnalogInput (AnalogInput_E)
        /// <summary>
        /// AnalogInputVoltage on the main vertical axis against Potential, with no second vertical
        /// quantity.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_AnalogInput_E()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.Potential,
                DataType.AnalogInputVoltage,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region AnalogInput (AnalogInput_I)
        /// <summary>
        /// AnalogInputVoltage against AnalogInputCurrent; the horizontal quantity is
        /// AnalogInputCurrent, not DataType.Current.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_AnalogInput_I()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.AnalogInputCurrent,
                DataType.AnalogInputVoltage,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion

        #region AnalogInput (AnalogInput_T)
        /// <summary>
        /// AnalogInputVoltage against AnalogInputTime, a DataType separate from the Time used by
        /// the other time-based charts.
        /// </summary>
        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject_AnalogInput_T()
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            dataGraphObject = new DataGraphOptionsSet.DataGraphObject(
                DataType.AnalogInputTime,
                DataType.AnalogInputVoltage,
                DataType.Undefined);

            return dataGraphObject;
        }
        #endregion
    }
}

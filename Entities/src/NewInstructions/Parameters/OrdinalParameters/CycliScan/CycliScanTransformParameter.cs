/*
 * Offers a fixed list of CycliScan transform choices, CSTF_Select followed by CSTF_01 through
 * CSTF_43, as an ordinal parameter. The default constructor hands the static list to the base and
 * then to OrdinalList. The copy constructor takes a list and a source parameter, so DeepCopy can
 * rebuild an instance with the same list and selected index.
 */
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan
{
    /// <summary>
    /// Parameter that specifies the transformation applied to the CycliScan signal.
    /// </summary>
    public class CycliScanTransformParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// Static and readonly, so a single list object serves every default-constructed instance;
        /// CSTF_Select stands first, at index 0.
        /// </summary>
        private static readonly List<Enum> _allEnums = new List<Enum>
        {
            CycliScanTransform.CSTF_Select,
            CycliScanTransform.CSTF_01,
            CycliScanTransform.CSTF_02,
            CycliScanTransform.CSTF_03,
            CycliScanTransform.CSTF_04,
            CycliScanTransform.CSTF_05,
            CycliScanTransform.CSTF_06,
            CycliScanTransform.CSTF_07,
            CycliScanTransform.CSTF_08,
            CycliScanTransform.CSTF_09,
            CycliScanTransform.CSTF_10,
            CycliScanTransform.CSTF_11,
            CycliScanTransform.CSTF_12,
            CycliScanTransform.CSTF_13,
            CycliScanTransform.CSTF_14,
            CycliScanTransform.CSTF_15,
            CycliScanTransform.CSTF_16,
            CycliScanTransform.CSTF_17,
            CycliScanTransform.CSTF_18,
            CycliScanTransform.CSTF_19,
            CycliScanTransform.CSTF_20,
            CycliScanTransform.CSTF_21,
            CycliScanTransform.CSTF_22,
            CycliScanTransform.CSTF_23,
            CycliScanTransform.CSTF_24,
            CycliScanTransform.CSTF_25,
            CycliScanTransform.CSTF_26,
            CycliScanTransform.CSTF_27,
            CycliScanTransform.CSTF_28,
            CycliScanTransform.CSTF_29,
            CycliScanTransform.CSTF_30,
            CycliScanTransform.CSTF_31,
            CycliScanTransform.CSTF_32,
            CycliScanTransform.CSTF_33,
            CycliScanTransform.CSTF_34,
            CycliScanTransform.CSTF_35,
            CycliScanTransform.CSTF_36,
            CycliScanTransform.CSTF_37,
            CycliScanTransform.CSTF_38,
            CycliScanTransform.CSTF_39,
            CycliScanTransform.CSTF_40,
            CycliScanTransform.CSTF_41,
            CycliScanTransform.CSTF_42,
            CycliScanTransform.CSTF_43
        };

        public CycliScanTransformParameter() : base(_allEnums)
        {
            OrdinalList = _allEnums;
        }

        public CycliScanTransformParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
        {
            // The base constructor still receives ordinalList as given, possibly null; only
            // OrdinalList falls back to an empty list.
            OrdinalList = ordinalList ?? new List<Enum>();
        }

        public override object DeepCopy()
        {
            // The object initializer runs after both constructor bodies, so the copied
            // SelectedIndex is applied last, on top of the list just assigned.
            return new CycliScanTransformParameter(OrdinalList, this)
            {
                SelectedIndex = this.SelectedIndex,
            };
        }
    }
}

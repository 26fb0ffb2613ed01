/*
 * Holds the technique choice of a method, whose allowed values depend on the method type.
 * GetAndSetMethodTechniqueEnumsForMethodType replaces OrdinalList with the techniques of one type.
 * LoadProperties restores a saved technique by reading the method type from the same property set,
 * and GetCommArrayValue turns the chosen MethodTechnique into its command byte. DeepCopy rebuilds
 * an instance through the list constructor and keeps the selected index.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters.Exceptions;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base
{
    /// <summary>
    /// Parameter that defines the technique within a method type (e.g. LS_STANDARD, CV_STANDARD).
    /// </summary>
    public class MethodTechniqueParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// Starts with the linear sweep techniques, the same set the MTP_LS case builds, matching
        /// MethodTypeParameter's default index 0, MTP_LS.
        /// </summary>
        private static readonly List<Enum> _allEnums = new List<Enum>
        {
            MethodTechnique.MT_LS_STANDARD,
            MethodTechnique.MT_LS_CURRAVG,
            MethodTechnique.MT_LS_TRUELIN,
            MethodTechnique.MT_LS_GALV
        };

        public MethodTechniqueParameter() : base(_allEnums)
        {
            Name = "Technique";
            DisplayName = Name;
            ParameterID = ParameterID.PID_MethodTechnique;
            IsActiveParameter = true;
            ShowInGrid = false;
            SelectedIndex = 0;
            AccessMode = Enums.AccessMode.PRIMARY;
            CommArrayPriority = CommArrayPriority.First;
            ParameterGroup = ParameterGroup.Technique;
            OrdinalList = _allEnums;
            EnumType = typeof(MethodTechnique);
        }

        /// <summary>
        /// Null becomes an empty list for OrdinalList; the base still receives the raw argument.
        /// </summary>
        public MethodTechniqueParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
        {
            OrdinalList = ordinalList ?? new List<Enum>();
            EnumType = typeof(MethodTechnique);
        }

        /// <summary>
        /// Returns the valid MethodTechnique enums for the given method type
        /// and updates the OrdinalList accordingly.
        /// </summary>
        public List<Enum> GetAndSetMethodTechniqueEnumsForMethodType(MethodType methodType)
        {
            // Each case builds a new list, stores it as OrdinalList and returns that same
            // reference. SelectedIndex is left untouched, so an index chosen under another type
            // keeps its number: index 6 in the nine-entry EA list has no entry in the four-entry
            // LS list.
            switch (methodType)
            {
                case MethodType.MTP_LS:
                    OrdinalList = new List<Enum>
                    {
                        MethodTechnique.MT_LS_STANDARD,
                        MethodTechnique.MT_LS_CURRAVG,
                        MethodTechnique.MT_LS_TRUELIN,
                        MethodTechnique.MT_LS_GALV
                    };
                    return OrdinalList;
                case MethodType.MTP_CV:
                    OrdinalList = new List<Enum>
                    {
                        MethodTechnique.MT_CV_STANDARD,
                        MethodTechnique.MT_CV_CURRAVG,
                        MethodTechnique.MT_CV_TRUELIN,
                        MethodTechnique.MT_CV_GALV
                    };
                    return OrdinalList;
                // Transient is the only type whose list includes the CycliScan technique.
                case MethodType.MTP_TR:
                    OrdinalList = new List<Enum>
                    {
                        MethodTechnique.MT_TR_CHRONOAMP,
                        MethodTechnique.MT_TR_CHRONOPOT,
                        MethodTechnique.MT_TR_MIXEDMODE,
                        MethodTechnique.MT_TR_ELECNOISE,
                        MethodTechnique.MT_TR_CYCLISCAN
                    };
                    return OrdinalList;
                case MethodType.MTP_EA:
                    OrdinalList = new List<Enum>
                    {
                        MethodTechnique.MT_EA_AMPDETECTION,
                        MethodTechnique.MT_EA_DIFFERENTIALPULSE,
                        MethodTechnique.MT_EA_SQUAREWAVE,
                        MethodTechnique.MT_EA_ACVOLTAMMETRY,
                        MethodTechnique.MT_EA_POTSTRIPPING,
                        MethodTechnique.MT_EA_ACDETECTION,
                        MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY,
                        MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER,
                        MethodTechnique.MT_EA_ACVOLTAMMETRY2
                    };
                    return OrdinalList;
                case MethodType.MTP_IM:
                    OrdinalList = new List<Enum>
                    {
                        MethodTechnique.MT_IM_CONSTANTE,
                        MethodTechnique.MT_IM_CONSTANTI,
                        MethodTechnique.MT_IM_POTENTIALSCAN,
                        MethodTechnique.MT_IM_CURRENTSCAN
                    };
                    return OrdinalList;
                case MethodType.MTP_CO:
                    OrdinalList = new List<Enum>
                    {
                        MethodTechnique.MT_CO_EOCMONITOR,
                        MethodTechnique.MT_CO_POLARIZATIONRESISTANCE,
                        MethodTechnique.MT_CO_TAFELPLOT,
                        MethodTechnique.MT_CO_POTENTIODYNAMIC,
                        MethodTechnique.MT_CO_CYCLICPOLARIZATION,
                        MethodTechnique.MT_CO_GALVANICCORROSION,
                        MethodTechnique.MT_CO_CORROSIONRATEMONITOR
                    };
                    return OrdinalList;
            }
            // Reached for any MethodType value without a case; OrdinalList is then left unchanged.
            throw new ArgumentOutOfRangeException(
                nameof(methodType),
                $"Could not find the default MethodTechnique parameters that belong to: {methodType}");
        }

        public override List<InvalidParameterValue> LoadProperties(
            Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
        {
            // Stays empty when loading succeeds or the key is absent.
            var invalidParameterValues = new List<InvalidParameterValue>();

            try
            {
                // Nothing happens when the key built from prefix and suffix is absent, so Value
                // keeps its current setting.
                if (properties.TryGetValue(GetKey(prefix, suffix), out var enums))
                {
                    // NameToEnumType needs the method type, so it is read first from the "Method"
                    // entry and matched against MethodType descriptions. That entry must exist,
                    // since the indexer throws KeyNotFoundException and only InvalidValueException
                    // is caught here.
                    var methodType = (MethodType)EnumHelper.GetEnumValueFromDescriptionWithType(
                        typeof(MethodType), properties["Method"]);

                    var currentMethodTechnique = enums.NameToEnumType(methodType);

                    // A null result leaves Value as it was.
                    if (currentMethodTechnique != null)
                        Value = currentMethodTechnique;
                }
            }
            catch (InvalidValueException ex)
            {
                // Any InvalidValueException from the lookups is returned in the list rather than
                // rethrown, so the caller gets the offending value back.
                invalidParameterValues.Add(ex.InvalidParameterValue);
            }

            return invalidParameterValues;
        }

        public override byte GetCommArrayValue(Enum SelectedValue)
        {
            // Throws InvalidCastException if the enum is not a MethodTechnique.
            return ((MethodTechnique)SelectedValue).EnumToByte();
        }

        public override object DeepCopy()
        {
            // The current OrdinalList, which may be a type-specific list, is passed to the copy,
            // and SelectedIndex is applied after construction.
            return new MethodTechniqueParameter(OrdinalList, this)
            {
                SelectedIndex = this.SelectedIndex,
            };
        }
    }
}

/*
 * Gives the display text of a potential range under three scaled variants, pairs each range with a
 * rule saying when it is offered, and builds the range list for each device type. Convert_E50
 * divides the base range by 50, Convert_50V multiplies it by 5 and Convert_EDoubler multiplies it
 * by 2. Each returns a marker string for ranges outside its table. GetPotentialRangeList returns
 * every candidate for a type, and ShouldItemBeAdded then filters each item by whether extended
 * range is supported and switched on. Every list call builds fresh items, so callers can change
 * them without affecting later calls.
 */
using Entities.Enums;

namespace Entities.Devices.Enums
{
    public static class PotentialRangeExtensions
    {
        public static string Convert_E50(this PotentialRange potentialRange)
        {
            // Each base range maps to the range 50 times smaller, so PR_10 gives PR_200m's text
            // and PR_1m gives 20uV. The four smallest results are fixed strings rather than enum
            // descriptions.
            return potentialRange switch
            {
                PotentialRange.PR_10 => PotentialRange.PR_200m.GetEnumDescription(),
                PotentialRange.PR_4  => PotentialRange.PR_80m.GetEnumDescription(),
                PotentialRange.PR_1  => PotentialRange.PR_20m.GetEnumDescription(),
                PotentialRange.PR_400m => PotentialRange.PR_8m.GetEnumDescription(),
                PotentialRange.PR_100m => PotentialRange.PR_2m.GetEnumDescription(),
                //User must manually disable SubDecade5b for E50 extended ranges
                PotentialRange.PR_40m => "800uV",
                PotentialRange.PR_10m => "200uV",
                PotentialRange.PR_4m  => "80uV",
                PotentialRange.PR_1m  => "20uV",
                _                     => "Not Convert_E50: " + potentialRange.GetEnumDescription()
            };
        }
        public static string Convert_50V(this PotentialRange potentialRange)
        {
            // Maps to the range five times larger, so PR_400m gives PR_2's text. These pairs are
            // the same ones PRT_XRE lists, with each extended item next to its base range.
            return potentialRange switch
            {
                PotentialRange.PR_10 => PotentialRange.PR_50.GetEnumDescription(),
                PotentialRange.PR_4  => PotentialRange.PR_20.GetEnumDescription(),
                PotentialRange.PR_1 => PotentialRange.PR_5.GetEnumDescription(),
                PotentialRange.PR_400m => PotentialRange.PR_2.GetEnumDescription(),
                PotentialRange.PR_100m => PotentialRange.PR_500m.GetEnumDescription(),
                //Need to uncheck SubDecade5b for this ranges
                PotentialRange.PR_40m => PotentialRange.PR_200m.GetEnumDescription(),
                PotentialRange.PR_10m => PotentialRange.PR_50m.GetEnumDescription(),
                PotentialRange.PR_4m => PotentialRange.PR_20m.GetEnumDescription(),
                PotentialRange.PR_1m => PotentialRange.PR_5m.GetEnumDescription(),
                _                    => "Not Convert_50V: " + potentialRange.GetEnumDescription()
            };
        }

        public static string Convert_EDoubler(this PotentialRange potentialRange)
        {
            // Maps to the range twice as large, so PR_100m gives PR_200m's text. The results are
            // exactly the ranges that PRT_20V lists.
            return potentialRange switch
            {
                PotentialRange.PR_10 => PotentialRange.PR_20.GetEnumDescription(),
                PotentialRange.PR_4  => PotentialRange.PR_8.GetEnumDescription(),
                PotentialRange.PR_1 => PotentialRange.PR_2.GetEnumDescription(),
                PotentialRange.PR_400m => PotentialRange.PR_800m.GetEnumDescription(),
                PotentialRange.PR_100m => PotentialRange.PR_200m.GetEnumDescription(),
                //User must activate SubDecade5b for this ranges
                PotentialRange.PR_40m => PotentialRange.PR_80m.GetEnumDescription(),
                PotentialRange.PR_10m => PotentialRange.PR_20m.GetEnumDescription(),
                PotentialRange.PR_4m => PotentialRange.PR_8m.GetEnumDescription(),
                PotentialRange.PR_1m => PotentialRange.PR_2m.GetEnumDescription(),
                _                    => "Not Convert_EDoubler: " + potentialRange.GetEnumDescription()
            };
        }
    }



    /// <summary>
    /// Pairs a potential range with the AddPotentialRangeType rule that ShouldItemBeAdded checks;
    /// both fields are public and writable.
    /// </summary>
    public class PotentialRangeTypeItem
    {
        public PotentialRange PotentialRange;
        public AddPotentialRangeType AddType;

        public PotentialRangeTypeItem(PotentialRange potentialRange, AddPotentialRangeType addType)
        {
            PotentialRange = potentialRange;
            AddType = addType;
        }
        /// <summary>
        /// Shows the range's description followed by the rule name in brackets, for example PR_4's
        /// description then (APRT_All_Y).
        /// </summary>
        public override string ToString() 
        { 
            return PotentialRange.GetEnumDescription() + " (" + AddType.ToString() + ")"; 
        }

    }

    public static class PotentialRangeTypeExtensions
    {
        public static List<PotentialRangeTypeItem> GetPotentialRangeList(this PotentialRangeType  potentialRangeType)
        {
            var ret = new List<PotentialRangeTypeItem>();
            // Items are added from the largest range to the smallest. An unrecognised type gets
            // the PRT_DEFAULT list because default shares that case.
            switch (potentialRangeType)
            {
                case PotentialRangeType.PRT_DEFAULT:
                default:
                    // PR_10 is the only default item tied to extended range, so it is offered only
                    // when extended range is active or not supported.
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_10, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_4, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_1, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_400m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_100m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_40m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_10m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_4m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_1m, AddPotentialRangeType.APRT_All_Y));
                    break;
                // PRT_XRE alternates each base range, kept only when extended range is off, with
                // the range five times larger, kept only when it is on. A device that supports
                // extended range therefore sees exactly nine of the eighteen items.
                case PotentialRangeType.PRT_XRE:
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_10, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_50, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_4, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_20, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_1, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_5, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_400m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_2, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_100m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_500m, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_40m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_200m, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_10m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_50m, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_4m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_20m, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_1m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_5m, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    break;
                // Every PRT_20V item is always offered, so the extended-range setting has no
                // effect on this list.
                case PotentialRangeType.PRT_20V:
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_20, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_8, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_2, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_800m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_200m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_80m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_20m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_8m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_2m, AddPotentialRangeType.APRT_All_Y));
                    break;
                case PotentialRangeType.PRT_100V:
                    // PR_100 and PR_40 are offered only with extended range active, and PR_4m and
                    // PR_1m are dropped in that case. A supported, active device sees PR_100 down
                    // to PR_10m, and an inactive one sees PR_10 down to PR_1m.
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_100, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_40, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_10, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_4, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_1, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_400m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_100m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_40m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_10m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_4m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_1m, AddPotentialRangeType.APRT_EXTRANGE_N));
                    break;
                case PotentialRangeType.PRT_200V:
                    // PR_200 is the only item tied to extended range here, and no item is marked
                    // to appear only when extended range is off.
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_200, AddPotentialRangeType.APRT_EXTRANGE_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_80, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_20, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_8, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_2, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_800m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_200m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_80m, AddPotentialRangeType.APRT_All_Y));
                    ret.Add(new PotentialRangeTypeItem(PotentialRange.PR_20m, AddPotentialRangeType.APRT_All_Y));
                    break;
            }
            return ret;
        }

        public static Boolean ShouldItemBeAdded(this PotentialRangeTypeItem potentialRangeTypeItem, Boolean extendedRangeSupported, Boolean extendedRangeActivated)
        {
            // Without extended-range support every item is kept, whatever its rule, so such a
            // device sees both halves of a PRT_XRE list.
            if (extendedRangeSupported)
            {
                // Active extended range keeps APRT_EXTRANGE_Y and APRT_All_Y items, and inactive
                // extended range keeps APRT_All_Y and APRT_EXTRANGE_N. Any other AddType value is
                // dropped in both branches.
                if (extendedRangeActivated) 
                {
                    if ((potentialRangeTypeItem.AddType == AddPotentialRangeType.APRT_EXTRANGE_Y) || 
                        (potentialRangeTypeItem.AddType == AddPotentialRangeType.APRT_All_Y))
                        return true;
                    else
                        return false;
                }
                else
                { 
                    if ((potentialRangeTypeItem.AddType == AddPotentialRangeType.APRT_All_Y) ||
                        (potentialRangeTypeItem.AddType == AddPotentialRangeType.APRT_EXTRANGE_N))
                        return true;
                    else
                        return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
}

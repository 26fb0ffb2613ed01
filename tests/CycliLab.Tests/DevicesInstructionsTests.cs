using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.Configuration;
using Entities.Devices.HardwareProperties;
using Entities.Devices.Info;
using Entities.Devices.Settings.PublicVariables;
using Entities.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Xunit;

namespace CycliLab.Tests
{
    // 005 devices, communication, enums and instructions, through the library's own entry points.
    public class DevicesInstructionsTests
    {
        // DeviceInfo looks up the hardware profile through DevicePropertiesHelperMethods.GetDeviceProperties.
        private static DeviceHardwareProperties Profile(DeviceType deviceType)
        {
            return new DeviceInfo(deviceType, new DeviceConfiguration(), new DeviceSettingsPublicDataStruct()).DeviceHardwareProperties;
        }

        [Fact]
        public void DeviceTypeGivesItsModelsRanges()
        {
            var xp10 = Profile(DeviceType.XP10);
            Assert.Equal(CurrentRange.CR_D_10A, xp10.HighestCurrentRange);
            Assert.Equal(AppliedCurrent.AC_POS_10A, xp10.CurrentAppliedMax);
            Assert.Equal(AppliedPotential.AP_NEG_10V, xp10.PotentialAppliedMin(false));
        }

        [Fact]
        public void ModelsWithoutATableGetTheirFamilysGenericProfile()
        {
            Assert.Equal("Generic OctoStat", Profile(DeviceType.OctoStat30_PIP_Atmel).DeviceName);
            Assert.Equal("Generic GarteniaStat", Profile(DeviceType.GarteniaStat_h).DeviceName);
            Assert.Equal("GarteniaStat", Profile(DeviceType.GarteniaStat_Type_2).DeviceName);
        }

        [Fact]
        public void CurrentRangeByteCodeRoundTrips()
        {
            foreach (CurrentRange range in Enum.GetValues(typeof(CurrentRange)))
            {
                if (range == CurrentRange.None) continue;
                bool booster = range is CurrentRange.CR_B_100A or CurrentRange.CR_B_10A;
                Assert.Equal(range, range.CurrentRangeByte().ByteToCurrentRange(booster));
            }
        }

        // A saved method stores each technique by its Description and reads it back by name.
        [Fact]
        public void TechniqueDescriptionReadsBackAsTheSameTechnique()
        {
            foreach (MethodTechnique technique in Enum.GetValues(typeof(MethodTechnique)))
            {
                MethodType type = technique.ToString().Substring(3, 2) switch
                {
                    "LS" => MethodType.MTP_LS, "CV" => MethodType.MTP_CV, "TR" => MethodType.MTP_TR,
                    "EA" => MethodType.MTP_EA, "IM" => MethodType.MTP_IM, _ => MethodType.MTP_CO
                };
                Assert.Equal(type, MethodTypeExtensions.NameToEnumType(EnumHelper.GetEnumDescription(type)));
                Assert.Equal(technique, EnumHelper.GetEnumDescription(technique).NameToEnumType(type));
            }
        }

    }
}

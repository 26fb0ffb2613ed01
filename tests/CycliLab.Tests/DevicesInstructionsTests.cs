/*
 * Checks device hardware profiles, potential ranges taken from settings, enum round trips through
 * bytes and descriptions, and the building, saving and communication arrays of methods and
 * procedures, all through the library's public calls. Each test builds its own objects, such as a
 * fresh ProcedureHandler. TypeOf maps a technique to its method type by two letters of the enum
 * name, so the tests that loop over every MethodTechnique depend on that naming pattern. Those
 * tests, and the one over CurrentRange, take in any new enum value automatically.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.Configuration;
using Entities.Devices.HardwareProperties;
using Entities.Devices.Info;
using Entities.Devices.Settings;
using Entities.Devices.Settings.PublicVariables;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.Instructions.ParameterHandlers;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.ParameterSets;
using Entities.Instructions.Enums.ParameterEnums;
using Xunit;

namespace CycliLab.Tests
{
    // Entities devices, communication, enums and instructions, through the library's own entry points.
    public class DevicesInstructionsTests
    {
        // DeviceInfo looks up the hardware profile through DevicePropertiesHelperMethods.GetDeviceProperties.
        private static DeviceHardwareProperties Profile(DeviceType deviceType)
        {
            // Configuration and settings are left at their defaults, so the device type alone
            // picks the profile.
            return new DeviceInfo(deviceType, new DeviceConfiguration(), new DeviceSettingsPublicDataStruct()).DeviceHardwareProperties;
        }

        [Fact]
        public void DeviceTypeGivesItsModelsRanges()
        {
            var xp10 = Profile(DeviceType.XP10);
            Assert.Equal(CurrentRange.CR_D_10A, xp10.HighestCurrentRange);
            Assert.Equal(AppliedCurrent.AC_POS_10A, xp10.CurrentAppliedMax);
            // PotentialAppliedMin takes a flag; with false the XP10's lowest applied potential is
            // the negative 10 V value.
            Assert.Equal(AppliedPotential.AP_NEG_10V, xp10.PotentialAppliedMin(false));
        }

        // CompactStat Plus type 1 gives the 20 V potential range; a range-changing booster comes first.
        [Fact]
        public void CompactStatPlusType1GivesThe20VRangeUnlessABoosterChangesIt()
        {
            // Apart from the type-1 flag, the settings start from an empty public data struct, so
            // the first check sees no booster.
            var settings = new DeviceSettings(new DeviceSettingsPublicDataStruct()) { CompactStatPlusType1 = true };
            Assert.Equal(PotentialRangeType.PRT_20V, settings.GetPotentialRangeType(DeviceType.CompactStat, PotentialRangeType.PRT_DEFAULT));
            // The booster is set on the same settings object, on top of the type-1 flag, and the
            // same call then returns the 100 V range.
            settings.BoosterTypeExternal = BoosterType.ibo_GarteniaBoost1001;
            Assert.Equal(PotentialRangeType.PRT_100V, settings.GetPotentialRangeType(DeviceType.CompactStat, PotentialRangeType.PRT_DEFAULT));
        }

        [Fact]
        public void ModelsWithoutATableGetTheirFamilysGenericProfile()
        {
            // The OctoStat and GarteniaStat_h variants fall back to their family's "Generic" name,
            // while GarteniaStat_Type_2 gets a named profile, so both cases are covered.
            Assert.Equal("Generic OctoStat", Profile(DeviceType.OctoStat30_PIP_Atmel).DeviceName);
            Assert.Equal("Generic GarteniaStat", Profile(DeviceType.GarteniaStat_h).DeviceName);
            Assert.Equal("GarteniaStat", Profile(DeviceType.GarteniaStat_Type_2).DeviceName);
        }

        [Fact]
        public void CurrentRangeByteCodeRoundTrips()
        {
            foreach (CurrentRange range in Enum.GetValues(typeof(CurrentRange)))
            {
                // None is left out of the round trip.
                if (range == CurrentRange.None) continue;
                // The decoder takes a booster flag, and only the two CR_B_ ranges pass true here.
                bool booster = range is CurrentRange.CR_B_100A or CurrentRange.CR_B_10A;
                Assert.Equal(range, range.CurrentRangeByte().ByteToCurrentRange(booster));
            }
        }

        private static MethodType TypeOf(MethodTechnique technique)
        {
            // Characters 3 and 4 are the letters after the "MT_" prefix: MT_EA_SQUAREWAVE gives
            // "EA" and so MTP_EA. Any code not listed falls to MTP_CO, and a name shorter than
            // five characters would throw.
            return technique.ToString().Substring(3, 2) switch
            {
                "LS" => MethodType.MTP_LS, "CV" => MethodType.MTP_CV, "TR" => MethodType.MTP_TR,
                "EA" => MethodType.MTP_EA, "IM" => MethodType.MTP_IM, _ => MethodType.MTP_CO
            };
        }

        // A saved method stores each technique by its Description and reads it back by name.
        [Fact]
        public void TechniqueDescriptionReadsBackAsTheSameTechnique()
        {
            foreach (MethodTechnique technique in Enum.GetValues(typeof(MethodTechnique)))
            {
                MethodType type = TypeOf(technique);
                Assert.Equal(type, MethodTypeExtensions.NameToEnumType(EnumHelper.GetEnumDescription(type)));
                // The technique's description is resolved with its method type passed in, so the
                // name is read within that type.
                Assert.Equal(technique, EnumHelper.GetEnumDescription(technique).NameToEnumType(type));
            }
        }

        // Each technique's comm array is built from its parameters: type and technique bytes, a
        // count entry first and a close entry last. (CycliScan has no method to build.)
        [Fact]
        public void MethodCommArrayIsBuiltFromItsParameters()
        {
            var handler = new ProcedureHandler();
            foreach (MethodTechnique technique in Enum.GetValues(typeof(MethodTechnique)))
            {
                if (technique == MethodTechnique.MT_TR_CYCLISCAN) continue;
                MethodType type = TypeOf(technique);
                List<CommArrayEntry> entries = handler.GetMethod(type, technique).CreateCommunicationArray();

                // lo1 holds the entry's CommArrayID. First and last are checked by position, while
                // Single also fails if the type or technique ID appears twice.
                Assert.Equal(CommArrayID.CID_CommArrayCount, entries[0].lo1);
                Assert.Equal(CommArrayID.CID_Close, entries[entries.Count - 1].lo1);
                Assert.Equal(type.EnumToByte(), entries.Single(x => x.lo1 == CommArrayID.CID_MethodMainID).Value);
                Assert.Equal(technique.EnumToByte(), entries.Single(x => x.lo1 == CommArrayID.CID_MethodTechniqueID).Value);
            }
        }

        // Saving and loading a method keeps its type, technique and values.
        [Fact]
        public void SavedMethodLoadsBackWithItsValues()
        {
            var handler = new ProcedureHandler();
            var method = handler.GetMethod(MethodType.MTP_EA, MethodTechnique.MT_EA_SQUAREWAVE);
            method.GetParameter(ParameterID.PID_Title).Value = "run 7";
            Dictionary<string, string> saved = method.GatherProperties();

            // The method is rebuilt only from the saved dictionary, with null in place of further
            // input.
            var loaded = handler.GetMethod(saved, null, true);

            Assert.Equal(MethodTechnique.MT_EA_SQUAREWAVE, loaded.MethodTechnique);
            Assert.Equal("run 7", loaded.GetParameter(ParameterID.PID_Title).Value);
            // Comparing the whole dictionaries catches any parameter that does not survive the
            // save and load, not only the title.
            Assert.Equal(saved, loaded.GatherProperties());
        }

        // A method level passes on its method's parameter changes.
        [Fact]
        public void MethodLevelPassesOnItsMethodsParameterChanges()
        {
            var method = new ProcedureHandler().GetMethod(MethodType.MTP_TR, MethodTechnique.MT_TR_CHRONOAMP);
            var changes = 0;
            // The payload is not kept. The test needs only its event, and every raise is counted.
            new MethodPayload(method).InstructionSetChanged += (s, e) => changes++;

            method.GetParameter(ParameterID.PID_IntervalTime).Value = 0.5f;
            // Only some change is required, since one value change may raise the event more than
            // once.
            Assert.NotEqual(0, changes);
        }

        // Chrono-amperometry's analog input display gives the analog input chart.
        [Fact]
        public void AnalogInputDisplayGivesTheAnalogInputChart()
        {
            var method = new ProcedureHandler().GetMethod(MethodType.MTP_TR, MethodTechnique.MT_TR_CHRONOAMP);
            Assert.Equal(DataType.AnalogInputVoltage, method.GetDataGraphObject(DataGraphDisplay.DGD_AnalogInput, DataGraphTransform.DGT_None).Y);
        }

        // A mixed-mode level switched to I control carries the applied current instead of the
        // applied potential, and the procedure's comm array still closes.
        [Fact]
        public void MixedModeLevelSwitchesItsControl()
        {
            var procedure = new MixedModeProcedure(new ParameterHandler());
            Assert.NotNull(procedure.GetLevel(1).Payload.InstructionSet.GetParameter(ParameterID.PID_MM_AppliedPotential));

            // An unrecognised or empty control returns null, yet level 1 must still be there
            // afterwards.
            Assert.Null(procedure.ChangeProcedureContent("No Control", 1));
            Assert.NotNull(procedure.GetLevel(1));

            var level = procedure.ChangeProcedureContent("I Control", 1);

            Assert.NotNull(level.Payload.InstructionSet.GetParameter(ParameterID.PID_MM_AppliedCurrent));
            Assert.Null(level.Payload.InstructionSet.GetParameter(ParameterID.PID_MM_AppliedPotential));
            // A fresh CommArrayHandler builds the whole procedure's array after the switch, and it
            // must still end with the close entry.
            Assert.Equal(CommArrayID.CID_Close, new Entities.Instructions.CommArray.CommArrayHandler().CreateCommArray(procedure).Last().lo1);
        }

        [Fact]
        public void SavedMethodWithoutDeviceConfigurationIsRefused()
        {
            var saved = new Dictionary<string, string> { { "Method", "LinearSweep" }, { "Technique", "Standard" } };
            // Only Method and Technique are given, with no device-configuration entry of the kind
            // MeasurementFiles writes as Dconfig, so loading throws instead of taking a default.
            Assert.Throws<KeyNotFoundException>(() => new ProcedureHandler().GetMethod(saved, null, true));
        }
    }
}

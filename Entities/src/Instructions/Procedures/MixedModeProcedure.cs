/*
 * Builds the mixed-mode procedure: a shared instruction set of global measurement parameters plus
 * a sequence of levels. Each level's payload can be switched among E, I, Open Cell, Z and P
 * control. The shared parameters are fetched from the parameter handler by ID. The payloadTypes
 * map lets the base class create a payload from its display name through reflection. New levels
 * default to E control, or to an empty payload when no handler is available.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.Instructions.LevelObjects.LevelPayloads.MixedModePayloads;
using Entities.Instructions.LevelObjects.LevelWrappers;
using Entities.NewInstructions.Parameters;
using System.Collections.Generic;

namespace Entities.Instructions.Procedures
{
    public class MixedModeProcedure : MultiProcedure
    {
        public MixedModeProcedure(ParameterHandlers.ParameterHandler parameterHandler) : base(parameterHandler)
        {
            // parameterList is filled in the order of these IDs.
            List<ParameterID> ids = [
                ParameterID.PID_IntervalTime,
                ParameterID.PID_Stages,
                ParameterID.PID_Cycles,
                ParameterID.PID_CyclesSeparate,
                ParameterID.PID_LevelsSeparate,
                ParameterID.PID_Amplitude,
                ParameterID.PID_Frequency,
                ParameterID.PID_AccumulateCharge,
                ParameterID.PID_ContinuousAC,
                ParameterID.PID_AcMeanCurrent,
                ParameterID.PID_ThresholdHoldDelay,
                ParameterID.PID_DataReduction,
                ParameterID.PID_DataOptions,
                ParameterID.PID_PotentialRange,
                ParameterID.PID_AnalogInputs,
                ParameterID.PID_AutoCurrentRange,
                ParameterID.PID_PotentialAtWe2,
                ParameterID.PID_PotentialAfterMeasement,
                ParameterID.PID_CurrentFollowerFilter,
                ParameterID.PID_RecordBoth,
                ParameterID.PID_PdacFilter,
                ParameterID.PID_Modules,
                ParameterID.PID_DefinePotentialAc,
                ParameterID.PID_EisPeripheral
                ];

            List<GarteniaParameter> parameterList = [];

            foreach (var id in ids)
            {
                GarteniaParameter? parameter = parameterHandler.GetParameter(id);
                // IDs the handler cannot supply are skipped without error, so the instruction set
                // can hold fewer parameters than are listed here.
                if(parameter is not null)
                parameterList.Add(parameter);
            }


            InstructionSet = new SimpleInstructionSet("Mixed Mode Parameters", parameterList);

            // These keys are the names returned by GetPayloadTypes and accepted by the name-based
            // ChangeProcedureContent. Each type needs either a constructor taking a
            // ParameterHandler or a parameterless constructor for CreatePayload to build it.
            payloadTypes = new()
            {
                {"E Control", typeof(EControlPayload) },
                {"I Control", typeof(IControlPayload) },
                {"Open Cell", typeof(OpenCellPayload) },
                {"Z Control", typeof(ZControlPayload) },
                {"P Control", typeof(PControlPayload) }
            };

            // Creates default levels under keys 0 to 4, and each one is built by GetBaseContent
            // with its own key as its level.
            Fill(0, 5);
        }

        /// <summary>
        /// The parameters a mixed-mode level holds, in the order of the mixed-mode level sub-list:
        /// the control's own set value (with its sweep, EIS scan and AC definition where it has
        /// them) between the sequence start and the step parameters every kind of level shares
        /// (duration, AC recording, the "until" thresholds and the outputs).
        /// </summary>
        internal static List<ParameterID> LevelParameterIDs(params ParameterID[] controlParameterIDs)
        {
            return [ParameterID.PID_MM_SequenceStart, .. controlParameterIDs,
                ParameterID.PID_MM_Duration, ParameterID.PID_MM_RecordAc,
                ParameterID.PID_MM_UntilZ, ParameterID.PID_MM_UntilPotentialBigger, ParameterID.PID_MM_UntilPotentialSmaller,
                ParameterID.PID_MM_UntilCurrentBigger, ParameterID.PID_MM_UntilCurrentSmaller,
                ParameterID.PID_MM_UntilDEdtBigger, ParameterID.PID_MM_UntilDEdtSmaller, ParameterID.PID_MM_UNTDIDTB, ParameterID.PID_MM_UNTDIDTS,
                ParameterID.PID_MM_UNTAN1B, ParameterID.PID_MM_UNTAN1S, ParameterID.PID_MM_UDAN1DTB, ParameterID.PID_MM_UDAN1DTS,
                ParameterID.PID_MM_UntilCurrentFractionSmaller, ParameterID.PID_MM_UntilChargeBigger, ParameterID.PID_MM_ExitScanOnThres,
                ParameterID.PID_MM_AnalogOutput1, ParameterID.PID_MM_DigitalOutputs, ParameterID.PID_MM_SequenceEnd];
        }

        protected override LevelWrapper? CreateLevelWrapper(int level, LevelPayload levelPayload)
        {
            // CreatePayload returns null for an unknown name, and this turns that into a null
            // wrapper, which ChangeProcedureContent reports by returning null.
            if(levelPayload is null) return null;
            return new MultiLevelWrapper(levelPayload, level);
        }

        protected override LevelWrapper GetBaseContent(int? level)
        {
            LevelPayload payload;
            if (parameterHandler == null)
            {
                payload = new EmptyLevelPayload();
            }
            else
            {
                payload = new EControlPayload(parameterHandler);
            }

            // Fill passes each key, so those levels match their keys, while a null level falls
            // back to 1.
            return new MultiLevelWrapper(payload, level ?? 1);
        }
    }
}

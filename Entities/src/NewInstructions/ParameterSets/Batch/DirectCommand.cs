/*
 * Batch line of direct instrument and program commands. Each command is a switch with its own
 * settings (set DAC, digital outputs, MUX or WE32 channel, status parameter, wait for an input or
 * status value, execute a program, schedule), and the line also waits the given hours, minutes
 * and seconds.
 */
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.IntParameters.Batch;
using Entities.NewInstructions.Parameters.SubListParameters.Batch;

namespace Entities.NewInstructions.ParameterSets.Batch;

public class DirectCommand : BatchLine
{
    public DirectCommand()
    {
        Name = "DirectCommand";
        DisplayName = "Direct Command";
        Parameters = new List<GarteniaParameter>
        {
            new SetMUXChannelBatchParameter(),
            new SetDACBatchParameter(),
            new SetDigitalOutputBatchParameter(),
            new SetWE32ChannelBatchParameter(),
            new SchedulerBatchParameter(),
            new ExecuteProgramBatchParameter(),
            new WaitSecondsBatchParameter(),
            new WaitMinutesBatchParameter(),
            new WaitHoursBatchParameter(),
            new WaitForDigitalInput1BatchParameter(),
            new WaitForAnalogInput1BatchParameter(),
            new WaitForAnalogInput2BatchParameter(),
            new WaitForStatusParBatchParameter(),
            new SetStatusParBatchParameter()
        };
    }
}

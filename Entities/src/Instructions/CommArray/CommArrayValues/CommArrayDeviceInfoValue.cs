/*
 * Answers device questions about the procedure as a bool. Currently it only answers whether the
 * controller is an Atmel type, and the level is ignored.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    public class CommArrayDeviceInfoValue : CommArrayValue
    {
        private readonly DeviceResolveType _deviceResolveType;

        public CommArrayDeviceInfoValue(InstructionSetType instructionSetType, DeviceResolveType parameterResolverType) : base(instructionSetType) => _deviceResolveType = parameterResolverType;

        public CommArrayDeviceInfoValue(DeviceResolveType parameterResolverType) : base(InstructionSetType.TopLevelPayload) => _deviceResolveType = parameterResolverType;

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        public override object? ResolveValue(Procedure procedure, int level)
        {
            // Without device info, every question answers false rather than throwing.
            if (procedure.DeviceInfo == null)
            {
                return false;
            }

            if (_deviceResolveType == DeviceResolveType.AtmelDevice)
            {
                return procedure.DeviceInfo.ControllerType == ControllerType.CT_Atmel;
            }

            // Any other resolve type also answers false.
            return false;
        }
    }
}

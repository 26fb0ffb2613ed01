/*
 * Creates Method objects, either from enum values or from a saved property list, through one
 * MethodHandler that owns a fresh ParameterHandler. The property-list path parses the Method,
 * Technique and Dconfig entries and builds the method from them. It then attaches the device info
 * and, when requested, loads the saved values into the method.
 */
using Entities.Devices.Info;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.InstructionSets.Methods;
using System.Collections.Generic;

namespace Entities.Instructions.Procedures
{
    public class ProcedureHandler
    {
        private readonly MethodHandler _methodHandler;
        public ProcedureHandler()
        {
            ParameterHandlers.ParameterHandler parameterHandler = new();
            _methodHandler = new(parameterHandler);
        }
        public Method GetMethod(Dictionary<string, string> properties, DeviceInfo deviceInfo, bool loadProperties)
        {
            // The Method, Technique and Dconfig keys must all be present, and the technique is
            // resolved relative to the method type. A missing key throws KeyNotFoundException, and
            // a non-numeric Dconfig throws FormatException.
            MethodType methodType = MethodTypeExtensions.NameToEnumType(properties["Method"]);
            MethodTechnique methodTechnique = MethodTechniqueExtensions.NameToEnumType(properties["Technique"], methodType);
            int dConfig = int.Parse(properties["Dconfig"]);
            var method = GetMethod(methodType, methodTechnique, dConfig);
            method.DeviceInfo = deviceInfo;
            if (loadProperties)
            {
                method.LoadProperties(properties);
            }
            return method;
        }
        public Method GetMethod(MethodType methodType, MethodTechnique methodTechnique, Entities.Enums.AccessMode? accessMode = Entities.Enums.AccessMode.ADVANCED)
        {
            return _methodHandler.CreateMethod(methodType, methodTechnique, accessMode);
        }
        public Method GetMethod(MethodType methodType, MethodTechnique methodTechnique, int dConfig)
        {
            // Passes a null access mode together with the device configuration, whereas the other
            // enum overload defaults to ADVANCED.
            return _methodHandler.CreateMethod(methodType, methodTechnique, null, dConfig);
        }
    }
}

/*
 * Short names for the nested namespaces that the code writes as ParameterEnums.X and
 * MethodData.X, which a plain using of the parent namespace does not bring into scope.
 */
global using ParameterEnums = Entities.Instructions.Enums.ParameterEnums;
global using MethodData = Entities.Instructions.InstructionSets.Methods.MethodData;

/*
 * Wraps a single Method as a one-level procedure stored under key 1 in a SimpleLevelWrapper.
 * AccessMode reads from and writes to that method, and the payload type list reports the method's
 * name, so callers see the method's state rather than the procedure's own. The inherited
 * AccessMode value is used only when no method is found.
 */
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.Instructions.LevelObjects.LevelWrappers;
using System;
using System.Collections.Generic;

namespace Entities.Instructions.Procedures
{
    public class MethodProcedure : Procedure
    {
        public MethodProcedure(Method method, DeviceInfo deviceInfo, AccessMode accessMode )
        {
            DeviceInfo = deviceInfo;
            procedureContents.Add(1, new SimpleLevelWrapper(new MethodPayload(method)));
            // This assignment must come after the content is added, because the setter writes
            // through to the wrapped method and does nothing while key 1 is empty.
            AccessMode = accessMode;
        }
        public override List<string> GetPayloadTypes()
        {
            // Always returns one entry: "No Method" when key 1 holds no Method or the method has
            // no name.
            return [GetMethod()?.Name ?? "No Method"];
        }
        public override AccessMode AccessMode
        {
            get { return GetAccessMode(); }
            set { SetAccessMode(value); }
        }
        private void SetAccessMode(AccessMode accessMode)
        {
            if (GetMethod() is Method method)
            {
                method.AccessMode = accessMode;
            }
        }
        private AccessMode GetAccessMode()
        {
            if (GetMethod() is Method method)
            {
                return method.AccessMode;
            }
            return base.AccessMode;
        }

        protected override LevelWrapper CreateLevelWrapper(int level, LevelPayload levelPayload)
        {
            throw new NotSupportedException();
        }
        public Method? GetMethod()
        {
            // Only key 1 is read, because it is the only key the constructor fills.
            if (procedureContents.TryGetValue(1, out LevelWrapper? simpleLevelWrapper) is true)
            {
                if (simpleLevelWrapper.Payload is MethodPayload methodPayload)
                {
                    return methodPayload.InstructionSet as Method;
                }
            }
            return null;
        }
    }
}

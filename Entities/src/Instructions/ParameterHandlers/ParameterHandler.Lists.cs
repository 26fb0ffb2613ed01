/*
 * Routes each request for numbered parameters to one of two inner handlers, by sub-list type or
 * dynamic list type, and returns their dictionary unchanged.
 */
using System.Collections.Generic;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;

namespace Entities.Instructions.ParameterHandlers
{
    public partial class ParameterHandler
    {
        public Dictionary<int, GarteniaParameter> GetSubList(SubListType type)
        {
            return _subListParameterHandler.GetSubList(type);
        }

        public Dictionary<int, GarteniaParameter> GetDynamicList(DynamicListTypes type)
        {
            return _dynamicParameterHandler.GetDynamicList(type);
        }
    }
}

/*
 * Maps a detected Vertex device type to its capability record. A single switch calls the matching
 * per-variant factory and falls back to a generic record for any type it does not list. The class
 * keeps no state, and each branch only delegates. Whatever the variant factory or the generic
 * factory returns is passed straight back, so adding a variant means writing its factory class,
 * importing its namespace here and adding a case.
 */
using Entities.Devices.Enums;
using Entities.Devices.HardwareProperties.Vertex.Vertex100mA_1A;
using Entities.Devices.HardwareProperties.Vertex.Vertex100V;
using Entities.Devices.HardwareProperties.Vertex.Vertex10A;
using Entities.Devices.HardwareProperties.Vertex.Vertex20A;
using Entities.Devices.HardwareProperties.Vertex.Vertex20V;
using Entities.Devices.HardwareProperties.Vertex.Vertex30V;
using Entities.Devices.HardwareProperties.Vertex.Vertex50V;
using Entities.Devices.HardwareProperties.Vertex.Vertex5A;
using Entities.Devices.HardwareProperties.Vertex.VertexOne_C;
using Entities.Devices.HardwareProperties.Vertex.VertexQ;

namespace Entities.Devices.HardwareProperties.Vertex
{
    /// <summary>
    /// Static and fieldless, so concurrent lookups never interfere with each other.
    /// </summary>
    internal static class DevicePropertiesHelperMethodsVertex
    {
        /// <summary>
        /// Selects one factory per enum value and returns its result. A value that matches no case,
        /// whether it belongs to another family or is an integer cast to DeviceType, still produces
        /// a record through the default branch.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceProperties.DeviceType deviceType)
        {

            // Declared without an initial value. C# definite assignment then forces every case,
            // including default, to assign it before the return, so a new case that forgets the
            // assignment fails to compile.
            DeviceHardwareProperties properties;

            // Matching is on exact enum values with no fall-through. Each case ends in break, and
            // no two cases share a body even where variants differ only by controller.
            switch (deviceType)
            {
                // For example, Vertex100mA_MicroPC_Type_0 reaches this case, calls its own
                // factory, breaks and returns that record. Type_0 and Type_1 therefore get
                // separate records even though they share the 100 mA name.
                case DeviceProperties.DeviceType.Vertex100mA_MicroPC_Type_0:
                    properties = DevicePropertiesVertex100mA_MicroPC_Type_0.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex100mA_MicroPC_Type_1:
                    properties = DevicePropertiesVertex100mA_MicroPC_Type_1.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex100mA_PIP_MicroPC:
                    properties = DevicePropertiesVertex100mA_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex100mA_PIP_Atmel:
                    properties = DevicePropertiesVertex100mA_PIP_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex1A_MicroPC_Type_0:
                    properties = DevicePropertiesVertex1A_MicroPC_Type_0.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex1A_MicroPC_Type_1:
                    properties = DevicePropertiesVertex1A_MicroPC_Type_1.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex1A_PIP_MicroPC:
                    properties = DevicePropertiesVertex1A_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex1A_PIP_Atmel:
                    properties = DevicePropertiesVertex1A_PIP_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex5A_MicroPC:
                    properties = DevicePropertiesVertex5A_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex5A_PIP_MicroPC:
                    properties = DevicePropertiesVertex5A_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex5A_PIP_Atmel:
                    properties = DevicePropertiesVertex5A_PIP_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex10A_MicroPC:
                    properties = DevicePropertiesVertex10A_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex10A_PIP_MicroPC:
                    properties = DevicePropertiesVertex10A_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex10A_PIP_Atmel:
                    properties = DevicePropertiesVertex10A_PIP_Atmel.GetDeviceProperties();
                    break;
                // Vertex20A has one case with no controller split, so both controllers of that
                // model share one record.
                case DeviceProperties.DeviceType.Vertex20A:
                    properties = DevicePropertiesVertex20A.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex20V2A_MicroPC:
                    properties = DevicePropertiesVertex20V2A_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex20V2A_PIP_MicroPC:
                    properties = DevicePropertiesVertex20V2A_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex20V2A_PIP_Atmel:
                    properties = DevicePropertiesVertex20V2A_PIP_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex20V1A_MicroPC:
                    properties = DevicePropertiesVertex20V1A_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex20V1A_PIP_MicroPC:
                    properties = DevicePropertiesVertex20V1A_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex20V1A_PIP_Atmel:
                    properties = DevicePropertiesVertex20V1A_PIP_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex50V:
                    properties = DevicePropertiesVertex50V.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex30V2A:
                    properties = DevicePropertiesVertex30V2A.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex30V1A:
                    properties = DevicePropertiesVertex30V1A.GetDeviceProperties();
                    break;
                // VertexOne and VertexC each have four cases: potentiostat or Bistat, crossed with
                // Atmel or MicroPC.
                case DeviceProperties.DeviceType.VertexOne_Atmel:
                    properties = DevicePropertiesVertexOne_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexOne_Bistat_Atmel:
                    properties = DevicePropertiesVertexOne_Bistat_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexOne_MicroPC:
                    properties = DevicePropertiesVertexOne_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexOne_Bistat_MicroPC:
                    properties = DevicePropertiesVertexOne_Bistat_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexC_Atmel:
                    properties = DevicePropertiesVertexC_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexC_Bistat_Atmel:
                    properties = DevicePropertiesVertexC_Bistat_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexC_MicroPC:
                    properties = DevicePropertiesVertexC_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexC_Bistat_MicroPC:
                    properties = DevicePropertiesVertexC_Bistat_MicroPC.GetDeviceProperties();
                    break;
                // Both VertexQ cases lead to records named "Vertex.Q" that differ in controller
                // type. The case label, not the record name, is what tells them apart.
                case DeviceProperties.DeviceType.VertexQ_PIP_Atmel:
                    properties = DevicePropertiesVertexQ_PIP_Atmel.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.VertexQ_PIP_MicroPC:
                    properties = DevicePropertiesVertexQ_PIP_MicroPC.GetDeviceProperties();
                    break;
                case DeviceProperties.DeviceType.Vertex100V:
                    properties = DevicePropertiesVertex100V.GetDeviceProperties();
                    break;
                // Reached by every DeviceType not listed above, including XP types if they are
                // ever routed here.
                default:
                    {
                        // DeviceSuperType.Vertex.ToString() yields the enum member name "Vertex",
                        // so the generic record is keyed by the family name.
                        properties = DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceProperties.DeviceSuperType.Vertex.ToString());
                    }
                    break;
            }

            // Never null from this method's own logic, because every branch assigns the value a
            // factory returns.
            return properties;
        }
    }
}

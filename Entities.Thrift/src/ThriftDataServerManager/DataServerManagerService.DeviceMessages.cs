/*
 * Defines the request and reply messages for a device-data service as Apache Thrift structs, and
 * each one encodes and decodes itself through a TProtocol. Every argument type keeps its values in
 * private fields behind properties, and a public Isset struct records which properties were ever
 * assigned. WriteAsync emits only the assigned fields, each under a fixed numeric field ID, and
 * ReadAsync matches incoming fields on those IDs and skips anything it does not expect. Every read
 * and write raises the protocol's recursion depth first and lowers it in a finally block, so
 * nested structs share one depth counter. ToString lists only the fields that WriteAsync would
 * emit.
 */
namespace ThriftDataServerManager {
    public partial class DataServerManagerService {
        public partial class SetDeviceStatusResult : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Decodes a reply that has no known fields: the loop walks the incoming struct, skips
            /// every field whatever its ID, and stops at the Stop marker, so the object is never
            /// changed by what it reads.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                // Raises the protocol's nesting counter before anything is read. The matching
                // decrement sits in the finally block, so an exception thrown mid-read still
                // leaves the counter where it was.
                iprot.IncrementRecursionDepth();
                try
                {
                    // The struct-begin and struct-end calls must bracket the field loop in this
                    // order, or the protocol's framing falls out of step with the bytes.
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        // Each iteration reads one field header, giving a type and a numeric ID. A
                        // header whose type is Stop marks the end of the struct and carries no
                        // value.
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            default: 
                                // Skip consumes the whole value of the given type, including
                                // nested containers or structs, so the stream stays aligned for
                                // the next header.
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        // Closes the field just handled; it runs for skipped fields too, keeping
                        // begin and end calls paired.
                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    // Runs on success and on failure, undoing the increment made at the top of the
                    // method.
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Encodes the empty reply: a struct header, the Stop marker and the struct end, with
            /// no fields between them.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    // This struct name goes to the protocol's struct header, and ReadAsync never
                    // checks it.
                    var struc = new Thrift.Protocol.Entities.TStruct("SetDeviceStatus_result");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    // The Stop marker is what ends the reading loop on the other side; without it
                    // a reader would treat the next bytes as another field header.
                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Always yields the fixed text "SetDeviceStatus_result()", because this type has no
            /// fields to list.
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("SetDeviceStatus_result(");

                __sb.Append(")");
                return __sb.ToString();
            }

        }


        /// <summary>
        /// Request message that carries one device serial number, sent as string field 1 in a
        /// struct named GetDeviceStatus_args.
        /// </summary>
        public class GetDeviceStatusArgs : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Backing store for Serialnumber. It stays null until something assigns the property.
            /// </summary>
            private string _serialnumber;

            /// <summary>
            /// Flags that record whether each property was assigned, whatever the value. WriteAsync
            /// and ToString test these flags before touching a field.
            /// </summary>
            public Isset __isset;
            public struct Isset {
                public bool serialnumber;
            }

            /// <summary>
            /// Reading the property has no side effect. Assigning it also marks the field as set.
            /// </summary>
            public string Serialnumber
            {
                get
                {
                    return _serialnumber;
                }
                set
                {
                    // The flag is raised even when the assigned value is null. WriteAsync still
                    // leaves such a field out, because it also requires a non-null value.
                    __isset.serialnumber = true;
                    this._serialnumber = value;
                }
            }

            /// <summary>
            /// Leaves every flag false, so a fresh instance writes an empty struct until
            /// Serialnumber is assigned.
            /// </summary>
            public GetDeviceStatusArgs() {
            }

            /// <summary>
            /// Fills Serialnumber from field ID 1 when that field arrives as a string. All other
            /// fields are consumed and discarded. Fields may come in any order, and a repeated ID
            /// overwrites the earlier value.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            // Field 1 is accepted only with string type. A field 1 of any other
                            // type is skipped, so Serialnumber and its flag stay as they were.
                            case 1:
                                if (field.Type == Thrift.Protocol.Entities.TType.String) {
                                    // Assigning through the property rather than the backing field
                                    // raises the isset flag, which is how a decoded value survives
                                    // a later WriteAsync.
                                    Serialnumber = await iprot.ReadStringAsync(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            // Unknown IDs are skipped instead of rejected, so a message that
                            // carries extra fields still decodes.
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        // Balances the ReadFieldBeginAsync call at the top of this iteration,
                        // whichever branch ran.
                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Encodes the message with the serial number as field 1, but only when it has been
            /// assigned a non-null value; otherwise the struct holds only the Stop marker.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("GetDeviceStatus_args");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    // One TField instance is filled in and reused for whatever field gets written.
                    var field = new Thrift.Protocol.Entities.TField();
                    // Both tests must pass. An unassigned property is left out, and so is a
                    // property that was explicitly set to null, so WriteStringAsync never receives
                    // null here.
                    if (Serialnumber != null && __isset.serialnumber) {
                        field.Name = "serialnumber";
                        field.Type = Thrift.Protocol.Entities.TType.String;
                        // The ID written here must equal the case 1 that ReadAsync switches on, or
                        // the value would be skipped on decode.
                        field.ID = 1;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteStringAsync(Serialnumber, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    // Ends the field list. A reader's loop exits on this marker.
                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Builds "GetDeviceStatus_args(" and adds a field only under the same condition
            /// WriteAsync uses. With Serialnumber set to "X1" the result is
            /// "GetDeviceStatus_args(Serialnumber: X1)"; when unset it is "GetDeviceStatus_args()".
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("GetDeviceStatus_args(");
                // __first suppresses the comma separator before the first listed field. It matters
                // only in types that have several fields.
                bool __first = true;
                if (Serialnumber != null && __isset.serialnumber) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Serialnumber: ");
                    __sb.Append(Serialnumber);
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }


        /// <summary>
        /// Reply message for the device-status call. Its single value is a DeviceStatus struct
        /// carried in field 0, the ID this code uses for a call's return value.
        /// </summary>
        public class GetDeviceStatusResult : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Holds the decoded or assigned DeviceStatus, and stays null until set.
            /// </summary>
            private DeviceStatus _success;

            /// <summary>
            /// Only the success flag exists, and the Success setter raises it.
            /// </summary>
            public Isset __isset;
            public struct Isset {
                public bool success;
            }

            /// <summary>
            /// Assigning the property marks the result as present, even when the assigned value is
            /// null.
            /// </summary>
            public DeviceStatus Success
            {
                get
                {
                    return _success;
                }
                set
                {
                    __isset.success = true;
                    this._success = value;
                }
            }

            /// <summary>
            /// A new result has no value and writes an empty struct.
            /// </summary>
            public GetDeviceStatusResult() {
            }

            /// <summary>
            /// Decodes field 0 as a nested DeviceStatus struct. Any other field, or field 0 with a
            /// non-struct type, is skipped.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            // Field ID 0 holds the returned value. The write side uses the same
                            // ID.
                            case 0:
                                if (field.Type == Thrift.Protocol.Entities.TType.Struct) {
                                    // The instance is created and assigned before its own read
                                    // runs. If the nested read throws, Success already refers to
                                    // this partly filled object and its flag is raised.
                                    Success = new DeviceStatus();
                                    // The nested read works on the same protocol, so its own depth
                                    // increment stacks on top of this method's increment.
                                    await Success.ReadAsync(iprot, cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes Success as struct field 0 when it was assigned and is non-null; otherwise
            /// only the Stop marker follows the header.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("GetDeviceStatus_result");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    var field = new Thrift.Protocol.Entities.TField();

                    // The flag is tested before the null check. Both must hold, so an explicit
                    // null assignment writes no field.
                    if (this.__isset.success && this.Success != null)
                    {
                        field.Name = "Success";
                        field.Type = Thrift.Protocol.Entities.TType.Struct;
                        field.ID = 0;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        // The nested value encodes itself through its own WriteAsync between this
                        // method's field-begin and field-end calls.
                        await this.Success.WriteAsync(oprot, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }

                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Lists Success through the nested object's own ToString, and only when it is assigned
            /// and non-null; otherwise the text is "GetDeviceStatus_result()".
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("GetDeviceStatus_result(");
                bool __first = true;
                if (Success != null && __isset.success) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(Success== null ? "<null>" : Success.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }

        /// <summary>
        /// Notification message that a measurement was added. It carries a serial number as field
        /// 1, a file name as field 2 and an integer id as field 3, in a struct named
        /// MeasurementAdded_args.
        /// </summary>
        public class MeasurementAddedArgs : Thrift.Protocol.TBase
        {
            private string _serialnumber;
            private string _filename;
            /// <summary>
            /// Being an int, this defaults to 0. The id flag is the only way to tell an unassigned
            /// Id from one explicitly set to 0.
            /// </summary>
            private int _id;

            /// <summary>
            /// Three independent flags, one per property. Each setter raises its own flag only.
            /// </summary>
            public Isset __isset;
            public struct Isset {
                public bool serialnumber;
                public bool filename;
                public bool id;
            }

            public string Serialnumber
            {
                get
                {
                    return _serialnumber;
                }
                set
                {
                    __isset.serialnumber = true;
                    this._serialnumber = value;
                }
            }

            public string Filename
            {
                get
                {
                    return _filename;
                }
                set
                {
                    __isset.filename = true;
                    this._filename = value;
                }
            }

            /// <summary>
            /// Setting Id to any value, 0 included, raises the id flag and makes WriteAsync emit
            /// field 3.
            /// </summary>
            public int Id
            {
                get
                {
                    return _id;
                }
                set
                {
                    __isset.id = true;
                    this._id = value;
                }
            }

            /// <summary>
            /// All three flags start false, so nothing is written until properties are assigned.
            /// </summary>
            public MeasurementAddedArgs() {
            }

            /// <summary>
            /// Decodes up to three fields by ID and type check. Fields may arrive in any order or
            /// be absent, and an absent field leaves its property unassigned and its flag false.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            // Field 1 must be a string to become Serialnumber.
                            case 1:
                                if (field.Type == Thrift.Protocol.Entities.TType.String) {
                                    Serialnumber = await iprot.ReadStringAsync(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            // Field 2 is read as the file name when its type is string. A wrong
                            // type is skipped like an unknown field.
                            case 2:
                                if (field.Type == Thrift.Protocol.Entities.TType.String) {
                                    Filename = await iprot.ReadStringAsync(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            // Field 3 must have type I32. A field 3 of another type, such as a
                            // string, is skipped and Id stays at its previous value.
                            case 3:
                                if (field.Type == Thrift.Protocol.Entities.TType.I32) {
                                    // ReadI32Async returns a 32-bit signed value, which fits the
                                    // int property directly.
                                    Id = await iprot.ReadI32Async(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            // Any field with an ID other than 1, 2 or 3 is consumed and dropped.
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes the assigned fields in ID order 1, 2, 3, reusing one TField for each.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("MeasurementAdded_args");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    var field = new Thrift.Protocol.Entities.TField();
                    // A string field is written only when it is both flagged and non-null.
                    if (Serialnumber != null && __isset.serialnumber) {
                        field.Name = "serialnumber";
                        field.Type = Thrift.Protocol.Entities.TType.String;
                        field.ID = 1;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteStringAsync(Serialnumber, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    // Filename follows the same two-part test as Serialnumber, and is written with
                    // ID 2.
                    if (Filename != null && __isset.filename) {
                        field.Name = "filename";
                        field.Type = Thrift.Protocol.Entities.TType.String;
                        field.ID = 2;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteStringAsync(Filename, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    // An int cannot be null, so the flag alone decides. For example, Id set to 0
                    // is written as field 3 with value 0, while an Id never assigned is left out.
                    if (__isset.id) {
                        field.Name = "id";
                        field.Type = Thrift.Protocol.Entities.TType.I32;
                        field.ID = 3;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteI32Async(Id, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    // The Stop marker follows whichever fields were written, including none.
                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Lists only the fields WriteAsync would emit, separated by ", ". With Filename
            /// "a.csv" and Id 7 set and Serialnumber unset, the result is
            /// "MeasurementAdded_args(Filename: a.csv, Id: 7)".
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("MeasurementAdded_args(");
                bool __first = true;
                if (Serialnumber != null && __isset.serialnumber) {
                    // The first listed field gets no leading separator; every later one is
                    // preceded by ", ".
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Serialnumber: ");
                    __sb.Append(Serialnumber);
                }
                if (Filename != null && __isset.filename) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Filename: ");
                    __sb.Append(Filename);
                }
                // Id is listed whenever its flag is set, 0 included, matching the write condition.
                if (__isset.id) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Id: ");
                    __sb.Append(Id);
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }


        /// <summary>
        /// Empty reply to the measurement notification. It reads and writes a struct with no
        /// fields.
        /// </summary>
        public class MeasurementAddedResult : Thrift.Protocol.TBase
        {
            /// <summary>
            /// There are no fields to initialise.
            /// </summary>
            public MeasurementAddedResult() {
            }

            /// <summary>
            /// Drains the incoming struct by skipping each field until the Stop marker, and nothing
            /// is stored.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Emits the header, the Stop marker and the struct end under the name
            /// MeasurementAdded_result.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("MeasurementAdded_result");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Always returns "MeasurementAdded_result()".
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("MeasurementAdded_result(");

                __sb.Append(")");
                return __sb.ToString();
            }

        }

        /// <summary>
        /// Request message that registers a client by port number, carried as I32 field 1 in a
        /// struct named RegisterAsClient_args.
        /// </summary>
        public class RegisterAsClientArgs : Thrift.Protocol.TBase
        {
            /// <summary>
            /// The port number, 0 until assigned. Only the portNo flag shows whether 0 was set
            /// deliberately.
            /// </summary>
            private int _portNo;

            /// <summary>
            /// Single flag, raised by the PortNo setter and by a successful decode of field 1.
            /// </summary>
            public Isset __isset;
            public struct Isset {
                public bool portNo;
            }

            /// <summary>
            /// Assigning any int, 0 or a negative value included, marks the port as set. No range
            /// check is made here.
            /// </summary>
            public int PortNo
            {
                get
                {
                    return _portNo;
                }
                set
                {
                    __isset.portNo = true;
                    this._portNo = value;
                }
            }

            /// <summary>
            /// Starts unflagged, so WriteAsync sends no port until one is assigned.
            /// </summary>
            public RegisterAsClientArgs() {
            }

            /// <summary>
            /// Reads field 1 as an I32 into PortNo and skips everything else, including a field 1
            /// of the wrong type.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            // Only ID 1 is recognised, and only with I32 type.
                            case 1:
                                if (field.Type == Thrift.Protocol.Entities.TType.I32) {
                                    // Goes through the property so the flag is raised along with
                                    // the value.
                                    PortNo = await iprot.ReadI32Async(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes PortNo as I32 field 1 when its flag is set, and then the Stop marker.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("RegisterAsClient_args");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    var field = new Thrift.Protocol.Entities.TField();
                    // No null test is needed for an int field, so the flag alone gates the write.
                    if (__isset.portNo) {
                        field.Name = "portNo";
                        field.Type = Thrift.Protocol.Entities.TType.I32;
                        field.ID = 1;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteI32Async(PortNo, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Produces "RegisterAsClient_args(PortNo: 9090)" for a port set to 9090, and
            /// "RegisterAsClient_args()" when the port was never set.
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("RegisterAsClient_args(");
                bool __first = true;
                if (__isset.portNo) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("PortNo: ");
                    __sb.Append(PortNo);
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }


        /// <summary>
        /// Empty reply to the registration request, with no fields in either direction.
        /// </summary>
        public class RegisterAsClientResult : Thrift.Protocol.TBase
        {
            public RegisterAsClientResult() {
            }

            /// <summary>
            /// Consumes and discards every field of the incoming struct until Stop.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes an empty RegisterAsClient_result struct: header, Stop marker, end.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("RegisterAsClient_result");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Fixed text, because this type has no fields.
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("RegisterAsClient_result(");

                __sb.Append(")");
                return __sb.ToString();
            }

        }

        /// <summary>
        /// Request message that unregisters a client by port number. It has the same single I32
        /// field 1 as the registration request, but the struct is named DeRegisterAsClient_args.
        /// </summary>
        public class DeRegisterAsClientArgs : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Defaults to 0. The flag distinguishes an assigned 0 from an unassigned port.
            /// </summary>
            private int _portNo;

            /// <summary>
            /// Holds the one flag, which the PortNo setter raises.
            /// </summary>
            public Isset __isset;
            public struct Isset {
                public bool portNo;
            }

            /// <summary>
            /// Each assignment raises the flag. Nothing checks whether the value is a usable port.
            /// </summary>
            public int PortNo
            {
                get
                {
                    return _portNo;
                }
                set
                {
                    __isset.portNo = true;
                    this._portNo = value;
                }
            }

            /// <summary>
            /// No field is flagged initially.
            /// </summary>
            public DeRegisterAsClientArgs() {
            }

            /// <summary>
            /// Accepts field 1 only with I32 type. All other fields, and a mistyped field 1, are
            /// skipped.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            case 1:
                                if (field.Type == Thrift.Protocol.Entities.TType.I32) {
                                    // A repeated field 1 overwrites the earlier value, so the last
                                    // occurrence wins.
                                    PortNo = await iprot.ReadI32Async(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Emits PortNo as field 1 only when flagged, then Stop.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    // Only this struct name separates the encoding from RegisterAsClient_args. The
                    // field layout is identical.
                    var struc = new Thrift.Protocol.Entities.TStruct("DeRegisterAsClient_args");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    var field = new Thrift.Protocol.Entities.TField();
                    // The flag alone decides, so an explicitly assigned 0 is still written.
                    if (__isset.portNo) {
                        field.Name = "portNo";
                        field.Type = Thrift.Protocol.Entities.TType.I32;
                        field.ID = 1;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteI32Async(PortNo, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Shows PortNo under the same flag test the writer uses.
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("DeRegisterAsClient_args(");
                bool __first = true;
                if (__isset.portNo) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("PortNo: ");
                    __sb.Append(PortNo);
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }


        /// <summary>
        /// Empty reply to the unregistration request.
        /// </summary>
        public class DeRegisterAsClientResult : Thrift.Protocol.TBase
        {
            public DeRegisterAsClientResult() {
            }

            /// <summary>
            /// Reads and discards all incoming fields, and leaves the object unchanged.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes a DeRegisterAsClient_result struct that contains only the Stop marker.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("DeRegisterAsClient_result");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Always "DeRegisterAsClient_result()".
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("DeRegisterAsClient_result(");

                __sb.Append(")");
                return __sb.ToString();
            }

        }

        /// <summary>
        /// Request message asking for a device's file list. It carries the serial number as string
        /// field 1 in a struct named GetFiles_args.
        /// </summary>
        public class GetFilesArgs : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Null until assigned, either directly or by ReadAsync.
            /// </summary>
            private string _serialnumber;

            public Isset __isset;
            public struct Isset {
                public bool serialnumber;
            }

            /// <summary>
            /// The setter raises the serialnumber flag even for a null value.
            /// </summary>
            public string Serialnumber
            {
                get
                {
                    return _serialnumber;
                }
                set
                {
                    __isset.serialnumber = true;
                    this._serialnumber = value;
                }
            }

            /// <summary>
            /// Nothing is flagged, so an unfilled request encodes as an empty struct.
            /// </summary>
            public GetFilesArgs() {
            }

            /// <summary>
            /// Decodes string field 1 into Serialnumber. Everything else is skipped and the loop
            /// ends at Stop.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            case 1:
                                // A field 1 that is not a string is skipped, which leaves
                                // Serialnumber null and unflagged on a fresh object.
                                if (field.Type == Thrift.Protocol.Entities.TType.String) {
                                    Serialnumber = await iprot.ReadStringAsync(cancellationToken);
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes Serialnumber as field 1 only when it is flagged and non-null, then the Stop
            /// marker.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("GetFiles_args");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    var field = new Thrift.Protocol.Entities.TField();
                    // Null values are never handed to WriteStringAsync, because the non-null test
                    // comes first.
                    if (Serialnumber != null && __isset.serialnumber) {
                        field.Name = "serialnumber";
                        field.Type = Thrift.Protocol.Entities.TType.String;
                        field.ID = 1;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        await oprot.WriteStringAsync(Serialnumber, cancellationToken);
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }
                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Lists Serialnumber under the same condition as WriteAsync, for example
            /// "GetFiles_args(Serialnumber: X1)".
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("GetFiles_args(");
                bool __first = true;
                if (Serialnumber != null && __isset.serialnumber) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Serialnumber: ");
                    __sb.Append(Serialnumber);
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }


        public partial class GetFilesResult : Thrift.Protocol.TBase
        {
            /// <summary>
            /// The decoded or assigned list of strings returned by the file-list call. It is null
            /// until set.
            /// </summary>
            private global::System.Collections.Generic.List<string> _success;

            /// <summary>
            /// Tracks whether Success was assigned. The Success setter and ReadAsync both raise its
            /// success flag.
            /// </summary>
            public Isset __isset;

            /// <summary>
            /// Assigning a list, including an empty one or null, marks the result as present.
            /// </summary>
            public global::System.Collections.Generic.List<string> Success
            {
                get
                {
                    return _success;
                }
                set
                {
                    __isset.success = true;
                    this._success = value;
                }
            }

            /// <summary>
            /// A new result is unflagged, so it writes an empty struct.
            /// </summary>
            public GetFilesResult() {
            }

            /// <summary>
            /// Decodes field 0 as a list of strings. Any other field, or field 0 that is not a
            /// list, is skipped, and the result then stays unassigned.
            /// </summary>
            public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
            {
                iprot.IncrementRecursionDepth();
                try
                {
                    await iprot.ReadStructBeginAsync(cancellationToken);
                    while (true)
                    {
                        Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                        if (field.Type == Thrift.Protocol.Entities.TType.Stop)
                        {
                            break;
                        }
                        switch (field.ID)
                        {
                            case 0:
                                // The type check must come first. Reading a list header from a
                                // non-list field would misread the following bytes.
                                if (field.Type == Thrift.Protocol.Entities.TType.List) {
                                    {
                                        // A new list is assigned before any element is read, so
                                        // the flag is raised even for a zero-length list. A second
                                        // field 0 replaces the first list instead of appending to
                                        // it.
                                        Success = new global::System.Collections.Generic.List<string>();
                                        // The list header supplies the element count that bounds
                                        // the loop below.
                                        Thrift.Protocol.Entities.TList _list12 = await iprot.ReadListBeginAsync(cancellationToken);
                                        // Reads exactly Count elements. A count of 0 yields an
                                        // empty but assigned list, and a count of 3 yields three
                                        // strings in wire order.
                                        for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                                        {
                                            string _elem14;
                                            // Each element is read as a string, without checking
                                            // the element type given in the list header.
                                            _elem14 = await iprot.ReadStringAsync(cancellationToken);
                                            Success.Add(_elem14);
                                        }
                                        // Closes the list before the field end is read, matching
                                        // the order used by the writer.
                                        await iprot.ReadListEndAsync(cancellationToken);
                                    }
                                } else { 
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                }
                                break;
                            default: 
                                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                break;
                        }

                        await iprot.ReadFieldEndAsync(cancellationToken);
                    }

                    await iprot.ReadStructEndAsync(cancellationToken);
                }
                finally
                {
                    iprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Writes Success as list field 0, with a header giving the element type and count,
            /// each string in order, then the list end, and finally the Stop marker.
            /// </summary>
            public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
            {
                oprot.IncrementRecursionDepth();
                try
                {
                    var struc = new Thrift.Protocol.Entities.TStruct("GetFiles_result");
                    await oprot.WriteStructBeginAsync(struc, cancellationToken);

                    var field = new Thrift.Protocol.Entities.TField();

                    // An unassigned result and a result explicitly set to null both produce no
                    // field 0.
                    if (this.__isset.success && this.Success != null)
                    {
                        field.Name = "Success";
                        field.Type = Thrift.Protocol.Entities.TType.List;
                        field.ID = 0;
                        await oprot.WriteFieldBeginAsync(field, cancellationToken);
                        {
                            // The header declares String elements and the list's current Count.
                            // The loop below must write exactly that many strings, so the list
                            // must not change during the write.
                            await oprot.WriteListBeginAsync(new Thrift.Protocol.Entities.TList(Thrift.Protocol.Entities.TType.String, Success.Count), cancellationToken);
                            // Writes elements in the list's own order, which is the order
                            // ReadAsync will add them back.
                            foreach (string _iter15 in Success)
                            {
                                await oprot.WriteStringAsync(_iter15, cancellationToken);
                            }
                            await oprot.WriteListEndAsync(cancellationToken);
                        }
                        await oprot.WriteFieldEndAsync(cancellationToken);
                    }

                    await oprot.WriteFieldStopAsync(cancellationToken);
                    await oprot.WriteStructEndAsync(cancellationToken);
                }
                finally
                {
                    oprot.DecrementRecursionDepth();
                }
            }

            /// <summary>
            /// Appends Success through StringBuilder.Append(object), which calls
            /// List&lt;string&gt;.ToString. That yields the list's type name, not its elements.
            /// </summary>
            public override string ToString()
            {
                var __sb = new global::System.Text.StringBuilder("GetFiles_result(");
                bool __first = true;
                if (Success != null && __isset.success) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(Success);
                }
                __sb.Append(")");
                return __sb.ToString();
            }

        }

    }
}

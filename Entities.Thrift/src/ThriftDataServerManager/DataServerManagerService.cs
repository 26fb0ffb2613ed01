/*
 * Serializes and deserializes the request and reply messages of a unit-management service over
 * Apache Thrift; each class covers one call's arguments or its result. Every message keeps its
 * values in private fields and records whether each was assigned in a nested Isset struct: setting
 * a property raises its flag. ReadAsync also raises the flag, because it assigns fields through
 * those setters. WriteAsync only emits a field whose flag is set, and for reference types only if
 * the value is non-null. Arguments use field IDs from 1 upward, results carry their return value
 * in field 0, and every read or write brackets its work with the protocol's recursion-depth
 * counter.
 */
namespace ThriftDataServerManager
{
	public partial class DataServerManagerService
	{
		public partial class RestartDataSecureResult : global::Thrift.Protocol.TBase
		{
			/// <summary>
			/// Presence flag for this result's Success value; WriteAsync and ToString consult it
			/// instead of the value, so an unassigned result serializes as an empty struct.
			/// </summary>
			public struct Isset
			{
				public bool success;
			}

			/// <summary>
			/// Emits the struct header, the boolean Success as field 0 only when its flag is set,
			/// then the stop marker and struct end; the stop marker lets a reader end its field
			/// loop.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				// The protocol counts how deeply structs are nested; the matching decrement sits
				// in finally so the count stays balanced even when a write throws.
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("RestartDataSecure_result");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);

					var field = new global::Thrift.Protocol.Entities.TField();

					// A false flag means no field is written, so a reader on the other side sees
					// no field 0 and keeps its own Success flag false rather than reading a
					// default false.
					if (this.__isset.success)
					{
						field.Name = "Success";
						field.Type = global::Thrift.Protocol.Entities.TType.Bool;
						field.ID = 0;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteBoolAsync(Success, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// Written unconditionally, so a message with no fields set is still a
					// well-formed struct containing only the stop marker.
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Builds text such as RestartDataSecure_result(Success: True), or
			/// RestartDataSecure_result() when the flag is unset; the comma logic only matters when
			/// a struct has more than one field.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("RestartDataSecure_result(");
				bool __first = true;
				if (this.__isset.success)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Success: ");
					sb.Append(this.Success);
				}
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Arguments for restarting a data-server unit: one string, serialnumber, carried as field
		/// 1.
		/// </summary>
		public class RestartDataServerArgs : global::Thrift.Protocol.TBase
		{
			/// <summary>
			/// Backing store for Serialnumber; written only through the property so the presence
			/// flag stays in step with it.
			/// </summary>
			private string _serialnumber;
			public Isset __isset;
			/// <summary>
			/// One flag per field; true after any assignment, including an assignment of null.
			/// </summary>
			public struct Isset
			{
				public bool serialnumber;
			}

			public string Serialnumber
			{
				get
				{
					return _serialnumber;
				}
				// Setting the flag before the value means even null counts as assigned, but
				// WriteAsync still skips a null, so null and never-set look the same on the wire.
				set
				{
					__isset.serialnumber = true;
					this._serialnumber = value;
				}
			}


			public RestartDataServerArgs()
			{
			}

			/// <summary>
			/// Reads fields in whatever order they arrive until the stop marker; only field 1 of
			/// type String is kept, and anything else is skipped so that newer or mismatched
			/// senders do not break decoding.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					// Loop exit depends entirely on the stop marker; a stream that never sends one
					// keeps reading until the protocol fails or the token cancels.
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						// Stop has no field end to consume, so the loop breaks before
						// ReadFieldEndAsync.
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						// Dispatch is by numeric ID, not by name, so renaming a field in the code
						// changes nothing on the wire, but changing an ID does.
						switch (field.ID)
						{
							case 1:
								// Field 1 with a wrong type is skipped rather than rejected;
								// Serialnumber then stays unset and its flag false.
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									// SkipAsync consumes the whole value of the given type,
									// including nested containers, keeping the stream aligned on
									// the next field header.
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							// Unknown IDs are discarded the same way, which lets senders add
							// fields without breaking this reader.
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								break;
						}

						// Called for every field, kept or skipped, to close the field before the
						// next header is read.
						await iprot.ReadFieldEndAsync(cancellationToken);
					}

					await iprot.ReadStructEndAsync(cancellationToken);
				}
				finally
				{
					// Released in finally so a failed read does not leave the depth count raised
					// for the next message on this protocol.
					iprot.DecrementRecursionDepth();
				}

			}

			/// <summary>
			/// Writes serialnumber as field 1 when it is non-null and flagged, then the stop
			/// marker; with Serialnumber never set, the output is just an empty struct.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("RestartDataServer_args");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);
					var field = new global::Thrift.Protocol.Entities.TField();
					// Both checks are required: the flag alone would pass a null string to
					// WriteStringAsync after an explicit Serialnumber = null.
					if (Serialnumber != null && __isset.serialnumber)
					{
						field.Name = "serialnumber";
						field.Type = global::Thrift.Protocol.Entities.TType.String;
						field.ID = 1;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteStringAsync(Serialnumber, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// Closing the field list; ReadAsync relies on this marker to stop looping.
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Produces RestartDataServer_args(Serialnumber: X) when the serial X is set and
			/// non-null, otherwise RestartDataServer_args().
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("RestartDataServer_args(");
				// Tracks whether a separator is needed; with a single field it never adds one, but
				// the pattern is the same as in multi-field messages.
				bool __first = true;
				if (Serialnumber != null && __isset.serialnumber)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Serialnumber: ");
					sb.Append(Serialnumber);
				}
				sb.Append(")");
				return sb.ToString();
			}

		}


		/// <summary>
		/// Result of restarting a data-server unit: a 32-bit integer in field 0.
		/// </summary>
		public class RestartDataServerResult : global::Thrift.Protocol.TBase
		{
			/// <summary>
			/// An int defaults to 0, so only the flag tells an unset result apart from a returned
			/// 0.
			/// </summary>
			private int _success;
			public Isset __isset;
			public struct Isset
			{
				public bool success;
			}

			/// <summary>
			/// Example: a result read from a stream with no field 0 returns 0 here while
			/// __isset.success stays false; callers must check the flag to tell them apart.
			/// </summary>
			public int Success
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


			public RestartDataServerResult()
			{
			}

			/// <summary>
			/// Same loop as the argument readers, keyed on field 0 of type I32; a field 0 sent with
			/// another type is skipped and Success stays unset.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								if (field.Type == global::Thrift.Protocol.Entities.TType.I32)
								{
									Success = await iprot.ReadI32Async(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes Success as an I32 in field 0 only when flagged; the non-null check is
			/// unnecessary here because the value is an int.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("RestartDataServer_result");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);

					var field = new global::Thrift.Protocol.Entities.TField();

					if (this.__isset.success)
					{
						field.Name = "Success";
						field.Type = global::Thrift.Protocol.Entities.TType.I32;
						field.ID = 0;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteI32Async(Success, cancellationToken);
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
			/// Formats as RestartDataServer_result(Success: 5) for a returned 5, or with empty
			/// parentheses when unset.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("RestartDataServer_result(");
				bool __first = true;
				if (this.__isset.success)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Success: ");
					sb.Append(this.Success);
				}
				sb.Append(")");
				return sb.ToString();
			}
		}


		/// <summary>
		/// Arguments asking for a secure-data unit's information, keyed by serialnumber in field 1;
		/// same read, write and flag rules as RestartDataServerArgs.
		/// </summary>
		public class GetDataSecureInfoArgs : global::Thrift.Protocol.TBase
		{
			private string _serialnumber;
			public Isset __isset;
			public struct Isset
			{
				public bool serialnumber;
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


			public GetDataSecureInfoArgs()
			{
			}

			/// <summary>
			/// Keeps field 1 only when it is a String; every other field, or a wrong type, is
			/// skipped so the stream stays in step.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 1:
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Omits serialnumber when it is null or never set, leaving a struct with just the stop
			/// marker.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("GetDataSecureInfo_args");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);
					var field = new global::Thrift.Protocol.Entities.TField();
					if (Serialnumber != null && __isset.serialnumber)
					{
						field.Name = "serialnumber";
						field.Type = global::Thrift.Protocol.Entities.TType.String;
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
			/// Shows only the serial number, under the struct name GetDataSecureInfo_args.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("GetDataSecureInfo_args(");
				bool __first = true;
				if (Serialnumber != null && __isset.serialnumber)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Serialnumber: ");
					sb.Append(Serialnumber);
				}
				sb.Append(")");
				return sb.ToString();
			}

		}


		/// <summary>
		/// Result holding a DataSecureInfo struct in field 0; its contents are read and written by
		/// DataSecureInfo's own methods.
		/// </summary>
		public class GetDataSecureInfoResult : global::Thrift.Protocol.TBase
		{
			/// <summary>
			/// May be null even when the flag is set, so WriteAsync checks both.
			/// </summary>
			private DataSecureInfo _success;
			public Isset __isset;
			public struct Isset
			{
				public bool success;
			}

			public DataSecureInfo Success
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


			public GetDataSecureInfoResult()
			{
			}

			/// <summary>
			/// Field 0 must arrive as a Struct; other types are skipped, leaving Success null and
			/// unset.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								if (field.Type == global::Thrift.Protocol.Entities.TType.Struct)
								{
									// Going through the setter marks the field present before the
									// nested read runs; if that nested read throws, Success holds
									// a partly filled object with its flag already set.
									Success = new DataSecureInfo();
									await Success.ReadAsync(iprot, cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes field 0 as a nested struct only when it is both flagged and non-null; the
			/// nested write happens between this struct's field begin and field end.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("GetDataSecureInfo_result");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);

					var field = new global::Thrift.Protocol.Entities.TField();

					// Nested checks: a flag set by assigning null still produces no field,
					// matching the behaviour of the string fields elsewhere.
					if (this.__isset.success == true)
					{
						if (Success != null)
						{
							field.Name = "Success";
							field.Type = global::Thrift.Protocol.Entities.TType.Struct;
							field.ID = 0;
							await oprot.WriteFieldBeginAsync(field, cancellationToken);
							await Success.WriteAsync(oprot, cancellationToken);
							await oprot.WriteFieldEndAsync(cancellationToken);
						}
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
			/// Delegates formatting of the nested value to DataSecureInfo.ToString, giving text
			/// like GetDataSecureInfo_result(Success: ...).
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("GetDataSecureInfo_result(");
				bool __first = true;
				if (Success != null && __isset.success)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Success: ");
					sb.Append(Success == null ? "<null>" : Success.ToString());
				}
				sb.Append(")");
				return sb.ToString();
			}
		}


		/// <summary>
		/// Arguments for uploading an update file to a unit: serialnumber (1), filename (2) and the
		/// file bytes (3), each with its own presence flag.
		/// </summary>
		public class UploadUpdateFileArgs : global::Thrift.Protocol.TBase
		{
			private string _serialnumber;
			private string _filename;
			/// <summary>
			/// File contents as raw bytes; read and written in binary form, not as text.
			/// </summary>
			private byte[] _data;
			public Isset __isset;
			public struct Isset
			{
				public bool serialnumber;
				public bool filename;
				public bool data;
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
			/// The array reference is stored as given, so later changes to the caller's array show
			/// up in what WriteAsync sends.
			/// </summary>
			public byte[] Data
			{
				get
				{
					return _data;
				}
				set
				{
					__isset.data = true;
					this._data = value;
				}
			}


			public UploadUpdateFileArgs()
			{
			}

			/// <summary>
			/// Accepts all three fields in any order; each one is kept only when its type matches,
			/// otherwise it is skipped and its flag stays false.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 1:
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							case 2:
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Filename = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							case 3:
								// Binary values share the String type code in Thrift, so field 3
								// is checked against String but read with ReadBinaryAsync, which
								// keeps the bytes as they are.
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Data = await iprot.ReadBinaryAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes each of the three fields only when it is non-null and flagged, in ID order 1,
			/// 2, 3; any combination can be missing.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("UploadUpdateFile_args");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);
					// One TField instance is reused for every field; each block sets Name, Type
					// and ID before WriteFieldBeginAsync, so none of them may be skipped when
					// editing a block.
					var field = new global::Thrift.Protocol.Entities.TField();
					if (Serialnumber != null && __isset.serialnumber)
					{
						field.Name = "serialnumber";
						field.Type = global::Thrift.Protocol.Entities.TType.String;
						field.ID = 1;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteStringAsync(Serialnumber, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					if (Filename != null && __isset.filename)
					{
						field.Name = "filename";
						field.Type = global::Thrift.Protocol.Entities.TType.String;
						field.ID = 2;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteStringAsync(Filename, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					if (Data != null && __isset.data)
					{
						field.Name = "data";
						// Binary data goes out with the String type code, matching the check in
						// ReadAsync.
						field.Type = global::Thrift.Protocol.Entities.TType.String;
						field.ID = 3;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteBinaryAsync(Data, cancellationToken);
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
			/// With serial A1 and name f.bin set and no data, the result is
			/// UploadUpdateFile_args(Serialnumber: A1, Filename: f.bin); the comma comes from
			/// __first being false after the first field.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("UploadUpdateFile_args(");
				bool __first = true;
				if (Serialnumber != null && __isset.serialnumber)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Serialnumber: ");
					sb.Append(Serialnumber);
				}
				if (Filename != null && __isset.filename)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Filename: ");
					sb.Append(Filename);
				}
				if (Data != null && __isset.data)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Data: ");
					// StringBuilder.Append(object) on a byte array writes the array's type name,
					// so the text shows neither the bytes nor their count.
					sb.Append(Data);
				}
				sb.Append(")");
				return sb.ToString();
			}

		}


		/// <summary>
		/// Result of an upload: a boolean in field 0, flagged separately so an unset reply is not
		/// read as false.
		/// </summary>
		public class UploadUpdateFileResult : global::Thrift.Protocol.TBase
		{
			private bool _success;
			public Isset __isset;
			public struct Isset
			{
				public bool success;
			}

			public bool Success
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


			public UploadUpdateFileResult()
			{
			}

			/// <summary>
			/// Keeps field 0 only when it is a Bool; everything else is skipped.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								if (field.Type == global::Thrift.Protocol.Entities.TType.Bool)
								{
									Success = await iprot.ReadBoolAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes the boolean as field 0 when flagged, then the stop marker.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("UploadUpdateFile_result");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);

					var field = new global::Thrift.Protocol.Entities.TField();

					if (this.__isset.success)
					{
						field.Name = "Success";
						field.Type = global::Thrift.Protocol.Entities.TType.Bool;
						field.ID = 0;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteBoolAsync(Success, cancellationToken);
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
			/// Formats as UploadUpdateFile_result(Success: True) or with empty parentheses when
			/// unset.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("UploadUpdateFile_result(");
				bool __first = true;
				if (this.__isset.success)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Success: ");
					sb.Append(this.Success);
				}
				sb.Append(")");
				return sb.ToString();
			}
		}


		/// <summary>
		/// Arguments for running the update command on a secure-data unit, identified only by
		/// serialnumber in field 1.
		/// </summary>
		public class RunDataSecureUpdateCommandArgs : global::Thrift.Protocol.TBase
		{
			private string _serialnumber;
			public Isset __isset;
			public struct Isset
			{
				public bool serialnumber;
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


			public RunDataSecureUpdateCommandArgs()
			{
			}

			/// <summary>
			/// Same single-field read as the other serial-number argument types: field 1 as String,
			/// all else skipped.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 1:
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Emits serialnumber as field 1 only when it is non-null and flagged.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("RunDataSecureUpdateCommand_args");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);
					var field = new global::Thrift.Protocol.Entities.TField();
					if (Serialnumber != null && __isset.serialnumber)
					{
						field.Name = "serialnumber";
						field.Type = global::Thrift.Protocol.Entities.TType.String;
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
			/// Text form RunDataSecureUpdateCommand_args(Serialnumber: X), or empty parentheses
			/// when no serial is present.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("RunDataSecureUpdateCommand_args(");
				bool __first = true;
				if (Serialnumber != null && __isset.serialnumber)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Serialnumber: ");
					sb.Append(Serialnumber);
				}
				sb.Append(")");
				return sb.ToString();
			}

		}


		/// <summary>
		/// Boolean reply to the update command in field 0.
		/// </summary>
		public class RunDataSecureUpdateCommandResult : global::Thrift.Protocol.TBase
		{
			private bool _success;
			public Isset __isset;
			public struct Isset
			{
				public bool success;
			}

			/// <summary>
			/// Reading false here says nothing on its own; __isset.success shows whether the reply
			/// carried field 0 at all.
			/// </summary>
			public bool Success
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


			public RunDataSecureUpdateCommandResult()
			{
			}

			/// <summary>
			/// Reads field 0 as Bool and skips anything else until the stop marker.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								if (field.Type == global::Thrift.Protocol.Entities.TType.Bool)
								{
									Success = await iprot.ReadBoolAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes field 0 only when flagged, so an unset result goes out as an empty struct.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(global::Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var struc = new global::Thrift.Protocol.Entities.TStruct("RunDataSecureUpdateCommand_result");
					await oprot.WriteStructBeginAsync(struc, cancellationToken);

					var field = new global::Thrift.Protocol.Entities.TField();

					if (this.__isset.success)
					{
						field.Name = "Success";
						field.Type = global::Thrift.Protocol.Entities.TType.Bool;
						field.ID = 0;
						await oprot.WriteFieldBeginAsync(field, cancellationToken);
						await oprot.WriteBoolAsync(Success, cancellationToken);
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
			/// Formats as RunDataSecureUpdateCommand_result(Success: False) for an explicit false
			/// reply.
			/// </summary>
			public override string ToString()
			{
				var sb = new global::System.Text.StringBuilder("RunDataSecureUpdateCommand_result(");
				bool __first = true;
				if (this.__isset.success)
				{
					if(!__first) { sb.Append(", "); }
					__first = false;
					sb.Append("Success: ");
					sb.Append(this.Success);
				}
				sb.Append(")");
				return sb.ToString();
			}
		}


		public partial class RunDataSecureUpdateDateTimeArgs : global::Thrift.Protocol.TBase
		{
			/// <summary>
			/// Serial number of the unit whose date and time are to be set; field 1.
			/// </summary>
			private string _serialnumber;
			/// <summary>
			/// Boolean carried as field 2; its flag is named exactly like the property, unlike the
			/// lower-case serialnumber flag.
			/// </summary>
			private bool _InvalidDateTime;
			public Isset __isset;
			/// <summary>
			/// Two independent flags: either field can be present without the other.
			/// </summary>
			public struct Isset
			{
				public bool serialnumber;
				public bool InvalidDateTime;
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

			/// <summary>
			/// A bool defaults to false, so only __isset.InvalidDateTime shows whether a sender
			/// actually supplied false.
			/// </summary>
			public bool InvalidDateTime
			{
				get
				{
					return _InvalidDateTime;
				}
				set
				{
					__isset.InvalidDateTime = true;
					this._InvalidDateTime = value;
				}
			}


			public RunDataSecureUpdateDateTimeArgs()
			{
			}

			/// <summary>
			/// Reads field 1 as String and field 2 as Bool, in any order; a duplicated field ID
			/// simply overwrites the earlier value through the setter.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(global::Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						var field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == global::Thrift.Protocol.Entities.TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 1:
								if (field.Type == global::Thrift.Protocol.Entities.TType.String)
								{
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							case 2:
								// Field 2 is kept only as Bool; any other type is skipped, leaving
								// InvalidDateTime false and its flag unset.
								if (field.Type == global::Thrift.Protocol.Entities.TType.Bool)
								{
									InvalidDateTime = await iprot.ReadBoolAsync(cancellationToken);
								}
								else
								{
									await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default:
								await global::Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								break;
						}

						await iprot.ReadFieldEndAsync(cancellationToken);
					}

					await iprot.ReadStructEndAsync(cancellationToken);
				}
				finally
				{
					// Balances the increment made on entry, whether the loop ended at the stop
					// marker or threw.
					iprot.DecrementRecursionDepth();
				}

			}
		}

	}
}

/*
 * The rest of the generated DataServerManagerService: the IAsync contract with one call per service
 * method, the Client that sends each call over a TProtocol and reads its reply, and the
 * AsyncProcessor that reads a call, hands it to an IAsync implementation and writes the reply or
 * a TApplicationException. It also holds the argument and result messages the other two fragments
 * lack (RestartDataSecure, RunDataSecureUpdateDateTime, SetDeviceStatus, GetAllDevices,
 * GetMeasurementPath) and the members missing from their partial ones. Results carry the return
 * value in field 0 and arguments number their fields from 1, as in the other fragments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Collections;
using Thrift.Processor;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;

namespace ThriftDataServerManager
{
	public partial class DataServerManagerService
	{
		/// <summary>
		/// Contract that AsyncProcessor dispatches incoming calls to and that Client fulfils by
		/// going over the wire, so code written against IAsync can use a local implementation or a
		/// remote one. Each method's cancellationToken is passed straight through to the protocol
		/// calls or to the implementation. Methods returning a plain Task have no result value: the
		/// caller learns only that the call completed or that it threw.
		/// </summary>
		public interface IAsync
		{
			/// <summary>
			/// Takes no arguments, so the message sent for it carries an empty argument struct; the
			/// bool comes back as field 0 of the result.
			/// </summary>
			global::System.Threading.Tasks.Task<bool> RestartDataSecureAsync(CancellationToken cancellationToken = default);

			/// <summary>
			/// The int result travels as field 0 of RestartDataServerResult, and serialnumber
			/// travels as argument field 1.
			/// </summary>
			global::System.Threading.Tasks.Task<int> RestartDataServerAsync(string serialnumber, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task<global::ThriftDataServerManager.DataSecureInfo> GetDataSecureInfoAsync(string serialnumber, CancellationToken cancellationToken = default);

			/// <summary>
			/// The whole byte array goes into one call message, so the size of data directly sets
			/// the size of that single request.
			/// </summary>
			global::System.Threading.Tasks.Task<bool> UploadUpdateFileAsync(string serialnumber, string filename, byte[] data, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task<bool> RunDataSecureUpdateCommandAsync(string serialnumber, CancellationToken cancellationToken = default);

			/// <summary>
			/// InvalidDateTime is sent as argument field 2 with the Bool wire type, next to
			/// serialnumber in field 1.
			/// </summary>
			global::System.Threading.Tasks.Task<bool> RunDataSecureUpdateDateTimeAsync(string serialnumber, bool InvalidDateTime, CancellationToken cancellationToken = default);

			/// <summary>
			/// DeviceStatus is sent as a nested struct, which SetDeviceStatusArgs writes and reads
			/// by calling the DeviceStatus type's own WriteAsync and ReadAsync.
			/// </summary>
			global::System.Threading.Tasks.Task SetDeviceStatusAsync(string serialnumber, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task<global::ThriftDataServerManager.DeviceStatus> GetDeviceStatusAsync(string serialnumber, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task RegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task DeRegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task<List<string>> GetFilesAsync(string serialnumber, CancellationToken cancellationToken = default);

			/// <summary>
			/// On the server side a null list and an empty list differ: an empty list is written
			/// with a count of zero, while a null list is left out of the reply and makes the
			/// client throw MissingResult.
			/// </summary>
			global::System.Threading.Tasks.Task<List<global::ThriftDataServerManager.DeviceConnectionInfo>> GetAllDevicesAsync(CancellationToken cancellationToken = default);

			/// <summary>
			/// As with the list result, a null string from an implementation is not written, so a
			/// remote caller gets MissingResult instead of null.
			/// </summary>
			global::System.Threading.Tasks.Task<string> GetMeasurementPathAsync(CancellationToken cancellationToken = default);

		}

		/// <summary>
		/// Every public call runs send_ then recv_ on the protocols given to the constructor. recv_
		/// reads whatever message arrives next on InputProtocol, so a reply is matched to its
		/// request only because the same Client does not start another call on those protocols
		/// before the reply has been read.
		/// </summary>
		public class Client : TBaseClient, IDisposable, IAsync
		{
			/// <summary>
			/// Uses one protocol for both directions, as when a single connection carries both the
			/// requests and the replies.
			/// </summary>
			public Client(TProtocol protocol) : this(protocol, protocol)
			{
			}

			/// <summary>
			/// Separate input and output protocols let requests and replies travel over different
			/// transports; the base class exposes them as InputProtocol and OutputProtocol.
			/// </summary>
			public Client(TProtocol inputProtocol, TProtocol outputProtocol) : base(inputProtocol, outputProtocol)
			{
			}

			/// <summary>
			/// Awaiting the send before the receive keeps the request fully written and flushed
			/// before any attempt to read its reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task<bool> RestartDataSecureAsync(CancellationToken cancellationToken = default)
			{
				await send_RestartDataSecureAsync(cancellationToken);
				return await recv_RestartDataSecureAsync(cancellationToken);
			}

			/// <summary>
			/// A call message is the header, the argument struct and the message end, followed by a
			/// flush; the header name is the key the server looks up in processMap_.
			/// </summary>
			public async global::System.Threading.Tasks.Task send_RestartDataSecureAsync(CancellationToken cancellationToken = default)
			{
				// The name must equal the "RestartDataSecure" key that AsyncProcessor registers;
				// any other spelling makes the server answer with an UnknownMethod exception.
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("RestartDataSecure", TMessageType.Call, SeqId), cancellationToken);

				// Even with no arguments an argument struct is written; on the wire it is just a
				// struct holding the field stop marker.
				var tmp15 = new RestartDataSecureArgs() {
				};

				await tmp15.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				// The flush pushes buffered bytes to the peer; leaving it out could leave the
				// request sitting in a buffer while recv_ waits for a reply that will not come.
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Reads the reply header first, because its message type decides whether a result
			/// struct or an application exception follows.
			/// </summary>
			public async global::System.Threading.Tasks.Task<bool> recv_RestartDataSecureAsync(CancellationToken cancellationToken = default)
			{

				var tmp16 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				// An Exception message is what AsyncProcessor writes for an unknown method name or
				// for a handler that threw, so this branch turns those server errors into a
				// TApplicationException thrown here.
				if (tmp16.Type == TMessageType.Exception)
				{
					var tmp17 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					// The message end is read before throwing so the protocol has consumed the
					// whole error message and is positioned at the next one.
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp17;
				}

				// A fresh result struct starts with __isset.success false, so only a field
				// actually read from this reply can set it.
				var tmp18 = new RestartDataSecureResult();
				await tmp18.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// The flag is true only when field 0 arrived with the Bool type; a reply that
				// holds only the stop marker, or a field 0 of another type that ReadAsync skipped,
				// falls through to the MissingResult exception.
				if (tmp18.__isset.success)
				{
					return tmp18.Success;
				}
				// MissingResult separates "the server answered with no value" from a transport or
				// protocol error, which would have been thrown by an earlier read.
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RestartDataSecureAsync failed: unknown result");
			}

			/// <summary>
			/// Same send-then-receive pairing; the int comes from field 0 of the reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task<int> RestartDataServerAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await send_RestartDataServerAsync(serialnumber, cancellationToken);
				return await recv_RestartDataServerAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_RestartDataServerAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				// "RestartDataServer" must match the server's processMap_ key for this call.
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("RestartDataServer", TMessageType.Call, SeqId), cancellationToken);

				// The object initializer hands serialnumber to the args struct, whose WriteAsync
				// then decides whether that field goes on the wire.
				var tmp19 = new RestartDataServerArgs() {
					Serialnumber = serialnumber,
				};

				await tmp19.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<int> recv_RestartDataServerAsync(CancellationToken cancellationToken = default)
			{

				var tmp20 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp20.Type == TMessageType.Exception)
				{
					var tmp21 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp21;
				}

				var tmp22 = new RestartDataServerResult();
				await tmp22.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// As with the bool calls, the flag is what tells a real result apart from an
				// absent one, so a result of 0 counts as valid once the flag is set.
				if (tmp22.__isset.success)
				{
					return tmp22.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RestartDataServerAsync failed: unknown result");
			}

			/// <summary>
			/// Returns the DataSecureInfo struct that the server wrote as field 0 of its reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::ThriftDataServerManager.DataSecureInfo> GetDataSecureInfoAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await send_GetDataSecureInfoAsync(serialnumber, cancellationToken);
				return await recv_GetDataSecureInfoAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_GetDataSecureInfoAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("GetDataSecureInfo", TMessageType.Call, SeqId), cancellationToken);

				// The serial number is the only argument of this call.
				var tmp23 = new GetDataSecureInfoArgs() {
					Serialnumber = serialnumber,
				};

				await tmp23.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<global::ThriftDataServerManager.DataSecureInfo> recv_GetDataSecureInfoAsync(CancellationToken cancellationToken = default)
			{

				var tmp24 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp24.Type == TMessageType.Exception)
				{
					var tmp25 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp25;
				}

				var tmp26 = new GetDataSecureInfoResult();
				await tmp26.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// A struct result goes through the same presence check, so the server leaving
				// field 0 out of the reply ends in MissingResult here.
				if (tmp26.__isset.success)
				{
					return tmp26.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetDataSecureInfoAsync failed: unknown result");
			}

			/// <summary>
			/// The three arguments go into one args struct and therefore into one message, with the
			/// byte array inside it.
			/// </summary>
			public async global::System.Threading.Tasks.Task<bool> UploadUpdateFileAsync(string serialnumber, string filename, byte[] data, CancellationToken cancellationToken = default)
			{
				await send_UploadUpdateFileAsync(serialnumber, filename, data, cancellationToken);
				return await recv_UploadUpdateFileAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_UploadUpdateFileAsync(string serialnumber, string filename, byte[] data, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("UploadUpdateFile", TMessageType.Call, SeqId), cancellationToken);

				// Serialnumber, Filename and Data become separate fields of the same
				// UploadUpdateFileArgs message.
				var tmp27 = new UploadUpdateFileArgs() {
					Serialnumber = serialnumber,
					Filename = filename,
					Data = data,
				};

				await tmp27.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<bool> recv_UploadUpdateFileAsync(CancellationToken cancellationToken = default)
			{

				var tmp28 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp28.Type == TMessageType.Exception)
				{
					var tmp29 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp29;
				}

				var tmp30 = new UploadUpdateFileResult();
				await tmp30.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// The bool from the server is returned only when its presence flag was set while
				// reading.
				if (tmp30.__isset.success)
				{
					return tmp30.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "UploadUpdateFileAsync failed: unknown result");
			}

			/// <summary>
			/// Sends the serial number and waits for the bool result of this call.
			/// </summary>
			public async global::System.Threading.Tasks.Task<bool> RunDataSecureUpdateCommandAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await send_RunDataSecureUpdateCommandAsync(serialnumber, cancellationToken);
				return await recv_RunDataSecureUpdateCommandAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_RunDataSecureUpdateCommandAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("RunDataSecureUpdateCommand", TMessageType.Call, SeqId), cancellationToken);

				var tmp31 = new RunDataSecureUpdateCommandArgs() {
					Serialnumber = serialnumber,
				};

				await tmp31.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<bool> recv_RunDataSecureUpdateCommandAsync(CancellationToken cancellationToken = default)
			{

				var tmp32 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp32.Type == TMessageType.Exception)
				{
					var tmp33 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp33;
				}

				var tmp34 = new RunDataSecureUpdateCommandResult();
				await tmp34.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				if (tmp34.__isset.success)
				{
					return tmp34.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RunDataSecureUpdateCommandAsync failed: unknown result");
			}

			/// <summary>
			/// Sends the serial number together with the InvalidDateTime flag and returns the
			/// server's bool.
			/// </summary>
			public async global::System.Threading.Tasks.Task<bool> RunDataSecureUpdateDateTimeAsync(string serialnumber, bool InvalidDateTime, CancellationToken cancellationToken = default)
			{
				await send_RunDataSecureUpdateDateTimeAsync(serialnumber, InvalidDateTime, cancellationToken);
				return await recv_RunDataSecureUpdateDateTimeAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_RunDataSecureUpdateDateTimeAsync(string serialnumber, bool InvalidDateTime, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("RunDataSecureUpdateDateTime", TMessageType.Call, SeqId), cancellationToken);

				// Setting both properties through their setters is what makes
				// RunDataSecureUpdateDateTimeArgs.WriteAsync include both fields, since it writes
				// only fields whose flags are set.
				var tmp35 = new RunDataSecureUpdateDateTimeArgs() {
					Serialnumber = serialnumber,
					InvalidDateTime = InvalidDateTime,
				};

				await tmp35.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<bool> recv_RunDataSecureUpdateDateTimeAsync(CancellationToken cancellationToken = default)
			{

				var tmp36 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp36.Type == TMessageType.Exception)
				{
					var tmp37 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp37;
				}

				var tmp38 = new RunDataSecureUpdateDateTimeResult();
				await tmp38.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// Both true and false count as results here; only a reply missing field 0 leads to
				// the exception below.
				if (tmp38.__isset.success)
				{
					return tmp38.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RunDataSecureUpdateDateTimeAsync failed: unknown result");
			}

			/// <summary>
			/// There is no return value, but the receive step is still awaited, so a server-side
			/// failure arrives as a thrown TApplicationException and the reply is consumed before
			/// the next call.
			/// </summary>
			public async global::System.Threading.Tasks.Task SetDeviceStatusAsync(string serialnumber, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default)
			{
				await send_SetDeviceStatusAsync(serialnumber, status, cancellationToken);
				await recv_SetDeviceStatusAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_SetDeviceStatusAsync(string serialnumber, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("SetDeviceStatus", TMessageType.Call, SeqId), cancellationToken);

				// Status is sent as argument field 2 and is written only when it is not null.
				var tmp39 = new SetDeviceStatusArgs() {
					Serialnumber = serialnumber,
					Status = status,
				};

				await tmp39.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Unlike the value-returning calls, there is no presence check: any Reply message
			/// counts as success and only an Exception message throws.
			/// </summary>
			public async global::System.Threading.Tasks.Task recv_SetDeviceStatusAsync(CancellationToken cancellationToken = default)
			{

				var tmp40 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp40.Type == TMessageType.Exception)
				{
					var tmp41 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp41;
				}

				// The empty result struct is still read so the bytes of the reply, at least the
				// stop marker, are taken off the stream before the message end.
				var tmp42 = new SetDeviceStatusResult();
				await tmp42.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			/// <summary>
			/// Returns the DeviceStatus that the server wrote as field 0 of the reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task<global::ThriftDataServerManager.DeviceStatus> GetDeviceStatusAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await send_GetDeviceStatusAsync(serialnumber, cancellationToken);
				return await recv_GetDeviceStatusAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_GetDeviceStatusAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("GetDeviceStatus", TMessageType.Call, SeqId), cancellationToken);

				var tmp43 = new GetDeviceStatusArgs() {
					Serialnumber = serialnumber,
				};

				await tmp43.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<global::ThriftDataServerManager.DeviceStatus> recv_GetDeviceStatusAsync(CancellationToken cancellationToken = default)
			{

				var tmp44 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp44.Type == TMessageType.Exception)
				{
					var tmp45 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp45;
				}

				var tmp46 = new GetDeviceStatusResult();
				await tmp46.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				if (tmp46.__isset.success)
				{
					return tmp46.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetDeviceStatusAsync failed: unknown result");
			}

			/// <summary>
			/// Notification-style call: sends three arguments and waits only for completion or an
			/// error.
			/// </summary>
			public async global::System.Threading.Tasks.Task MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default)
			{
				await send_MeasurementAddedAsync(serialnumber, filename, id, cancellationToken);
				await recv_MeasurementAddedAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("MeasurementAdded", TMessageType.Call, SeqId), cancellationToken);

				// Id is a plain int argument next to the two strings.
				var tmp47 = new MeasurementAddedArgs() {
					Serialnumber = serialnumber,
					Filename = filename,
					Id = id,
				};

				await tmp47.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Completes on any Reply; the result struct is read only to consume the message.
			/// </summary>
			public async global::System.Threading.Tasks.Task recv_MeasurementAddedAsync(CancellationToken cancellationToken = default)
			{

				var tmp48 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp48.Type == TMessageType.Exception)
				{
					var tmp49 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp49;
				}

				var tmp50 = new MeasurementAddedResult();
				await tmp50.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			/// <summary>
			/// Sends portNo and waits for the empty reply, so a caller knows the server handled the
			/// call before continuing.
			/// </summary>
			public async global::System.Threading.Tasks.Task RegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default)
			{
				await send_RegisterAsClientAsync(portNo, cancellationToken);
				await recv_RegisterAsClientAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_RegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("RegisterAsClient", TMessageType.Call, SeqId), cancellationToken);

				// The port number is the only argument of this call.
				var tmp51 = new RegisterAsClientArgs() {
					PortNo = portNo,
				};

				await tmp51.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task recv_RegisterAsClientAsync(CancellationToken cancellationToken = default)
			{

				var tmp52 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp52.Type == TMessageType.Exception)
				{
					var tmp53 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp53;
				}

				var tmp54 = new RegisterAsClientResult();
				await tmp54.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			/// <summary>
			/// Counterpart of RegisterAsClientAsync with the same single portNo argument and an
			/// empty reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task DeRegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default)
			{
				await send_DeRegisterAsClientAsync(portNo, cancellationToken);
				await recv_DeRegisterAsClientAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_DeRegisterAsClientAsync(int portNo, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("DeRegisterAsClient", TMessageType.Call, SeqId), cancellationToken);

				var tmp55 = new DeRegisterAsClientArgs() {
					PortNo = portNo,
				};

				await tmp55.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task recv_DeRegisterAsClientAsync(CancellationToken cancellationToken = default)
			{

				var tmp56 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp56.Type == TMessageType.Exception)
				{
					var tmp57 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp57;
				}

				var tmp58 = new DeRegisterAsClientResult();
				await tmp58.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			/// <summary>
			/// Returns the list of strings from field 0 of the reply; an empty list on the server
			/// comes back as an empty list here.
			/// </summary>
			public async global::System.Threading.Tasks.Task<List<string>> GetFilesAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await send_GetFilesAsync(serialnumber, cancellationToken);
				return await recv_GetFilesAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_GetFilesAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("GetFiles", TMessageType.Call, SeqId), cancellationToken);

				var tmp59 = new GetFilesArgs() {
					Serialnumber = serialnumber,
				};

				await tmp59.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<List<string>> recv_GetFilesAsync(CancellationToken cancellationToken = default)
			{

				var tmp60 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp60.Type == TMessageType.Exception)
				{
					var tmp61 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp61;
				}

				var tmp62 = new GetFilesResult();
				await tmp62.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// The flag is set when the list field is read, including a list with zero
				// elements, so an empty result does not raise MissingResult.
				if (tmp62.__isset.success)
				{
					return tmp62.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetFilesAsync failed: unknown result");
			}

			/// <summary>
			/// Takes no arguments and returns the list the server builds in GetAllDevicesResult.
			/// </summary>
			public async global::System.Threading.Tasks.Task<List<global::ThriftDataServerManager.DeviceConnectionInfo>> GetAllDevicesAsync(CancellationToken cancellationToken = default)
			{
				await send_GetAllDevicesAsync(cancellationToken);
				return await recv_GetAllDevicesAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_GetAllDevicesAsync(CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("GetAllDevices", TMessageType.Call, SeqId), cancellationToken);

				// The empty args struct becomes just a field stop marker on the wire.
				var tmp63 = new GetAllDevicesArgs() {
				};

				await tmp63.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<List<global::ThriftDataServerManager.DeviceConnectionInfo>> recv_GetAllDevicesAsync(CancellationToken cancellationToken = default)
			{

				var tmp64 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp64.Type == TMessageType.Exception)
				{
					var tmp65 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp65;
				}

				var tmp66 = new GetAllDevicesResult();
				await tmp66.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// A null list on the server side is never written, so it reaches this check as a
				// missing field and raises MissingResult.
				if (tmp66.__isset.success)
				{
					return tmp66.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetAllDevicesAsync failed: unknown result");
			}

			/// <summary>
			/// Takes no arguments and returns the string from field 0 of the reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task<string> GetMeasurementPathAsync(CancellationToken cancellationToken = default)
			{
				await send_GetMeasurementPathAsync(cancellationToken);
				return await recv_GetMeasurementPathAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_GetMeasurementPathAsync(CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("GetMeasurementPath", TMessageType.Call, SeqId), cancellationToken);

				var tmp67 = new GetMeasurementPathArgs() {
				};

				await tmp67.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task<string> recv_GetMeasurementPathAsync(CancellationToken cancellationToken = default)
			{

				var tmp68 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp68.Type == TMessageType.Exception)
				{
					var tmp69 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp69;
				}

				var tmp70 = new GetMeasurementPathResult();
				await tmp70.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
				// An empty string is still a present field and is returned; only an absent field
				// leads to the exception below.
				if (tmp70.__isset.success)
				{
					return tmp70.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetMeasurementPathAsync failed: unknown result");
			}

		}

		/// <summary>
		/// Server-side dispatcher: ProcessAsync reads one message header, finds the handler by
		/// method name and lets that handler read the arguments, call the IAsync implementation and
		/// write the reply. Handlers share only _iAsync and _logger, and each call uses the seqid
		/// of its own request for the reply.
		/// </summary>
		public class AsyncProcessor : ITAsyncProcessor
		{
			/// <summary>
			/// Set once in the constructor and never null, because the constructor throws
			/// ArgumentNullException on null.
			/// </summary>
			private readonly IAsync _iAsync;
			/// <summary>
			/// May be null; every handler then writes its error text to Console.Error.
			/// </summary>
			private readonly ILogger<AsyncProcessor> _logger;

			/// <summary>
			/// Fills processMap_ with one entry for each of the fourteen IAsync methods, so each
			/// call name a Client sends has a handler.
			/// </summary>
			public AsyncProcessor(IAsync iAsync, ILogger<AsyncProcessor> logger = default)
			{
				_iAsync = iAsync ?? throw new ArgumentNullException(nameof(iAsync));
				_logger = logger;
				// These keys must equal the names Client puts in each TMessage; the lookup in
				// ProcessAsync is exact, so a name differing only in case is not found.
				processMap_["RestartDataSecure"] = RestartDataSecure_ProcessAsync;
				processMap_["RestartDataServer"] = RestartDataServer_ProcessAsync;
				processMap_["GetDataSecureInfo"] = GetDataSecureInfo_ProcessAsync;
				processMap_["UploadUpdateFile"] = UploadUpdateFile_ProcessAsync;
				processMap_["RunDataSecureUpdateCommand"] = RunDataSecureUpdateCommand_ProcessAsync;
				processMap_["RunDataSecureUpdateDateTime"] = RunDataSecureUpdateDateTime_ProcessAsync;
				processMap_["SetDeviceStatus"] = SetDeviceStatus_ProcessAsync;
				processMap_["GetDeviceStatus"] = GetDeviceStatus_ProcessAsync;
				processMap_["MeasurementAdded"] = MeasurementAdded_ProcessAsync;
				processMap_["RegisterAsClient"] = RegisterAsClient_ProcessAsync;
				processMap_["DeRegisterAsClient"] = DeRegisterAsClient_ProcessAsync;
				processMap_["GetFiles"] = GetFiles_ProcessAsync;
				processMap_["GetAllDevices"] = GetAllDevices_ProcessAsync;
				processMap_["GetMeasurementPath"] = GetMeasurementPath_ProcessAsync;
			}

			/// <summary>
			/// Shape every handler shares: the request's sequence id, the input protocol positioned
			/// after the message header, the output protocol and the token.
			/// </summary>
			protected delegate global::System.Threading.Tasks.Task ProcessFunction(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken);
			/// <summary>
			/// Protected and mutable, so a derived processor can add or replace handlers; the
			/// dictionary is filled only in the constructor.
			/// </summary>
			protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

			/// <summary>
			/// Same as the three-argument overload with a token that never cancels.
			/// </summary>
			public async Task<bool> ProcessAsync(TProtocol iprot, TProtocol oprot)
			{
				return await ProcessAsync(iprot, oprot, CancellationToken.None);
			}

			/// <summary>
			/// Handles exactly one incoming message. Returning true means the message was answered
			/// and the connection can go on; false means an IOException interrupted the exchange.
			/// </summary>
			public async Task<bool> ProcessAsync(TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				try
				{
					// The header supplies the method name and the sequence id used for the reply;
					// its message type is not checked here.
					var msg = await iprot.ReadMessageBeginAsync(cancellationToken);

					// TryGetValue leaves fn null when the name is unknown, which the next branch
					// handles.
					processMap_.TryGetValue(msg.Name, out var fn);

					if (fn == null)
					{
						// The unknown call's argument struct is skipped whole so the input stream
						// ends up past this message before the error reply is written.
						await TProtocolUtil.SkipAsync(iprot, TType.Struct, cancellationToken);
						await iprot.ReadMessageEndAsync(cancellationToken);
						// The reply text includes the name exactly as received, for example
						// "Invalid method name: 'GetFile'" for a misspelt call.
						var x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
						// The error reply reuses the request's name and sequence id so the
						// client's recv_ can read it as the reply to its own call.
						await oprot.WriteMessageBeginAsync(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID), cancellationToken);
						await x.WriteAsync(oprot, cancellationToken);
						await oprot.WriteMessageEndAsync(cancellationToken);
						await oprot.Transport.FlushAsync(cancellationToken);
						// An unknown method is answered but does not end the exchange, so the
						// caller keeps processing further messages.
						return true;
					}

					// From here the handler owns the rest of the message: it reads the arguments
					// and the message end and writes a complete reply.
					await fn(msg.SeqID, iprot, oprot, cancellationToken);

				}
				catch (IOException)
				{
					// Only IOException is caught; other exceptions, including transport exceptions
					// rethrown by the handlers, leave ProcessAsync.
					return false;
				}

				return true;
			}

			/// <summary>
			/// Every handler follows the same order: read the whole request, then call the
			/// implementation, then write either a Reply or an Exception message with the same
			/// seqid, then end and flush it.
			/// </summary>
			public async global::System.Threading.Tasks.Task RestartDataSecure_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp71 = new RestartDataSecureArgs();
				// The request is fully read, message end included, before the implementation runs,
				// so nothing of the request is left on the input stream whatever the
				// implementation does.
				await tmp71.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				// The result struct is created before the try so the reply path can fill it, while
				// the error path never writes it.
				var tmp72 = new RestartDataSecureResult();
				try
				{
					// Assigning Success sets the presence flag, so even a false result is written
					// as field 0 and the client accepts it.
					tmp72.Success = await _iAsync.RestartDataSecureAsync(cancellationToken);
					// The Reply header is written only after the implementation returned, so if
					// the implementation throws, nothing of a Reply has been written yet and the
					// catch can begin an Exception message instead.
					await oprot.WriteMessageBeginAsync(new TMessage("RestartDataSecure", TMessageType.Reply, seqid), cancellationToken); 
					await tmp72.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					// Transport failures are rethrown rather than answered, since writing an error
					// reply to a broken transport would fail as well.
					throw;
				}
				catch (Exception tmp73)
				{
					// The text combines the processor's runtime type name with the exception
					// message and is kept on the server side only.
					var tmp74 = $"Error occurred in {GetType().FullName}: {tmp73.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp73, tmp74);
					else
						Console.Error.WriteLine(tmp74);
					// The client receives only this generic InternalError; the exception's details
					// appear only in the log or on Console.Error.
					var tmp75 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("RestartDataSecure", TMessageType.Exception, seqid), cancellationToken);
					await tmp75.WriteAsync(oprot, cancellationToken);
				}
				// Shared by the Reply and the Exception path, so both kinds of message are closed
				// and flushed the same way.
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Same pattern as RestartDataSecure_ProcessAsync, with the serial number taken from
			/// the argument struct.
			/// </summary>
			public async global::System.Threading.Tasks.Task RestartDataServer_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp76 = new RestartDataServerArgs();
				await tmp76.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp77 = new RestartDataServerResult();
				try
				{
					// The int result is stored through Success, which marks field 0 present so the
					// reply carries it even when it is 0.
					tmp77.Success = await _iAsync.RestartDataServerAsync(tmp76.Serialnumber, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("RestartDataServer", TMessageType.Reply, seqid), cancellationToken); 
					await tmp77.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp78)
				{
					var tmp79 = $"Error occurred in {GetType().FullName}: {tmp78.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp78, tmp79);
					else
						Console.Error.WriteLine(tmp79);
					var tmp80 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("RestartDataServer", TMessageType.Exception, seqid), cancellationToken);
					await tmp80.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Reads the serial number, asks the implementation for a DataSecureInfo and writes it
			/// as the result.
			/// </summary>
			public async global::System.Threading.Tasks.Task GetDataSecureInfo_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp81 = new GetDataSecureInfoArgs();
				await tmp81.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp82 = new GetDataSecureInfoResult();
				try
				{
					// The returned struct is stored as Success, which GetDataSecureInfoResult then
					// writes as field 0 of the reply.
					tmp82.Success = await _iAsync.GetDataSecureInfoAsync(tmp81.Serialnumber, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("GetDataSecureInfo", TMessageType.Reply, seqid), cancellationToken); 
					await tmp82.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp83)
				{
					var tmp84 = $"Error occurred in {GetType().FullName}: {tmp83.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp83, tmp84);
					else
						Console.Error.WriteLine(tmp84);
					var tmp85 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("GetDataSecureInfo", TMessageType.Exception, seqid), cancellationToken);
					await tmp85.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Hands all three decoded arguments, the byte array included, to the implementation in
			/// one call.
			/// </summary>
			public async global::System.Threading.Tasks.Task UploadUpdateFile_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp86 = new UploadUpdateFileArgs();
				await tmp86.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp87 = new UploadUpdateFileResult();
				try
				{
					// The byte array the argument struct read is passed on as it is to the
					// implementation.
					tmp87.Success = await _iAsync.UploadUpdateFileAsync(tmp86.Serialnumber, tmp86.Filename, tmp86.Data, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("UploadUpdateFile", TMessageType.Reply, seqid), cancellationToken); 
					await tmp87.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp88)
				{
					var tmp89 = $"Error occurred in {GetType().FullName}: {tmp88.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp88, tmp89);
					else
						Console.Error.WriteLine(tmp89);
					var tmp90 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("UploadUpdateFile", TMessageType.Exception, seqid), cancellationToken);
					await tmp90.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Follows the shared handler order with a single serial number argument and a bool
			/// result.
			/// </summary>
			public async global::System.Threading.Tasks.Task RunDataSecureUpdateCommand_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp91 = new RunDataSecureUpdateCommandArgs();
				await tmp91.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp92 = new RunDataSecureUpdateCommandResult();
				try
				{
					tmp92.Success = await _iAsync.RunDataSecureUpdateCommandAsync(tmp91.Serialnumber, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("RunDataSecureUpdateCommand", TMessageType.Reply, seqid), cancellationToken); 
					await tmp92.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp93)
				{
					var tmp94 = $"Error occurred in {GetType().FullName}: {tmp93.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp93, tmp94);
					else
						Console.Error.WriteLine(tmp94);
					var tmp95 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("RunDataSecureUpdateCommand", TMessageType.Exception, seqid), cancellationToken);
					await tmp95.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Passes both decoded arguments on; InvalidDateTime arrives as the bool read from
			/// argument field 2.
			/// </summary>
			public async global::System.Threading.Tasks.Task RunDataSecureUpdateDateTime_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp96 = new RunDataSecureUpdateDateTimeArgs();
				await tmp96.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp97 = new RunDataSecureUpdateDateTimeResult();
				try
				{
					// If argument field 2 was absent from the request, InvalidDateTime passes
					// whatever value the argument struct holds without it having been read.
					tmp97.Success = await _iAsync.RunDataSecureUpdateDateTimeAsync(tmp96.Serialnumber, tmp96.InvalidDateTime, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("RunDataSecureUpdateDateTime", TMessageType.Reply, seqid), cancellationToken); 
					await tmp97.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp98)
				{
					var tmp99 = $"Error occurred in {GetType().FullName}: {tmp98.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp98, tmp99);
					else
						Console.Error.WriteLine(tmp99);
					var tmp100 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("RunDataSecureUpdateDateTime", TMessageType.Exception, seqid), cancellationToken);
					await tmp100.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Void call: on success the reply holds an empty result struct, so the client's recv_
			/// just completes.
			/// </summary>
			public async global::System.Threading.Tasks.Task SetDeviceStatus_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp101 = new SetDeviceStatusArgs();
				await tmp101.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp102 = new SetDeviceStatusResult();
				try
				{
					// No Success is assigned because the call has no return value; the result
					// written next contains only the stop marker.
					await _iAsync.SetDeviceStatusAsync(tmp101.Serialnumber, tmp101.Status, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("SetDeviceStatus", TMessageType.Reply, seqid), cancellationToken); 
					await tmp102.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp103)
				{
					var tmp104 = $"Error occurred in {GetType().FullName}: {tmp103.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp103, tmp104);
					else
						Console.Error.WriteLine(tmp104);
					var tmp105 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("SetDeviceStatus", TMessageType.Exception, seqid), cancellationToken);
					await tmp105.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Returns the implementation's DeviceStatus in field 0 through the shared reply path.
			/// </summary>
			public async global::System.Threading.Tasks.Task GetDeviceStatus_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp106 = new GetDeviceStatusArgs();
				await tmp106.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp107 = new GetDeviceStatusResult();
				try
				{
					tmp107.Success = await _iAsync.GetDeviceStatusAsync(tmp106.Serialnumber, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("GetDeviceStatus", TMessageType.Reply, seqid), cancellationToken); 
					await tmp107.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp108)
				{
					var tmp109 = $"Error occurred in {GetType().FullName}: {tmp108.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp108, tmp109);
					else
						Console.Error.WriteLine(tmp109);
					var tmp110 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("GetDeviceStatus", TMessageType.Exception, seqid), cancellationToken);
					await tmp110.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Void call with three arguments; on success the reply is an empty result struct.
			/// </summary>
			public async global::System.Threading.Tasks.Task MeasurementAdded_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp111 = new MeasurementAddedArgs();
				await tmp111.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp112 = new MeasurementAddedResult();
				try
				{
					// The Id passed on is the int read from the argument struct.
					await _iAsync.MeasurementAddedAsync(tmp111.Serialnumber, tmp111.Filename, tmp111.Id, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("MeasurementAdded", TMessageType.Reply, seqid), cancellationToken); 
					await tmp112.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp113)
				{
					var tmp114 = $"Error occurred in {GetType().FullName}: {tmp113.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp113, tmp114);
					else
						Console.Error.WriteLine(tmp114);
					var tmp115 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("MeasurementAdded", TMessageType.Exception, seqid), cancellationToken);
					await tmp115.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Void call; portNo comes from the argument struct read just before.
			/// </summary>
			public async global::System.Threading.Tasks.Task RegisterAsClient_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp116 = new RegisterAsClientArgs();
				await tmp116.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp117 = new RegisterAsClientResult();
				try
				{
					await _iAsync.RegisterAsClientAsync(tmp116.PortNo, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("RegisterAsClient", TMessageType.Reply, seqid), cancellationToken); 
					await tmp117.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp118)
				{
					var tmp119 = $"Error occurred in {GetType().FullName}: {tmp118.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp118, tmp119);
					else
						Console.Error.WriteLine(tmp119);
					var tmp120 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("RegisterAsClient", TMessageType.Exception, seqid), cancellationToken);
					await tmp120.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Mirrors RegisterAsClient_ProcessAsync with the same single port argument and an
			/// empty reply.
			/// </summary>
			public async global::System.Threading.Tasks.Task DeRegisterAsClient_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp121 = new DeRegisterAsClientArgs();
				await tmp121.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp122 = new DeRegisterAsClientResult();
				try
				{
					await _iAsync.DeRegisterAsClientAsync(tmp121.PortNo, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("DeRegisterAsClient", TMessageType.Reply, seqid), cancellationToken); 
					await tmp122.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp123)
				{
					var tmp124 = $"Error occurred in {GetType().FullName}: {tmp123.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp123, tmp124);
					else
						Console.Error.WriteLine(tmp124);
					var tmp125 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("DeRegisterAsClient", TMessageType.Exception, seqid), cancellationToken);
					await tmp125.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Writes the implementation's string list as the result of a GetFiles call.
			/// </summary>
			public async global::System.Threading.Tasks.Task GetFiles_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp126 = new GetFilesArgs();
				await tmp126.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp127 = new GetFilesResult();
				try
				{
					// A null list from the implementation still sets the presence flag, but
					// GetFilesResult writes field 0 only when it is not null, so the reply ends up
					// without a value.
					tmp127.Success = await _iAsync.GetFilesAsync(tmp126.Serialnumber, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("GetFiles", TMessageType.Reply, seqid), cancellationToken); 
					await tmp127.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp128)
				{
					var tmp129 = $"Error occurred in {GetType().FullName}: {tmp128.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp128, tmp129);
					else
						Console.Error.WriteLine(tmp129);
					var tmp130 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("GetFiles", TMessageType.Exception, seqid), cancellationToken);
					await tmp130.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Takes no arguments and returns the implementation's device list.
			/// </summary>
			public async global::System.Threading.Tasks.Task GetAllDevices_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp131 = new GetAllDevicesArgs();
				await tmp131.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp132 = new GetAllDevicesResult();
				try
				{
					// If the implementation returns null, GetAllDevicesResult.WriteAsync leaves
					// field 0 out, and the client's recv_ throws MissingResult even though the
					// server saw no error.
					tmp132.Success = await _iAsync.GetAllDevicesAsync(cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("GetAllDevices", TMessageType.Reply, seqid), cancellationToken); 
					await tmp132.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp133)
				{
					var tmp134 = $"Error occurred in {GetType().FullName}: {tmp133.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp133, tmp134);
					else
						Console.Error.WriteLine(tmp134);
					var tmp135 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("GetAllDevices", TMessageType.Exception, seqid), cancellationToken);
					await tmp135.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			/// <summary>
			/// Takes no arguments and returns the implementation's string.
			/// </summary>
			public async global::System.Threading.Tasks.Task GetMeasurementPath_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp136 = new GetMeasurementPathArgs();
				await tmp136.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp137 = new GetMeasurementPathResult();
				try
				{
					// A null string is handled like a null list: the flag is set but the field is
					// not written, so the client gets MissingResult.
					tmp137.Success = await _iAsync.GetMeasurementPathAsync(cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("GetMeasurementPath", TMessageType.Reply, seqid), cancellationToken); 
					await tmp137.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp138)
				{
					var tmp139 = $"Error occurred in {GetType().FullName}: {tmp138.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp138, tmp139);
					else
						Console.Error.WriteLine(tmp139);
					var tmp140 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("GetMeasurementPath", TMessageType.Exception, seqid), cancellationToken);
					await tmp140.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

		}

		/// <summary>
		/// Argument struct with no fields; it exists so the call message has the struct body that
		/// the protocol expects.
		/// </summary>
		public class RestartDataSecureArgs : TBase
		{

			public RestartDataSecureArgs()
			{
			}

			/// <summary>
			/// Reads and discards fields until the stop marker, so a request that carries
			/// unexpected fields is still accepted.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				// The protocol counts struct nesting and throws once its recursion limit is
				// passed, which caps how deeply nested input can drive these reads.
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						// Each pass reads one field header; the Stop type marks the end of the
						// struct.
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						// With no known fields every field ID lands in the default case and is
						// skipped by its wire type.
						switch (field.ID)
						{
							default: 
								// SkipAsync consumes the value according to its type, nested
								// structs and lists included, so the next field header lines up.
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								break;
						}

						await iprot.ReadFieldEndAsync(cancellationToken);
					}

					await iprot.ReadStructEndAsync(cancellationToken);
				}
				finally
				{
					// Runs on success and on exception, keeping the depth count balanced for later
					// reads on the same protocol.
					iprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Writes only the struct begin, the stop marker and the struct end.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp142 = new TStruct("RestartDataSecure_args");
					await oprot.WriteStructBeginAsync(tmp142, cancellationToken);
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Yields "RestartDataSecure_args()", since the struct has no fields to list.
			/// </summary>
			public override string ToString()
			{
				var tmp143 = new StringBuilder("RestartDataSecure_args(");
				tmp143.Append(')');
				return tmp143.ToString();
			}
		}

		public partial class RestartDataSecureResult : TBase
		{
			/// <summary>
			/// Backing field for Success; its value counts as meaningful only when __isset.success
			/// is true.
			/// </summary>
			private bool _success;

			public bool Success
			{
				get
				{
					return _success;
				}
				set
				{
					// The flag is set on every assignment, false included, which is how a false
					// result is told apart from a missing one.
					__isset.success = true;
					this._success = value;
				}
			}

			/// <summary>
			/// Public presence flags; ReadAsync sets them through the property setter, and
			/// Client.recv_RestartDataSecureAsync checks them.
			/// </summary>
			public Isset __isset;

			public RestartDataSecureResult()
			{
			}

			/// <summary>
			/// Fills Success from field 0 and skips everything else; a fresh instance keeps the
			/// flag false unless field 0 arrives as a Bool.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								// The wire type is checked before reading: a field 0 with any
								// other type is skipped, leaving the flag false so the client
								// reports MissingResult.
								if (field.Type == TType.Bool)
								{
									Success = await iprot.ReadBoolAsync(cancellationToken);
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							// Unknown field IDs are skipped so a reply with extra fields still
							// parses.
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
		}

		public partial class RunDataSecureUpdateDateTimeArgs : TBase
		{
			/// <summary>
			/// Writes each argument only when its presence flag is set, and the string additionally
			/// only when it is not null.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp191 = new TStruct("RunDataSecureUpdateDateTime_args");
					await oprot.WriteStructBeginAsync(tmp191, cancellationToken);
					// A single TField instance is reused for both fields; Name, Type and ID are
					// set again before every WriteFieldBeginAsync.
					var tmp192 = new TField();
					// A null serial number is left out instead of written, so a reader sees field
					// 1 as absent.
					if((Serialnumber != null) && __isset.serialnumber)
					{
						tmp192.Name = "serialnumber";
						tmp192.Type = TType.String;
						// Field IDs start at 1 for arguments, and the reader of these arguments
						// expects the serial number at ID 1 and the flag at ID 2.
						tmp192.ID = 1;
						await oprot.WriteFieldBeginAsync(tmp192, cancellationToken);
						await oprot.WriteStringAsync(Serialnumber, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// A bool cannot be null, so only the presence flag decides whether field 2 is
					// written.
					if(__isset.InvalidDateTime)
					{
						tmp192.Name = "InvalidDateTime";
						tmp192.Type = TType.Bool;
						tmp192.ID = 2;
						await oprot.WriteFieldBeginAsync(tmp192, cancellationToken);
						await oprot.WriteBoolAsync(InvalidDateTime, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// The stop marker ends the struct for the reader, whether or not any field
					// came before it.
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Lists only the present fields; the post-incremented counter adds ", " before each
			/// field after the first.
			/// </summary>
			public override string ToString()
			{
				var tmp193 = new StringBuilder("RunDataSecureUpdateDateTime_args(");
				int tmp194 = 0;
				if((Serialnumber != null) && __isset.serialnumber)
				{
					// Trace with both fields set: the first check sees 0, adds no separator and
					// raises the counter to 1; the second sees 1 and writes ", " first.
					if(0 < tmp194++) { tmp193.Append(", "); }
					tmp193.Append("Serialnumber: ");
					Serialnumber.ToString(tmp193);
				}
				if(__isset.InvalidDateTime)
				{
					if(0 < tmp194++) { tmp193.Append(", "); }
					tmp193.Append("InvalidDateTime: ");
					InvalidDateTime.ToString(tmp193);
				}
				tmp193.Append(')');
				return tmp193.ToString();
			}
		}

		/// <summary>
		/// Result of RunDataSecureUpdateDateTime: the bool return value in field 0, guarded by a
		/// presence flag.
		/// </summary>
		public class RunDataSecureUpdateDateTimeResult : TBase
		{
			/// <summary>
			/// Backing value for Success; only valid when __isset.success is true.
			/// </summary>
			private bool _success;

			public bool Success
			{
				get
				{
					return _success;
				}
				set
				{
					// Marks presence on every assignment, so a false result is still written and
					// read as present.
					__isset.success = true;
					this._success = value;
				}
			}


			public Isset __isset;
			/// <summary>
			/// Holds one flag for the single result field.
			/// </summary>
			public struct Isset
			{
				public bool success;
			}

			public RunDataSecureUpdateDateTimeResult()
			{
			}

			/// <summary>
			/// Reads field 0 as a Bool into Success and skips any other field or a field 0 of the
			/// wrong type.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								// On a type mismatch the value is skipped and the flag stays
								// false, which the client then reports as MissingResult.
								if (field.Type == TType.Bool)
								{
									Success = await iprot.ReadBoolAsync(cancellationToken);
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Server-side writer: field 0 goes out only when Success was assigned.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp196 = new TStruct("RunDataSecureUpdateDateTime_result");
					await oprot.WriteStructBeginAsync(tmp196, cancellationToken);
					var tmp197 = new TField();

					// The handler assigns Success on every successful call, so the field is
					// present in every normal reply; an unset flag yields only the stop marker.
					if(this.__isset.success)
					{
						tmp197.Name = "Success";
						tmp197.Type = TType.Bool;
						// ID 0 is the result slot the client's ReadAsync looks for.
						tmp197.ID = 0;
						await oprot.WriteFieldBeginAsync(tmp197, cancellationToken);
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
			/// Gives "RunDataSecureUpdateDateTime_result()" when the flag is unset, and otherwise
			/// the single Success entry with no separator.
			/// </summary>
			public override string ToString()
			{
				var tmp198 = new StringBuilder("RunDataSecureUpdateDateTime_result(");
				int tmp199 = 0;
				if(__isset.success)
				{
					if(0 < tmp199++) { tmp198.Append(", "); }
					tmp198.Append("Success: ");
					Success.ToString(tmp198);
				}
				tmp198.Append(')');
				return tmp198.ToString();
			}
		}

		/// <summary>
		/// Arguments of SetDeviceStatus: the serial number in field 1 and a nested DeviceStatus
		/// struct in field 2.
		/// </summary>
		public class SetDeviceStatusArgs : TBase
		{
			/// <summary>
			/// Backing fields; their values count only when the matching flags in __isset are set.
			/// </summary>
			private string _serialnumber;
			private global::ThriftDataServerManager.DeviceStatus _status;

			public string Serialnumber
			{
				get
				{
					return _serialnumber;
				}
				set
				{
					// Setting the property, even to null, marks the field present; WriteAsync
					// still skips a null value.
					__isset.serialnumber = true;
					this._serialnumber = value;
				}
			}

			public global::ThriftDataServerManager.DeviceStatus Status
			{
				get
				{
					return _status;
				}
				set
				{
					// Marks the status as present so WriteAsync considers it.
					__isset.status = true;
					this._status = value;
				}
			}


			/// <summary>
			/// Presence flags that ReadAsync sets through the setters and WriteAsync and ToString
			/// check.
			/// </summary>
			public Isset __isset;
			public struct Isset
			{
				public bool serialnumber;
				public bool status;
			}

			public SetDeviceStatusArgs()
			{
			}

			/// <summary>
			/// Reads field 1 as a string and field 2 as a nested struct; any other ID, or a known
			/// ID with an unexpected wire type, is skipped.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 1:
								// The serial number is accepted only with the String wire type;
								// otherwise it is skipped and stays unset.
								if (field.Type == TType.String)
								{
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							case 2:
								// Status must arrive with the Struct wire type, since it is read
								// by the DeviceStatus type's own reader.
								if (field.Type == TType.Struct)
								{
									// A fresh DeviceStatus is created and assigned first, then
									// filled in place by its ReadAsync, which also nests within
									// this struct's recursion depth.
									Status = new global::ThriftDataServerManager.DeviceStatus();
									await Status.ReadAsync(iprot, cancellationToken);
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes the serial number and the status only when each is set and not null, then the
			/// stop marker.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp201 = new TStruct("SetDeviceStatus_args");
					await oprot.WriteStructBeginAsync(tmp201, cancellationToken);
					var tmp202 = new TField();
					// A null serial number is omitted, so the server's handler gets the struct
					// without field 1.
					if((Serialnumber != null) && __isset.serialnumber)
					{
						tmp202.Name = "serialnumber";
						tmp202.Type = TType.String;
						tmp202.ID = 1;
						await oprot.WriteFieldBeginAsync(tmp202, cancellationToken);
						await oprot.WriteStringAsync(Serialnumber, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// The nested status is written through its own WriteAsync between the field
					// begin and the field end.
					if((Status != null) && __isset.status)
					{
						tmp202.Name = "status";
						tmp202.Type = TType.Struct;
						tmp202.ID = 2;
						await oprot.WriteFieldBeginAsync(tmp202, cancellationToken);
						await Status.WriteAsync(oprot, cancellationToken);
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
			/// Builds a "SetDeviceStatus_args(...)" text of the present, non-null fields, separated
			/// by ", " through the same counter scheme as the other ToString methods.
			/// </summary>
			public override string ToString()
			{
				var tmp203 = new StringBuilder("SetDeviceStatus_args(");
				int tmp204 = 0;
				if((Serialnumber != null) && __isset.serialnumber)
				{
					if(0 < tmp204++) { tmp203.Append(", "); }
					tmp203.Append("Serialnumber: ");
					Serialnumber.ToString(tmp203);
				}
				if((Status != null) && __isset.status)
				{
					if(0 < tmp204++) { tmp203.Append(", "); }
					tmp203.Append("Status: ");
					Status.ToString(tmp203);
				}
				tmp203.Append(')');
				return tmp203.ToString();
			}
		}

		public partial class GetFilesResult : TBase
		{
			/// <summary>
			/// Presence flag for GetFilesResult's single return field.
			/// </summary>
			public struct Isset
			{
				public bool success;
			}
		}

		/// <summary>
		/// No-field argument struct for GetAllDevices; it reads by skipping and writes only a stop
		/// marker.
		/// </summary>
		public class GetAllDevicesArgs : TBase
		{

			public GetAllDevicesArgs()
			{
			}

			/// <summary>
			/// Any incoming fields are skipped, since this call defines none.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes an empty struct: begin, stop marker, end.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp261 = new TStruct("GetAllDevices_args");
					await oprot.WriteStructBeginAsync(tmp261, cancellationToken);
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Always returns "GetAllDevices_args()".
			/// </summary>
			public override string ToString()
			{
				var tmp262 = new StringBuilder("GetAllDevices_args(");
				tmp262.Append(')');
				return tmp262.ToString();
			}
		}

		/// <summary>
		/// Result of GetAllDevices: a list of DeviceConnectionInfo structs in field 0.
		/// </summary>
		public class GetAllDevicesResult : TBase
		{
			private List<global::ThriftDataServerManager.DeviceConnectionInfo> _success;

			public List<global::ThriftDataServerManager.DeviceConnectionInfo> Success
			{
				get
				{
					return _success;
				}
				set
				{
					// Setting the list, null included, marks it present; WriteAsync additionally
					// requires it to be non-null.
					__isset.success = true;
					this._success = value;
				}
			}


			public Isset __isset;
			/// <summary>
			/// One flag for the single result field.
			/// </summary>
			public struct Isset
			{
				public bool success;
			}

			public GetAllDevicesResult()
			{
			}

			/// <summary>
			/// Reads field 0 as a list of structs and skips everything else.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								// Only the List wire type is accepted for field 0; anything else
								// is skipped, leaving the flag unset.
								if (field.Type == TType.List)
								{
									{
										// The list header gives the element count the loop reads;
										// a count of 0 gives an empty list that is still marked
										// present.
										var _list265 = await iprot.ReadListBeginAsync(cancellationToken);
										// The list is created with the header count as capacity
										// before any element is read, for example room for 3
										// entries when the header says 3.
										Success = new List<global::ThriftDataServerManager.DeviceConnectionInfo>(_list265.Count);
										for(int _i266 = 0; _i266 < _list265.Count; ++_i266)
										{
											global::ThriftDataServerManager.DeviceConnectionInfo _elem267;
											// Each element gets a new DeviceConnectionInfo that
											// its own ReadAsync fills before it is appended, so
											// entries share no state.
											_elem267 = new global::ThriftDataServerManager.DeviceConnectionInfo();
											await _elem267.ReadAsync(iprot, cancellationToken);
											Success.Add(_elem267);
										}
										// The list end is read after exactly Count elements,
										// keeping the stream aligned for the next field header.
										await iprot.ReadListEndAsync(cancellationToken);
									}
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes field 0 only when the list was assigned and is not null, then the stop
			/// marker.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp268 = new TStruct("GetAllDevices_result");
					await oprot.WriteStructBeginAsync(tmp268, cancellationToken);
					var tmp269 = new TField();

					if(this.__isset.success)
					{
						// A null list is left out entirely, so the client sees no field 0 and
						// throws MissingResult.
						if (Success != null)
						{
							tmp269.Name = "Success";
							tmp269.Type = TType.List;
							tmp269.ID = 0;
							await oprot.WriteFieldBeginAsync(tmp269, cancellationToken);
							// The header announces Success.Count struct elements, and the loop
							// below writes exactly that many; a list of 3 entries produces a
							// header of 3 followed by 3 structs.
							await oprot.WriteListBeginAsync(new TList(TType.Struct, Success.Count), cancellationToken);
							foreach (global::ThriftDataServerManager.DeviceConnectionInfo _iter270 in Success)
							{
								// Each element writes itself through its own WriteAsync.
								await _iter270.WriteAsync(oprot, cancellationToken);
							}
							await oprot.WriteListEndAsync(cancellationToken);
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
			/// Lists the Success field only when it is present and not null; otherwise gives
			/// "GetAllDevices_result()".
			/// </summary>
			public override string ToString()
			{
				var tmp271 = new StringBuilder("GetAllDevices_result(");
				int tmp272 = 0;
				if((Success != null) && __isset.success)
				{
					if(0 < tmp272++) { tmp271.Append(", "); }
					tmp271.Append("Success: ");
					Success.ToString(tmp271);
				}
				tmp271.Append(')');
				return tmp271.ToString();
			}
		}

		/// <summary>
		/// Argument struct for GetMeasurementPath, which takes no arguments.
		/// </summary>
		public class GetMeasurementPathArgs : TBase
		{

			public GetMeasurementPathArgs()
			{
			}

			/// <summary>
			/// Skips any fields that arrive, since none are defined.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes only the stop marker inside the struct.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp274 = new TStruct("GetMeasurementPath_args");
					await oprot.WriteStructBeginAsync(tmp274, cancellationToken);
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			/// <summary>
			/// Always returns "GetMeasurementPath_args()".
			/// </summary>
			public override string ToString()
			{
				var tmp275 = new StringBuilder("GetMeasurementPath_args(");
				tmp275.Append(')');
				return tmp275.ToString();
			}
		}

		/// <summary>
		/// Result of GetMeasurementPath: a single string in field 0.
		/// </summary>
		public class GetMeasurementPathResult : TBase
		{
			private string _success;

			public string Success
			{
				get
				{
					return _success;
				}
				set
				{
					// Marks presence on every assignment, null included; WriteAsync checks for
					// null separately.
					__isset.success = true;
					this._success = value;
				}
			}


			/// <summary>
			/// Single presence flag for the string result.
			/// </summary>
			public Isset __isset;
			public struct Isset
			{
				public bool success;
			}

			public GetMeasurementPathResult()
			{
			}

			/// <summary>
			/// Reads field 0 as a string into Success; other IDs and wrong types are skipped.
			/// </summary>
			public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
			{
				iprot.IncrementRecursionDepth();
				try
				{
					TField field;
					await iprot.ReadStructBeginAsync(cancellationToken);
					while (true)
					{
						field = await iprot.ReadFieldBeginAsync(cancellationToken);
						if (field.Type == TType.Stop)
						{
							break;
						}

						switch (field.ID)
						{
							case 0:
								// An empty string read here still sets the flag, so the client
								// returns it rather than throwing MissingResult.
								if (field.Type == TType.String)
								{
									Success = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							default: 
								await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
			/// Writes the string as field 0 only when it was assigned and is not null.
			/// </summary>
			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp278 = new TStruct("GetMeasurementPath_result");
					await oprot.WriteStructBeginAsync(tmp278, cancellationToken);
					var tmp279 = new TField();

					if(this.__isset.success)
					{
						// If the implementation returned null, this check leaves the field out and
						// the client's recv_ ends in MissingResult.
						if (Success != null)
						{
							tmp279.Name = "Success";
							tmp279.Type = TType.String;
							tmp279.ID = 0;
							await oprot.WriteFieldBeginAsync(tmp279, cancellationToken);
							await oprot.WriteStringAsync(Success, cancellationToken);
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
			/// Lists Success only when present and not null; otherwise gives
			/// "GetMeasurementPath_result()".
			/// </summary>
			public override string ToString()
			{
				var tmp280 = new StringBuilder("GetMeasurementPath_result(");
				int tmp281 = 0;
				if((Success != null) && __isset.success)
				{
					if(0 < tmp281++) { tmp280.Append(", "); }
					tmp280.Append("Success: ");
					Success.ToString(tmp280);
				}
				tmp280.Append(')');
				return tmp280.ToString();
			}
		}
	}
}

/*
 * Generated code of the callback service the data server calls on the program: one call per
 * change it reports (a device added with its connection info and status, a device removed, a
 * device's status changed, a measurement added with its file name and id). IAsync is what the
 * program implements (DataServerManagerClientHandler), AsyncProcessor serves it on the port the
 * program registered with RegisterAsClient, and Client is what the data server calls it through.
 * Arguments number their fields from 1; every call returns void, so each result is an empty
 * struct. MeasurementAdded carries the same message as DataServerManagerService.MeasurementAdded
 * and uses its argument and result classes.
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
	public partial class DataServerClientService
	{
		/// <summary>
		/// The processor awaits each of these methods before it writes the reply, so the caller's
		/// request stays open until the handler finishes.
		/// </summary>
		public interface IAsync
		{
			/// <summary>
			/// deviceInfo and status are whatever the received args held; a field missing on the
			/// wire or sent with another type reaches the handler as null.
			/// </summary>
			global::System.Threading.Tasks.Task DeviceAddedAsync(global::ThriftDataServerManager.DeviceConnectionInfo deviceInfo, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default);

			/// <summary>
			/// serialnumber is null when the message lacks field 1 or sends it with another type.
			/// </summary>
			global::System.Threading.Tasks.Task DeviceRemovedAsync(string serialnumber, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task DeviceStatusChangedAsync(string serialnumber, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default);

			global::System.Threading.Tasks.Task MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default);

		}

		/// <summary>
		/// Each call pairs send_ and recv_ on the same protocols, so the request is written and
		/// flushed before the reply is awaited; because all calls share one input and one output
		/// protocol, calls on one Client must not overlap.
		/// </summary>
		public class Client : TBaseClient, IDisposable, IAsync
		{
			/// <summary>
			/// The single-protocol form uses the same protocol to write requests and to read
			/// replies.
			/// </summary>
			public Client(TProtocol protocol) : this(protocol, protocol)
			{
			}

			/// <summary>
			/// Requests go to outputProtocol and replies are read from inputProtocol; the base
			/// class keeps both, along with the SeqId used in each request.
			/// </summary>
			public Client(TProtocol inputProtocol, TProtocol outputProtocol) : base(inputProtocol, outputProtocol)
			{
			}

			public async global::System.Threading.Tasks.Task DeviceAddedAsync(global::ThriftDataServerManager.DeviceConnectionInfo deviceInfo, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default)
			{
				// A failure while sending means recv_ is never called; an exception reply surfaces
				// from recv_ as a thrown TApplicationException.
				await send_DeviceAddedAsync(deviceInfo, status, cancellationToken);
				await recv_DeviceAddedAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_DeviceAddedAsync(global::ThriftDataServerManager.DeviceConnectionInfo deviceInfo, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default)
			{
				// The message carries the method name the processor looks up, the type Call, and
				// the SeqId held by the base client.
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("DeviceAdded", TMessageType.Call, SeqId), cancellationToken);

				// Property initialisers go through the setters, so both flags are raised; a null
				// argument is still left out when written.
				var tmp282 = new DeviceAddedArgs() {
					DeviceInfo = deviceInfo,
					Status = status,
				};

				await tmp282.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				// Flushing pushes the buffered request to the transport; without it recv_ could
				// wait for a reply to a request that was never sent.
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task recv_DeviceAddedAsync(CancellationToken cancellationToken = default)
			{

				// The reply is read from the input protocol straight after the request; a reply of
				// type Exception is decoded and thrown instead of a result.
				var tmp283 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp283.Type == TMessageType.Exception)
				{
					// The message end is read before throwing so the input is positioned at the
					// next message.
					var tmp284 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp284;
				}

				// The result struct has no fields, so reading it only consumes the struct up to
				// its stop marker; success is simply the absence of an exception.
				var tmp285 = new DeviceAddedResult();
				await tmp285.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task DeviceRemovedAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				await send_DeviceRemovedAsync(serialnumber, cancellationToken);
				await recv_DeviceRemovedAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_DeviceRemovedAsync(string serialnumber, CancellationToken cancellationToken = default)
			{
				// DeviceRemoved sends only the serial number, as field 1.
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("DeviceRemoved", TMessageType.Call, SeqId), cancellationToken);

				var tmp286 = new DeviceRemovedArgs() {
					Serialnumber = serialnumber,
				};

				// WriteAsync leaves out a null serial number, so the processor would then hand its
				// handler a null.
				await tmp286.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task recv_DeviceRemovedAsync(CancellationToken cancellationToken = default)
			{

				var tmp287 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp287.Type == TMessageType.Exception)
				{
					var tmp288 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp288;
				}

				var tmp289 = new DeviceRemovedResult();
				await tmp289.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task DeviceStatusChangedAsync(string serialnumber, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default)
			{
				await send_DeviceStatusChangedAsync(serialnumber, status, cancellationToken);
				await recv_DeviceStatusChangedAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_DeviceStatusChangedAsync(string serialnumber, global::ThriftDataServerManager.DeviceStatus status, CancellationToken cancellationToken = default)
			{
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("DeviceStatusChanged", TMessageType.Call, SeqId), cancellationToken);

				var tmp290 = new DeviceStatusChangedArgs() {
					Serialnumber = serialnumber,
					Status = status,
				};

				await tmp290.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task recv_DeviceStatusChangedAsync(CancellationToken cancellationToken = default)
			{

				var tmp291 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp291.Type == TMessageType.Exception)
				{
					var tmp292 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp292;
				}

				var tmp293 = new DeviceStatusChangedResult();
				await tmp293.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default)
			{
				await send_MeasurementAddedAsync(serialnumber, filename, id, cancellationToken);
				await recv_MeasurementAddedAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task send_MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default)
			{
				// The name MeasurementAdded must match the processor's map key; the arguments come
				// from DataServerManagerService, so this call writes the same struct as that
				// service's call.
				await OutputProtocol.WriteMessageBeginAsync(new TMessage("MeasurementAdded", TMessageType.Call, SeqId), cancellationToken);

				var tmp294 = new DataServerManagerService.MeasurementAddedArgs() {
					Serialnumber = serialnumber,
					Filename = filename,
					Id = id,
				};

				await tmp294.WriteAsync(OutputProtocol, cancellationToken);
				await OutputProtocol.WriteMessageEndAsync(cancellationToken);
				await OutputProtocol.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task recv_MeasurementAddedAsync(CancellationToken cancellationToken = default)
			{

				var tmp295 = await InputProtocol.ReadMessageBeginAsync(cancellationToken);
				if (tmp295.Type == TMessageType.Exception)
				{
					var tmp296 = await TApplicationException.ReadAsync(InputProtocol, cancellationToken);
					await InputProtocol.ReadMessageEndAsync(cancellationToken);
					throw tmp296;
				}

				var tmp297 = new DataServerManagerService.MeasurementAddedResult();
				await tmp297.ReadAsync(InputProtocol, cancellationToken);
				await InputProtocol.ReadMessageEndAsync(cancellationToken);
			}

		}

		public class AsyncProcessor : ITAsyncProcessor
		{
			/// <summary>
			/// _iAsync is required, and the constructor throws on null; _logger may be null, in
			/// which case errors go to standard error.
			/// </summary>
			private readonly IAsync _iAsync;
			private readonly ILogger<AsyncProcessor> _logger;

			public AsyncProcessor(IAsync iAsync, ILogger<AsyncProcessor> logger = default)
			{
				_iAsync = iAsync ?? throw new ArgumentNullException(nameof(iAsync));
				_logger = logger;
				// The map keys are the message names Client writes; a message whose name is not
				// one of these four gets an UnknownMethod reply.
				processMap_["DeviceAdded"] = DeviceAdded_ProcessAsync;
				processMap_["DeviceRemoved"] = DeviceRemoved_ProcessAsync;
				processMap_["DeviceStatusChanged"] = DeviceStatusChanged_ProcessAsync;
				processMap_["MeasurementAdded"] = MeasurementAdded_ProcessAsync;
			}

			/// <summary>
			/// Every handler receives the sequence id of the incoming call so that its reply can
			/// echo it.
			/// </summary>
			protected delegate global::System.Threading.Tasks.Task ProcessFunction(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken);
			/// <summary>
			/// processMap_ is protected and mutable, so a derived processor can add or replace
			/// entries after the constructor has filled it.
			/// </summary>
			protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

			/// <summary>
			/// This overload passes CancellationToken.None, so a call made through it cannot be
			/// cancelled.
			/// </summary>
			public async Task<bool> ProcessAsync(TProtocol iprot, TProtocol oprot)
			{
				return await ProcessAsync(iprot, oprot, CancellationToken.None);
			}

			public async Task<bool> ProcessAsync(TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				try
				{
					// Each invocation handles one message: the header is read here, and the chosen
					// handler reads the arguments and the message end.
					var msg = await iprot.ReadMessageBeginAsync(cancellationToken);

					// TryGetValue leaves fn null for an unknown name, which selects the error path
					// below.
					processMap_.TryGetValue(msg.Name, out var fn);

					if (fn == null)
					{
						// The arguments of an unknown call are skipped as one struct and the
						// message is closed, so the input is ready for the next call.
						await TProtocolUtil.SkipAsync(iprot, TType.Struct, cancellationToken);
						await iprot.ReadMessageEndAsync(cancellationToken);
						// For example, a message named Ping gets an Exception reply with the text
						// Invalid method name: 'Ping' and the caller's sequence id.
						var x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
						await oprot.WriteMessageBeginAsync(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID), cancellationToken);
						await x.WriteAsync(oprot, cancellationToken);
						await oprot.WriteMessageEndAsync(cancellationToken);
						await oprot.Transport.FlushAsync(cancellationToken);
						// Returns true because the connection is still usable after the error
						// reply.
						return true;
					}

					// The handler writes the whole reply itself, flush included, before control
					// returns here.
					await fn(msg.SeqID, iprot, oprot, cancellationToken);

				}
				catch (IOException)
				{
					// An IOException ends processing with false; any other exception propagates to
					// the caller.
					return false;
				}

				// True means this message was handled, either by a handler or by the error reply.
				return true;
			}

			public async global::System.Threading.Tasks.Task DeviceAdded_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				// The arguments and the message end are read before the handler runs, so the input
				// is free for the next message whatever the handler does.
				var tmp298 = new DeviceAddedArgs();
				await tmp298.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp299 = new DeviceAddedResult();
				try
				{
					// The reply header is written only after the handler returns, so an exception
					// from the handler leaves no partial reply and can be answered with an
					// Exception message instead.
					await _iAsync.DeviceAddedAsync(tmp298.DeviceInfo, tmp298.Status, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("DeviceAdded", TMessageType.Reply, seqid), cancellationToken); 
					await tmp299.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					// Transport failures are rethrown rather than answered, because the connection
					// that would carry the answer is the one failing.
					throw;
				}
				catch (Exception tmp300)
				{
					// The full exception goes only to the log or to standard error; the caller
					// receives the fixed text " Internal error.", leading space included, never
					// the exception's own message.
					var tmp301 = $"Error occurred in {GetType().FullName}: {tmp300.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp300, tmp301);
					else
						Console.Error.WriteLine(tmp301);
					var tmp302 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("DeviceAdded", TMessageType.Exception, seqid), cancellationToken);
					await tmp302.WriteAsync(oprot, cancellationToken);
				}
				// Both branches end here: the message is closed and flushed whether a Reply or an
				// Exception was begun.
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task DeviceRemoved_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp303 = new DeviceRemovedArgs();
				await tmp303.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp304 = new DeviceRemovedResult();
				try
				{
					// A null serial number, from a message without a string field 1, is passed on
					// as null.
					await _iAsync.DeviceRemovedAsync(tmp303.Serialnumber, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("DeviceRemoved", TMessageType.Reply, seqid), cancellationToken); 
					await tmp304.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp305)
				{
					var tmp306 = $"Error occurred in {GetType().FullName}: {tmp305.Message}";
					// The exception object is a format argument, so its ToString text, stack trace
					// included, goes into the logged message; the console fallback prints only the
					// one-line message.
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp305, tmp306);
					else
						Console.Error.WriteLine(tmp306);
					var tmp307 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("DeviceRemoved", TMessageType.Exception, seqid), cancellationToken);
					await tmp307.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task DeviceStatusChanged_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp308 = new DeviceStatusChangedArgs();
				await tmp308.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp309 = new DeviceStatusChangedResult();
				try
				{
					await _iAsync.DeviceStatusChangedAsync(tmp308.Serialnumber, tmp308.Status, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("DeviceStatusChanged", TMessageType.Reply, seqid), cancellationToken); 
					await tmp309.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp310)
				{
					var tmp311 = $"Error occurred in {GetType().FullName}: {tmp310.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp310, tmp311);
					else
						Console.Error.WriteLine(tmp311);
					var tmp312 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					await oprot.WriteMessageBeginAsync(new TMessage("DeviceStatusChanged", TMessageType.Exception, seqid), cancellationToken);
					await tmp312.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

			public async global::System.Threading.Tasks.Task MeasurementAdded_ProcessAsync(int seqid, TProtocol iprot, TProtocol oprot, CancellationToken cancellationToken)
			{
				var tmp313 = new DataServerManagerService.MeasurementAddedArgs();
				await tmp313.ReadAsync(iprot, cancellationToken);
				await iprot.ReadMessageEndAsync(cancellationToken);
				var tmp314 = new DataServerManagerService.MeasurementAddedResult();
				try
				{
					await _iAsync.MeasurementAddedAsync(tmp313.Serialnumber, tmp313.Filename, tmp313.Id, cancellationToken);
					await oprot.WriteMessageBeginAsync(new TMessage("MeasurementAdded", TMessageType.Reply, seqid), cancellationToken); 
					await tmp314.WriteAsync(oprot, cancellationToken);
				}
				catch (TTransportException)
				{
					throw;
				}
				catch (Exception tmp315)
				{
					var tmp316 = $"Error occurred in {GetType().FullName}: {tmp315.Message}";
					if(_logger != null)
						_logger.LogError("{Exception}, {Message}", tmp315, tmp316);
					else
						Console.Error.WriteLine(tmp316);
					var tmp317 = new TApplicationException(TApplicationException.ExceptionType.InternalError," Internal error.");
					// The handler's exception reaches the caller as an InternalError, which
					// recv_MeasurementAddedAsync reads and throws.
					await oprot.WriteMessageBeginAsync(new TMessage("MeasurementAdded", TMessageType.Exception, seqid), cancellationToken);
					await tmp317.WriteAsync(oprot, cancellationToken);
				}
				await oprot.WriteMessageEndAsync(cancellationToken);
				await oprot.Transport.FlushAsync(cancellationToken);
			}

		}

		/// <summary>
		/// Arguments of DeviceAdded: deviceInfo as field 1 and status as field 2, both nested
		/// structs.
		/// </summary>
		public class DeviceAddedArgs : TBase
		{
			private global::ThriftDataServerManager.DeviceConnectionInfo _deviceInfo;
			private global::ThriftDataServerManager.DeviceStatus _status;

			public global::ThriftDataServerManager.DeviceConnectionInfo DeviceInfo
			{
				get
				{
					return _deviceInfo;
				}
				set
				{
					// Assigning null raises the flag too; the null check in WriteAsync keeps such
					// a field off the wire.
					__isset.deviceInfo = true;
					this._deviceInfo = value;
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
					__isset.status = true;
					this._status = value;
				}
			}


			/// <summary>
			/// The flag names are lower case, matching the wire names, while the properties are
			/// capitalised.
			/// </summary>
			public Isset __isset;
			public struct Isset
			{
				public bool deviceInfo;
				public bool status;
			}

			/// <summary>
			/// A new instance has both flags false and both structs null.
			/// </summary>
			public DeviceAddedArgs()
			{
			}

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
								if (field.Type == TType.Struct)
								{
									// A fresh struct is created before reading into it, so a
									// repeated field 1 replaces the earlier one instead of merging
									// into it.
									DeviceInfo = new global::ThriftDataServerManager.DeviceConnectionInfo();
									await DeviceInfo.ReadAsync(iprot, cancellationToken);
								}
								else
								{
									// A field 1 of another type is skipped and DeviceInfo stays
									// null, which the handler then receives.
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							case 2:
								if (field.Type == TType.Struct)
								{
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

						// Each field is closed before the next header, whether it was read or
						// skipped.
						await iprot.ReadFieldEndAsync(cancellationToken);
					}

					await iprot.ReadStructEndAsync(cancellationToken);
				}
				finally
				{
					iprot.DecrementRecursionDepth();
				}
			}

			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					// DeviceAdded_args is the struct name handed to the protocol; the field names
					// written below are lower case, as in the flags.
					var tmp319 = new TStruct("DeviceAdded_args");
					await oprot.WriteStructBeginAsync(tmp319, cancellationToken);
					var tmp320 = new TField();
					// A nested struct is written in place between its field header and field end;
					// a null one is left out even if flagged.
					if((DeviceInfo != null) && __isset.deviceInfo)
					{
						tmp320.Name = "deviceInfo";
						tmp320.Type = TType.Struct;
						tmp320.ID = 1;
						await oprot.WriteFieldBeginAsync(tmp320, cancellationToken);
						await DeviceInfo.WriteAsync(oprot, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					if((Status != null) && __isset.status)
					{
						tmp320.Name = "status";
						tmp320.Type = TType.Struct;
						tmp320.ID = 2;
						await oprot.WriteFieldBeginAsync(tmp320, cancellationToken);
						await Status.WriteAsync(oprot, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// The stop marker ends the reader's loop for these args.
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			public override string ToString()
			{
				var tmp321 = new StringBuilder("DeviceAdded_args(");
				int tmp322 = 0;
				// ToString follows the same present-field rule as WriteAsync and appends each
				// nested struct through that struct's own output.
				if((DeviceInfo != null) && __isset.deviceInfo)
				{
					if(0 < tmp322++) { tmp321.Append(", "); }
					tmp321.Append("DeviceInfo: ");
					DeviceInfo.ToString(tmp321);
				}
				if((Status != null) && __isset.status)
				{
					if(0 < tmp322++) { tmp321.Append(", "); }
					tmp321.Append("Status: ");
					Status.ToString(tmp321);
				}
				tmp321.Append(')');
				return tmp321.ToString();
			}
		}

		/// <summary>
		/// The result of a void call: it carries no fields, and writing it yields only the stop
		/// marker.
		/// </summary>
		public class DeviceAddedResult : TBase
		{

			public DeviceAddedResult()
			{
			}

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

						// Every field is skipped, so a result carrying unexpected fields is still
						// read to its end without error.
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

			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp324 = new TStruct("DeviceAdded_result");
					await oprot.WriteStructBeginAsync(tmp324, cancellationToken);
					// The stop marker is still needed, because the reader's loop ends only when it
					// meets it.
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			public override string ToString()
			{
				var tmp325 = new StringBuilder("DeviceAdded_result(");
				tmp325.Append(')');
				return tmp325.ToString();
			}
		}

		/// <summary>
		/// Arguments of DeviceRemoved: the serial number as string field 1.
		/// </summary>
		public class DeviceRemovedArgs : TBase
		{
			private string _serialnumber;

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


			public Isset __isset;
			public struct Isset
			{
				public bool serialnumber;
			}

			public DeviceRemovedArgs()
			{
			}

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
								if (field.Type == TType.String)
								{
									// A later field 1 overwrites an earlier one, so the last
									// serial number wins.
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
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

			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp328 = new TStruct("DeviceRemoved_args");
					await oprot.WriteStructBeginAsync(tmp328, cancellationToken);
					var tmp329 = new TField();
					// A null Serialnumber, even when flagged, leaves these args with no fields at
					// all.
					if((Serialnumber != null) && __isset.serialnumber)
					{
						tmp329.Name = "serialnumber";
						tmp329.Type = TType.String;
						tmp329.ID = 1;
						await oprot.WriteFieldBeginAsync(tmp329, cancellationToken);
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

			public override string ToString()
			{
				var tmp330 = new StringBuilder("DeviceRemoved_args(");
				int tmp331 = 0;
				if((Serialnumber != null) && __isset.serialnumber)
				{
					if(0 < tmp331++) { tmp330.Append(", "); }
					tmp330.Append("Serialnumber: ");
					Serialnumber.ToString(tmp330);
				}
				tmp330.Append(')');
				return tmp330.ToString();
			}
		}

		/// <summary>
		/// The empty result of DeviceRemoved, read and written exactly like DeviceAddedResult.
		/// </summary>
		public class DeviceRemovedResult : TBase
		{

			public DeviceRemovedResult()
			{
			}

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

			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp333 = new TStruct("DeviceRemoved_result");
					await oprot.WriteStructBeginAsync(tmp333, cancellationToken);
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			public override string ToString()
			{
				var tmp334 = new StringBuilder("DeviceRemoved_result(");
				tmp334.Append(')');
				return tmp334.ToString();
			}
		}

		/// <summary>
		/// Arguments of DeviceStatusChanged: the serial number as string field 1 and the new status
		/// as struct field 2.
		/// </summary>
		public class DeviceStatusChangedArgs : TBase
		{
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
					__isset.status = true;
					this._status = value;
				}
			}


			public Isset __isset;
			public struct Isset
			{
				public bool serialnumber;
				public bool status;
			}

			public DeviceStatusChangedArgs()
			{
			}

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
								if (field.Type == TType.String)
								{
									// Field 1 must be a string; any other type is skipped, leaving
									// Serialnumber null.
									Serialnumber = await iprot.ReadStringAsync(cancellationToken);
								}
								else
								{
									await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
								}
								break;
							case 2:
								if (field.Type == TType.Struct)
								{
									// Status is rebuilt from scratch on every field 2, so no
									// values from an earlier status survive.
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

			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp337 = new TStruct("DeviceStatusChanged_args");
					await oprot.WriteStructBeginAsync(tmp337, cancellationToken);
					var tmp338 = new TField();
					if((Serialnumber != null) && __isset.serialnumber)
					{
						tmp338.Name = "serialnumber";
						tmp338.Type = TType.String;
						tmp338.ID = 1;
						await oprot.WriteFieldBeginAsync(tmp338, cancellationToken);
						await oprot.WriteStringAsync(Serialnumber, cancellationToken);
						await oprot.WriteFieldEndAsync(cancellationToken);
					}
					// Status is written only when non-null and flagged; the serial number is
					// tested separately, so either can be sent without the other.
					if((Status != null) && __isset.status)
					{
						tmp338.Name = "status";
						tmp338.Type = TType.Struct;
						tmp338.ID = 2;
						await oprot.WriteFieldBeginAsync(tmp338, cancellationToken);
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

			public override string ToString()
			{
				var tmp339 = new StringBuilder("DeviceStatusChanged_args(");
				int tmp340 = 0;
				// With both fields present, the separator is added only before the second entry.
				if((Serialnumber != null) && __isset.serialnumber)
				{
					if(0 < tmp340++) { tmp339.Append(", "); }
					tmp339.Append("Serialnumber: ");
					Serialnumber.ToString(tmp339);
				}
				if((Status != null) && __isset.status)
				{
					if(0 < tmp340++) { tmp339.Append(", "); }
					tmp339.Append("Status: ");
					Status.ToString(tmp339);
				}
				tmp339.Append(')');
				return tmp339.ToString();
			}
		}

		/// <summary>
		/// The empty result of DeviceStatusChanged: reading skips any field, and writing emits just
		/// the stop marker.
		/// </summary>
		public class DeviceStatusChangedResult : TBase
		{

			public DeviceStatusChangedResult()
			{
			}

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

			public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
			{
				oprot.IncrementRecursionDepth();
				try
				{
					var tmp342 = new TStruct("DeviceStatusChanged_result");
					await oprot.WriteStructBeginAsync(tmp342, cancellationToken);
					await oprot.WriteFieldStopAsync(cancellationToken);
					await oprot.WriteStructEndAsync(cancellationToken);
				}
				finally
				{
					oprot.DecrementRecursionDepth();
				}
			}

			public override string ToString()
			{
				// There are no fields, so this always yields DeviceStatusChanged_result().
				var tmp343 = new StringBuilder("DeviceStatusChanged_result(");
				tmp343.Append(')');
				return tmp343.ToString();
			}
		}
	}
}

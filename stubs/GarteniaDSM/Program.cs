/*
 * Stand-in for the local data server GarteniaDSM, which commands the instruments and writes their
 * measurements. Started as `GarteniaDSM <data folder>`, it serves DataServerManagerService on
 * 127.0.0.1:9090 (binary protocol, plain socket) through Entities.Thrift's AsyncProcessor and plays the
 * instruments' side from commands read on standard input, one per line (see DataServer.Command):
 *   add <serial> [display serial]       a device appears
 *   remove <serial>                     it goes away (its running measurement ends first)
 *   status <serial> connected|measuring|idle|disconnected
 *   measure <serial> <csv file> [seconds per point]   a measurement starts from a CSV of
 *                                       time, current, potential (a running one ends first);
 *                                       at the CSV's end the device is no longer measuring
 *   quit
 * Each change is sent to the program that registered through RegisterAsClient.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport.Server;
using ThriftDataServerManager;

namespace GarteniaDSM
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GarteniaDSM <data folder>");
                return 1;
            }
            var dataServer = new DataServer(Path.GetFullPath(args[0]));
            var factory = new TBinaryProtocol.Factory();
            var server = new TSimpleAsyncServer(new DataServerManagerService.AsyncProcessor(dataServer),
                new TServerSocketTransport(new TcpListener(IPAddress.Loopback, 9090), new TConfiguration(), 0), factory, factory, new LoggerFactory());
            _ = server.ServeAsync(CancellationToken.None);
            Console.WriteLine($"GarteniaDSM stand-in on 127.0.0.1:9090, data folder {dataServer.DataFolder}");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (!dataServer.Command(line))
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("error: " + e.Message);
                }
            }
            dataServer.StopAll();
            server.Stop();
            return 0;
        }
    }
}

/*
 * A console walk-through of the role side. It parses the arguments into the host's enrollment info
 * and wraps that info in the SDK's. It prints what the wrapper exposes, then calls the extension
 * and its driver one after another, from initialization to Dispose. Bad arguments end the run with
 * exit code 2 and nothing else runs. Every diagnostic result is also shown in the host's numbering
 * through EnumerationConverter.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Lantedor.Synergis.Common.Enumerations;
using Lantedor.Synergis.Routables.Actions;
using HostAddIntrusionUnitInfo = Lantedor.Synergis.Routables.Actions.Unit.AddIntrusionUnitInfo;

namespace Lantedor.Sdk.Intrusion.Example
{
    /// <summary>
    /// Does the host's part for the role side: fills the host's enrollment info from the
    /// arguments, wraps it in the SDK's, and drives a role extension and its driver in the host's
    /// order.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The unknown form takes either an address with a port or a bare serial port name;
        /// ParseArguments decides which one it got.
        /// </summary>
        private const string Usage = "usage: dotnet run --project example -- (ip ADDRESS:PORT | serial PORT | unknown ADDRESS:PORT|PORT) [PRODUCT [EXTRA_SETTINGS]]";

        private static async Task<int> Main(string[] args)
        {
            var hostInfo = ParseArguments(args);
            if (hostInfo == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var info = new AddIntrusionUnitInfo(hostInfo);
            Console.WriteLine($"CommunicationType: {info.CommunicationType}");
            // The wrapper can hide the port or the endpoint that does not fit the type, so both
            // lines fall back to "(none)".
            Console.WriteLine($"SerialPort: {info.SerialPort ?? "(none)"}");
            Console.WriteLine($"IpEndPoint: {info.IpEndPoint?.ToString() ?? "(none)"}");

            var manager = new HostIntrusionManager();
            var extension = new ExampleRoleExtension();
            // The same manager instance is handed to the extension and later to the driver. The
            // role and unit Guids are new on every run.
            Console.WriteLine($"InitializeAsync: {Show(await extension.InitializeAsync(Guid.NewGuid(), manager))}");
            // No units are enrolled yet, so the list is empty; Show prints a null answer as "no
            // answer".
            Console.WriteLine($"IsUnitAlreadyEnrolledAsync: {Show(await extension.IsUnitAlreadyEnrolledAsync(new List<Guid>(), info))}");
            Console.WriteLine($"TestUnitConnection: {await extension.TestUnitConnection(info, CancellationToken.None)}");

            // A driver is created even when TestUnitConnection printed False; the walk-through
            // does not stop on that result.
            var driver = await extension.CreateDriver(info);
            Console.WriteLine($"CreateDriver: {driver.GetType().Name}");
            Console.WriteLine($"Driver InitializeAsync: {Show(await driver.InitializeAsync(Guid.NewGuid(), manager))}");
            foreach (var item in await driver.DiagnoseUnit())
            {
                // Each SDK result is mapped to the host's Result through its attribute, for
                // example Error becomes Failure. A member with no mapping throws
                // ArgumentException, which would end the run.
                var hostResult = EnumerationConverter<Result>.Convert(item.Result);
                Console.WriteLine($"DiagnoseUnit: {item.Message}: {item.Result} (host {hostResult}): {item.Details}");
            }

            Console.WriteLine($"ExecuteAction: {await driver.ExecuteAction(new Actions.Action())}");
            driver.Dispose();
            // Dispose is called before the property is read, so this prints the state after
            // disposal.
            Console.WriteLine($"Dispose: IsDisposed {driver.IsDisposed}");
            return 0;
        }

        /// <summary>
        /// Null when the type is unknown or the endpoint is missing or malformed.
        /// </summary>
        private static HostAddIntrusionUnitInfo ParseArguments(string[] args)
        {
            if (args.Length < 2 || args.Length > 4)
            {
                return null;
            }

            var hostInfo = new HostAddIntrusionUnitInfo
            {
                Product = args.Length > 2 ? args[2] : null,
                Settings = args.Length > 3 ? args[3] : null,
            };

            switch (args[0])
            {
                case "ip":
                    hostInfo.EndPointType = UnitEndPointType.IP;
                    hostInfo.UnitEndpoint = ParseEndPoint(args[1]);
                    // A malformed IP endpoint rejects the whole input.
                    return hostInfo.UnitEndpoint == null ? null : hostInfo;
                case "serial":
                    hostInfo.EndPointType = UnitEndPointType.Serial;
                    // Any text is taken as the serial port; it is not checked.
                    hostInfo.SerialPort = args[1];
                    return hostInfo;
                case "unknown":
                    hostInfo.EndPointType = UnitEndPointType.Unknown;
                    hostInfo.UnitEndpoint = ParseEndPoint(args[1]);
                    hostInfo.SerialPort = hostInfo.UnitEndpoint == null ? args[1] : null;
                    return hostInfo;
                default:
                    return null;
            }
        }

        private static IPEndPoint ParseEndPoint(string text)
        {
            // Splitting at the last colon lets an IPv6 address through: "::1:3001" splits into
            // "::1" and "3001". A missing colon (-1) or a leading colon (0) fails. Parsing the
            // port as ushort limits it to 0 to 65535, so "70000" fails.
            var colon = text.LastIndexOf(':');
            return colon > 0 && IPAddress.TryParse(text.Substring(0, colon), out var address)
                && ushort.TryParse(text.Substring(colon + 1), out var port)
                ? new IPEndPoint(address, port)
                : null;
        }

        private static string Show(bool? answer)
        {
            return answer?.ToString() ?? "null (no answer)";
        }
    }
}

/*
 * Runs echo, discard and daytime servers on ports 7, 9 and 13 until a blank console line, then
 * stops and disposes each.
 */
using System.Net;
using BinaryDataDecoders.Net.Services;
using BinaryDataDecoders.Net.Sockets;

namespace BinaryDataDecoders.Net.ServiceHost.Cli;

public class Program
{
    public static async Task Main(string[] args)
    {

        // Create the services
        List<IServerBase> services = new List<IServerBase>
        {
            new EchoServer((IPAddress)null, 7),
            new DiscardServer((IPAddress)null, 9),
            new DaytimeServer((IPAddress)null, 13),
        };

        // Start the services
        foreach (var service in services)
        {
            service.Start();
        }

        Console.WriteLine("Running!");
        // Blank input or end of input (ReadLine returns null) exits; any other text keeps the
        // services running.
        while (!string.IsNullOrWhiteSpace(Console.ReadLine()))
        {
            Console.WriteLine("Enter anything to exit.");
        }

        // Stop the services
        foreach (var service in services)
        {
            // Services stop one at a time, each disposed before the next.
            await (await service.StopAsync()).DisposeAsync();
        }
    }
}

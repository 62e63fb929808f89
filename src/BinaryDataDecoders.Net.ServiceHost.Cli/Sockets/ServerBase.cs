/*
 * Listens for TCP connections and, once started, accepts clients in an endless background loop,
 * handing each client's stream to the supplied callback on its own task; stopping or disposing
 * stops the listener.
 */
using System.Net;
using System.Net.Sockets;

namespace BinaryDataDecoders.Net.Sockets;

public interface IServerBase : IAsyncDisposable
{
    void Start();
    Task<IServerBase> StopAsync();
}

public class ServerBase(IPAddress address, int port, Action<Stream> serve) : TcpListener(address ?? IPAddress.Any, port), IServerBase
{
    public new void Start()
    {
        base.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                var client = await AcceptTcpClientAsync();
                // ContinueWith runs whether serve returns or throws, so the client is always
                // disposed, and the task is discarded so accepting resumes at once.
                _ = Task.Run(() => serve(client.GetStream())).ContinueWith(_ => client.Dispose());
            }
        });
    }

    public Task<IServerBase> StopAsync()
    {
        Stop();
        return Task.FromResult<IServerBase>(this);
    }

    public ValueTask DisposeAsync() => new(StopAsync());
}

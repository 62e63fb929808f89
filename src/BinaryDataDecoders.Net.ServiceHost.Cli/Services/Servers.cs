using System.Net;
using System.Text;
using BinaryDataDecoders.Net.Sockets;

namespace BinaryDataDecoders.Net.Services;

// RFC 862
public class EchoServer(IPAddress address, int port) : ServerBase(address, port, stream => stream.CopyTo(stream));

// RFC 863
public class DiscardServer(IPAddress address, int port) : ServerBase(address, port, stream => stream.CopyTo(Stream.Null));

// RFC 867
public class DaytimeServer(IPAddress address, int port) : ServerBase(address, port, stream => stream.Write(Encoding.ASCII.GetBytes($"{DateTime.UtcNow:R}\r\n")));

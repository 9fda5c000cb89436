// A stand-in for the buret, the lab instrument that Buret Administrator talks to. It is not the
// buret's firmware: it only answers, on TCP port 4000, the commands that communicator sends, so
// that the program can run without the device.
// Usage: BuretStub.exe <address> <master firmware> <slave firmware>
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BuretStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            IPAddress address = IPAddress.Parse(args[0]);
            while (true)
            {
                TcpListener listener = new TcpListener(address, 4000);
                try
                {
                    listener.Start();
                }
                catch (SocketException ex)
                {
                    Console.WriteLine("Cannot listen on " + address + ": " + ex.Message);
                    return 1;
                }
                Console.WriteLine("Listening on " + address);
                IPAddress moveTo = null;
                //One client at a time, until one of them gives a new address
                while (moveTo == null)
                {
                    using (Socket client = listener.AcceptSocket())
                    {
                        Console.WriteLine("Client connected");
                        moveTo = serve(client, address, args[1], args[2]);
                        Console.WriteLine("Client gone");
                    }
                }
                listener.Stop();
                address = moveTo;
            }
        }

        //Answer one client's commands until it leaves (null) or sets a new address (returned)
        static IPAddress serve(Socket client, IPAddress address, string master, string slave)
        {
            byte[] buffer = new byte[1024];
            try
            {
                int count;
                while ((count = client.Receive(buffer)) > 0)
                {
                    string command = Encoding.ASCII.GetString(buffer, 0, count);
                    Console.WriteLine("Got " + command);
                    string reply = null;
                    if (command == "~M11")
                        reply = "v" + master;
                    else if (command == "~S11")
                        reply = "v" + slave;
                    else if (command == "~M16")
                        reply = toDigits(address);
                    else if (command.StartsWith("~M17"))
                    {
                        IPAddress moveTo = fromDigits(command.Substring(4));
                        if (moveTo != null)
                            return moveTo;
                        Console.WriteLine("Ignored, not an address");
                    }
                    if (reply != null)
                        client.Send(Encoding.ASCII.GetBytes(reply));
                }
            }
            catch (SocketException)
            {}
            return null;
        }

        //127.0.0.2 -> 127000000002, three digits an octet
        static string toDigits(IPAddress address)
        {
            StringBuilder digits = new StringBuilder();
            foreach (byte octet in address.GetAddressBytes())
                digits.Append(octet.ToString("000"));
            return digits.ToString();
        }

        //127000000002 -> 127.0.0.2, or null when it is not four octets of three digits
        static IPAddress fromDigits(string digits)
        {
            if (digits.Length != 12)
                return null;
            byte[] octets = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                int octet;
                if (!int.TryParse(digits.Substring(i * 3, 3), NumberStyles.None, CultureInfo.InvariantCulture, out octet) || octet > 255)
                    return null;
                octets[i] = (byte)octet;
            }
            return new IPAddress(octets);
        }
    }
}

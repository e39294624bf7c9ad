using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.XPath;
using ZooGlobalUtil.General;

namespace ZooDiagnostics
{
  internal class Utility
  {
    public static String ZooPing(String host)
    {
      // A null or empty host yields null rather than a message, so callers must handle null.
      if (String.IsNullOrEmpty(host))
      {
        return null;
      }

      String pingResult = String.Empty;

      TcpClient pingClient = null;
      try
      {
        // Create a TcpClient.
        // Note, for this client to work you need to have a TcpServer
        // connected to the same address as specified by the server, port
        // combination.
        pingClient = new TcpClient();

        // Set the timeout values
        pingClient.ReceiveTimeout = pingClient.SendTimeout = 2000;

        // First try to parse the host parameter.
        IPAddress ipAddress;
        // Literal IP addresses connect straight to an endpoint; any other string is resolved as a
        // host name by Connect.
        if (IPAddress.TryParse(host, out ipAddress))
        {
          IPEndPoint endPoint = new IPEndPoint(ipAddress, _portNumber);
          pingClient.Connect(endPoint);
        }
        else
        {
          // Not an IP, so user DNS name/host name.
          pingClient.Connect(host, _portNumber);
        }

        pingResult = String.Format("Host \"{0}\" listening on TCP port 80.", host);
      }
      catch (SocketException se)
      {
        pingResult = String.Format("Error: {0}", se.Message);
      }
      catch (TimeoutException te)
      {
        pingResult = String.Format("Error: {0}", te.Message);
      }
      catch (Exception e)
      {
        // catch any specific exceptions here
        pingResult = String.Format("Error: {0}", e.Message);
      }
      finally
      {
	      // Close runs on success and failure alike; the client is null only if its constructor
	      // threw.
	      if (pingClient != null)
        {
	        pingClient.Close();
        }
      }

      return pingResult;
    }

    public static String ZooEcho(String host)
    {
      if (String.IsNullOrEmpty(host))
      {
        return null;
      }

      String echoResult = String.Empty;

      ClientChannel channel = null;
      try
      {
        channel = new ClientChannel();

        // Create a client channel.
        channel.Create(host);

        // Test the connectivity with a simple service call.
        String echo = channel.Echo(host);

        // A null or empty reply counts as a failed test, even though the call raised no exception.
        if (!String.IsNullOrEmpty(echo))
        {
          echoResult = String.Format("Connectivity test with the Zoo server \"{0}\" successful.", host);
        }
        else
        {
          echoResult = String.Format("Connectivity test with the Zoo server \"{0}\" failed.", host);
        }
      }
      catch (ClientChannelException cce)
      {
        echoResult = cce.Message;
      }
      finally
      {
        // The channel is closed on failure too.
        if (channel != null)
        {
          channel.Dispose();
        }
      }

      return echoResult;
    }

    static private readonly Int32 _portNumber = 80;
  }
}

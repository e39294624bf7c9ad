using System;
using System.IO;
using System.Net;
using System.Text;

namespace ZooGlobalUtil.General
{
  /// <summary>
  /// A channel to the Zoo server's HTTP service on TCP port 80. Its echo call is a POST of the text
  /// to /echo, which the server answers with the same text. Every failure raises
  /// ClientChannelException with a message that names the host.
  /// </summary>
  public class ClientChannel : IDisposable
  {
    #region Attributes
    private const int PORT = 80;
    /// <summary>
    /// Milliseconds; short, since the window waits on the call.
    /// </summary>
    private const int TIMEOUT = 2000;
    private string m_host = string.Empty;
    /// <summary>
    /// The echo service's address; null while the channel is closed.
    /// </summary>
    private Uri m_echo_uri;
    #endregion // Attributes

    /// <summary>
    /// Opens the channel to the Zoo server on the host at TCP port 80.
    /// </summary>
    public void Create(string host)
    {
      m_host = host;

      try
      {
        m_echo_uri = new UriBuilder(Uri.UriSchemeHttp, host, PORT, "echo").Uri;
      }
      catch (UriFormatException e)
      {
        throw Failure("open a channel to", e);
      }
    }

    /// <summary>
    /// Makes the server's echo call with the text and returns what the server answered.
    /// </summary>
    public string Echo(string text)
    {
      try
      {
        byte[] body = Encoding.UTF8.GetBytes(text);
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_echo_uri);
        request.Method = "POST";
        request.ContentType = "text/plain; charset=utf-8";
        request.ContentLength = body.Length;
        request.KeepAlive = false;
        request.Timeout = request.ReadWriteTimeout = TIMEOUT;

        using (Stream stream = request.GetRequestStream())
          stream.Write(body, 0, body.Length);

        using (WebResponse response = request.GetResponse())
        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
          return reader.ReadToEnd();
      }
      catch (Exception e)
      {
        throw Failure("make the echo call to", e);
      }
    }

    /// <summary>
    /// Closes the channel.
    /// </summary>
    public void Dispose()
    {
      m_echo_uri = null;
    }

    private ClientChannelException Failure(string what, Exception e)
    {
      return new ClientChannelException(string.Format(
        "Failed to {0} the Zoo server \"{1}\": {2}", what, m_host, e.Message));
    }
  }

  /// <summary>
  /// A failure of a ClientChannel call; its message says what failed and names the host.
  /// </summary>
  public class ClientChannelException : Exception
  {
    public ClientChannelException(string message) : base(message)
    {
    }
  }
}

using System;
using Microsoft.Win32;

namespace ZooCommon
{
  /// <summary>
  /// The Zoo client's settings under HKEY_LOCAL_MACHINE: the name of the Zoo server it uses.
  /// </summary>
  public static class ZooClientSettings
  {
    #region Attributes
    private const string ZOO_SERVER_VALUE_NAME = "ZooServer";
    /// <summary>
    /// The stored server name, null until the key is first read.
    /// </summary>
    private static string m_zoo_server_name;
    /// <summary>
    /// The name that the next WriteZooServerKey() stores; empty removes the stored value.
    /// </summary>
    private static string m_new_zoo_server_name = string.Empty;
    #endregion // Attributes

    /// <summary>
    /// The client settings subkey under HKEY_LOCAL_MACHINE.
    /// </summary>
    public static string RegistrySubKey()
    {
      return RhinoBuildConstants.RegistryRoot + @"\ZooClient";
    }

    /// <summary>
    /// The name a client falls back on when none is stored.
    /// </summary>
    public static string DefaultServerName()
    {
      return "localhost";
    }

    /// <summary>
    /// The stored server name, read from the key at first use; empty when none is stored.
    /// </summary>
    public static string ZooServerName()
    {
      if (m_zoo_server_name == null)
        ReadZooServerKey();

      return m_zoo_server_name;
    }

    /// <summary>
    /// Reads the key again, so that ZooServerName() returns what is stored now.
    /// </summary>
    public static void ReadZooServerKey()
    {
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistrySubKey()))
      {
        // Convert.ToString turns a missing value (null) into an empty string.
        m_zoo_server_name = (key == null) ? string.Empty : Convert.ToString(key.GetValue(ZOO_SERVER_VALUE_NAME));
      }
    }

    public static void SetZooServerName(string name)
    {
      m_new_zoo_server_name = name ?? string.Empty;
    }

    /// <summary>
    /// Writes the name set by SetZooServerName() to the key, creating the key where needed; an
    /// empty name deletes the stored value. Returns false when the registry refuses.
    /// </summary>
    public static bool WriteZooServerKey()
    {
      try
      {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistrySubKey()))
        {
          if (string.IsNullOrEmpty(m_new_zoo_server_name))
            key.DeleteValue(ZOO_SERVER_VALUE_NAME, false);
          else
            key.SetValue(ZOO_SERVER_VALUE_NAME, m_new_zoo_server_name);
        }
      }
      catch (Exception)
      {
        return false;
      }

      m_zoo_server_name = m_new_zoo_server_name;
      return true;
    }
  }
}

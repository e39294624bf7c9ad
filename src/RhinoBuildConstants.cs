using System;

/// <summary>
/// Shared build constants; the version strings, integer parts and date fields are separate
/// literals, so a release bump must update every one of them together.
/// </summary>
internal static class RhinoBuildConstants
{
  // this depends on what configuration this project is being built against,
  // do not check this in with FINAL_BUILD unless building Rhino final
  public const string VERSION_STRING = @"7.0.20307.16001";
  public const string MAJOR_MINOR_VERSION_STRING = @"7.0";
  public const string MAJOR_VERSION_STRING = @"7";

  public const int MAJOR_VERSION = 7;
  public const int MINOR_VERSION = 0;

  public const int YEAR = 2020;
  public const int MONTH = 11;
  public const int DAY_OF_MONTH = 2;
  public const int HOUR = 16;
  public const int MINUTE = 0;

  public const bool PRE_RELEASE = false;
  public const bool USE_COMMERCIAL_LICENSE = true;

  /// <summary>
  /// This returns the Rhino RegistryRoot for the current build RHINO_VERSION
  /// </summary>
  public static string RegistryRoot
  {
    get
    {
      // Uses only the major number with a fixed ".0", so every minor release shares one registry
      // key, e.g. MAJOR_VERSION 7 gives Software\TelteRa\Rhinoceros\7.0.
      return string.Format(@"Software\TelteRa\Rhinoceros\{0}.0", MAJOR_VERSION);
    }
  }

  public static readonly Guid LICENSE_GUID_V6_COMMERCIAL = new Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
  public static readonly Guid LICENSE_GUID_V7_COMMERCIAL = new Guid("59FF75C9-9C71-4EF8-A290-6B590F3FC63A");
  public static readonly Guid LICENSE_GUID_V6_WIP = new Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");

  /// <summary>
  /// These two aliases must move in step with MAJOR_VERSION when the release changes.
  /// </summary>
  public static readonly Guid LICENSE_GUID_THIS_VERSION = LICENSE_GUID_V7_COMMERCIAL;
  public static readonly Guid LICENSE_GUID_PREV_VERSION = LICENSE_GUID_V6_COMMERCIAL;


  public const string GoogleAnalyticsRhinoTrackingID = "YOUR_TRACKING_ID";
}

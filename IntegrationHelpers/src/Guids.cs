/*
 * Holds fixed GUID strings as constants and the Guid values parsed from them when the class is
 * first used. A malformed string would make the static initializer throw.
 */
using System;

namespace IntegrationHelpers
{
  public static class Guids
  {
    public const string C3POServerGuid = "C0B7F8B1-111E-4265-9477-A618B35BE1D5";
    public static readonly Guid IDC3POServer = new Guid(C3POServerGuid);
    public const string OutlookAddin = "093E8246-EB78-401C-BEC9-EF9E2C4DBEB1";
    public static readonly Guid IDOutlookAddin = new Guid(OutlookAddin);

    /// <summary>
    /// The strings are const, so an ID field can be built from a constant declared further down
    /// without reading an unset value.
    /// </summary>
    public const string CommandFactoryGuid = "99510CCD-04E8-4062-BB9B-FAC7C3FFA368";
    public static readonly Guid IDCommandFactory = new Guid(CommandFactoryGuid);
    public const string EventMonitorGuid = "68297AB7-04BC-44DF-ACA7-07474B2E91BC";
    public static readonly Guid IDEventMonitor = new Guid(EventMonitorGuid);
    public const string GWCommandGuid = "C3197017-6CBA-4359-A2DD-4B65BBA0D9CF";
    public static readonly Guid IDGWCommand = new Guid(GWCommandGuid);
    public const string IconFactoryGuid = "E38D6A7B-9B64-47A3-A035-0140FE0DC924";
    public static readonly Guid IDIconFactor = new Guid(IconFactoryGuid);
  }
}

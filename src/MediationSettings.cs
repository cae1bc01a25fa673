/// <summary>
/// Fixed interstitial ad unit ids, kept as static mutable strings.
/// </summary>
public static class MediationSettings
{
    public static string interOnGpEndAdUnitId = "inter-gp-end";
    public static string interOnSelectionAdUnitId = "inter-selection";
}

namespace Zalvotia.Ics.Uwb.Localization
{
    /// <summary>
    /// Marker type of the module's localization resource.
    /// </summary>
    public class UwbResource
    {
    }
}

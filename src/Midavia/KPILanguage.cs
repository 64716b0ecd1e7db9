/// <summary>
/// There are no comments for NorConnect.Midavia.KPILanguage in the schema.
/// </summary>
namespace NorConnect.Midavia
{
    /// <summary>
    /// Client type of the BPO data service's KPILanguage entity set, held in Company.KPILanguage.
    /// </summary>
    public class KPILanguage
    {
    }
}

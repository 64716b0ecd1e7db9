/// <summary>
/// There are no comments for NorConnect.Midavia.KPI in the schema.
/// </summary>
namespace NorConnect.Midavia
{
    /// <summary>
    /// Client type of the BPO data service's KPI entity set, held in Company.KPI.
    /// </summary>
    public class KPI
    {
    }
}

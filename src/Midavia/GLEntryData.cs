/// <summary>
/// There are no comments for NorConnect.Midavia.GLEntryData in the schema.
/// </summary>
namespace NorConnect.Midavia
{
    /// <summary>
    /// Client type of the BPO data service's GLEntryData entity set, held in Company.GLEntryData.
    /// </summary>
    public class GLEntryData
    {
    }
}

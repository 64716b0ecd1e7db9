/// <summary>
/// There are no comments for NorConnect.Midavia.GLAccountData in the schema.
/// </summary>
namespace NorConnect.Midavia
{
    /// <summary>
    /// Client type of the BPO data service's GLAccountData entity set, held in Company.GLAccountData.
    /// </summary>
    public class GLAccountData
    {
    }
}

/// <summary>
/// There are no comments for NorConnect.Midavia.CompanyInformation in the schema.
/// </summary>
namespace NorConnect.Midavia
{
    /// <summary>
    /// Client type of the BPO data service's CompanyInformation entity set, held in Company.CompanyInformation.
    /// </summary>
    public class CompanyInformation
    {
    }
}

/*
 * Declares the product setup ID enum, whose only member is Unknown (0).
 */
namespace WMDSProductCoreLib.type
{
    public enum EProductSetupID
    {
        Unknown = 0,
    }
}

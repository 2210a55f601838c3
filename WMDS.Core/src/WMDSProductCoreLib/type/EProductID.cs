namespace WMDSProductCoreLib.type
{
    /// <summary>
    /// The product the program runs as. Unknown counts as TalvaVel.
    /// </summary>
    public enum EProductID
    {
        Unknown = 0,
        TalvaVel = 1,
        Valderia = 2,
    }
}

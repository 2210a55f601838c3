namespace WMDS.core.system.trans.type
{
    /// <summary>
    /// Pack kinds the senders compare DeploymentPack.ExtraDataType with: Empty means no payload
    /// after the data.
    /// </summary>
    public class DeploymentPackType
    {
        public const ExtraDataType Empty = ExtraDataType.None;
    }
}

/*
 * Handler signature carrying the running version and the newer version.
 */
namespace WMDS.core.click_once
{
    public delegate void UpgradeEventHandler(string thisVersion, string newVersion);
}

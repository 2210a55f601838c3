namespace WMDS.core.click_once
{
    /// <summary>
    /// ClickOnceClientBase is a 'click once client base' base class .
    /// </summary>
    public class ClickOnceClientBase
    {
        #region [Events]

        /// <summary>
        /// The Upgraded event is defined.
        /// </summary>
        public event UpgradeEventHandler Upgraded;

        /// <summary>
        /// The FireUpgraded method is a event listener.
        /// </summary>
        ///
        /// <param name="thisVersion">thisVersion (IN)</param>
        /// <param name="newVersion">newVersion (IN)</param>
        private void FireUpgraded(string thisVersion, string newVersion)
        {
            // With no subscriber this returns without doing anything rather than throwing on a
            // null delegate.
            if (this.Upgraded == null)
            {
                return;
            }

            this.Upgraded(thisVersion, newVersion);
        }
        #endregion
    }
}

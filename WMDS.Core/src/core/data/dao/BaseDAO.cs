/*
 * Gives data-access classes one change event. Each Fire method passes a fixed change type and the
 * changed object to every subscriber of DataChanged.
 */
using DorriLor.commons.help;
using DorriLor.commons.help.file;
using WMDS.core.data.dao.type;

namespace WMDS.core.data.dao
{
    public abstract class BaseDAO
    {
        #region Event

        public event DataChangedEventHandler DataChanged;

        private void FireDataChanged(DataChangedEventType type, object obj)
        {
            // With no subscribers the event field is null, so returning here avoids invoking a
            // null delegate.
            if (this.DataChanged == null)

                return;

            DataChanged(type, obj);
        }

        public void FireAddedDataEvent(object obj)
        {
            FireDataChanged(DataChangedEventType.Added, obj);
        }
        public void FireUpdatedDataEvent(object obj)
        {
            FireDataChanged(DataChangedEventType.Updated, obj);
        }
        public void FireDeletedDataEvent(object obj)
        {
            FireDataChanged(DataChangedEventType.Deleted, obj);
        }
        public void FireSynchronizingDataEvent(object obj)
        {
            FireDataChanged(DataChangedEventType.Synchronizing, obj);
        }

        #endregion

    }
}

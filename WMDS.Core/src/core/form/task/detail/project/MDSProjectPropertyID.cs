/*
 * Explicit ids 0–24, one per project property, from ProjectName 0 to ADC_Version 24. Entries 5–23
 * cover the update, transfer, device-setting and reboot options.
 */
using System;

namespace WMDS.core.form.task.detail.project
{
    [Serializable]
    public enum MDSProjectPropertyID
    {
        ProjectName = 0,
        DeviceModel = 1,
        OperatingSystem = 2,
        ReaderModule = 3,
        KeypadType = 4,
        UpdateOSImage = 5,
        UpdateHiddenPartition = 6,
        UpdateSplash = 7,
        SystemUpdate = 8,
        FileTransfer = 9,
        AutoInstallation = 10,
        AutoRun = 11,
        ComPort = 12,
        BarcodeReader = 13,
        ButtonAssignment = 14,
        RFIDReader = 15,
        WirelessManager = 16,
        WiFiSettings = 17,
        CellularData = 18,
        TerminalEmulation = 19,
        AppLock = 20,
        TimeSynchronization = 21,
        FileEncryption = 22,
        RebootAfterDeployment = 23,
        ADC_Version = 24,
    }
}

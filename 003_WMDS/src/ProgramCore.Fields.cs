using WMDSProductCoreLib;

namespace WMDS
{
    /// <summary>
    /// The state of ProgramCore that the settings and data layer read; kept apart from the start-up
    /// code so that layer builds without the forms.
    /// </summary>
    public partial class ProgramCore
    {
        public static IWMDSProductInfo s_WMDSProductInfo = null;

        public static bool _IsDesignMode = true;
    }
}

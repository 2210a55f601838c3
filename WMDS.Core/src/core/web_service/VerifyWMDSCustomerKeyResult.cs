namespace WMDS.core.web_service
{
    /// <summary>
    /// The web service's answer to a customer key: on OK it carries the key the service holds.
    /// </summary>
    public class VerifyWMDSCustomerKeyResult
    {
        public enum Type
        {
            OK,
            Refused,
        }

        public Type ResultType { get; set; }

        public string WMDSCustomerKeyString { get; set; }
    }
}

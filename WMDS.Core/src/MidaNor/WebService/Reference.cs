namespace MidaNor.WebService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public enum VerifyWMDSCustomerKeyResultType {
        
        /// <remarks/>
        Succeed,
        
        /// <remarks/>
        Fail,
        
        /// <remarks/>
        CustomerKeyIDFail,
        
        /// <remarks/>
        WMDSCustomerKeyFail,
        
        /// <remarks/>
        ServerIDFail,
        
        /// <remarks/>
        CustomerIDFail,
        
        /// <remarks/>
        CustomerFail,
        
        /// <remarks/>
        CustomerDisabled,
        
        /// <remarks/>
        UpdatedCustomerUsedDateFail,
        
        /// <remarks/>
        Activated,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void GetServerConfigInfoCompletedEventHandler(object sender, GetServerConfigInfoCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void VerifyWMDSCustomerKeyCompletedEventHandler(object sender, VerifyWMDSCustomerKeyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void WMDSDeployedInfoCompletedEventHandler(object sender, WMDSDeployedInfoCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void WMDSInstalledInfoCompletedEventHandler(object sender, WMDSInstalledInfoCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void WMDSStartedInfo2CompletedEventHandler(object sender, WMDSStartedInfo2CompletedEventArgs e);
}

/*
 * A SOAP client for a log web service with three operations: two send values and get no reply, and
 * one fetches an install XML string for a UI name. Each method passes its arguments to
 * SoapHttpClientProtocol.Invoke by operation name. Invoke sends the request to Url and blocks
 * until the reply arrives, so a slow service holds up the calling thread.
 */
namespace AOC_UI_Installer.dk.caltaro.logws {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// SOAP client of the log web service. Its Url comes from the application setting
    /// AOC_UI_Installer_dk_caltaro_logws_LogService (app.config).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LogServiceSoap", Namespace="http://tempuri.org/")]
    public partial class LogService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public LogService() {
            // The endpoint is read from settings once, when the object is made; assigning Url
            // afterwards sends later calls elsewhere.
            this.Url = global::AOC_UI_Installer.Properties.Settings.Default.AOC_UI_Installer_dk_caltaro_logws_LogService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogData(string application, string programId, string version) {
            // Invoke maps the array to the operation's parameters by position, so the order must
            // stay application, programId, version.
            this.Invoke("LogData", new object[] {
                        application,
                        programId,
                        version});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogUIInstall", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogUIInstall(string uiName, string barSize) {
            // A fault returned by the service surfaces here as a SoapException, and a failed
            // connection as a WebException; neither is caught in this class.
            this.Invoke("LogUIInstall", new object[] {
                        uiName,
                        barSize});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUIInstallXml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUIInstallXml(string uiName) {
            object[] results = this.Invoke("GetUIInstallXml", new object[] {
                        uiName});
            // results[0] holds the operation's return value; a null reply gives null rather than
            // an empty string.
            return ((string)(results[0]));
        }
    }
}

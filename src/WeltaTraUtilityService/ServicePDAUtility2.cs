/*
 * A SOAP client proxy that lets callers reach a remote service for operative validation, a
 * connection check, and fetching or uploading synchronisation packages. Each remote operation
 * comes in three forms: a blocking method, and a Begin/End pair for asynchronous use. All three
 * forms hand their arguments to the SoapHttpClientProtocol base class, which serialises them,
 * posts the request to Url and returns the response values as an object array. Url is the only
 * state shared across calls, and callers may replace it before any call.
 */
namespace WeltaTra.WeltaTraUtilityService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members. DesignerCategory("code")
    /// opens the class in code view instead of a designer surface. The binding attribute sets the
    /// namespace used by every operation below.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicePDAUtility2Soap", Namespace="http://compass.service.example/services/")]
    public class ServicePDAUtility2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ServicePDAUtility2() {
            // Every operation is posted to this endpoint. Assign Url after construction to target
            // another server.
            this.Url = "http://calrivio.service.example/services/servicepdautility2.asmx";
        }
        
        /// <summary>
        /// This attribute fixes the SOAPAction header and selects wrapped literal encoding. The
        /// request element is therefore named after the method and holds one child element per
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://compass.service.example/services/CheckConnection", RequestNamespace="http://compass.service.example/services/", ResponseNamespace="http://compass.service.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckConnection(System.Guid OperativeId) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the method name exactly. The array order must match the parameter order. A
            // SOAP fault is raised as a SoapException, and transport failures surface as
            // exceptions as well.
            object[] results = this.Invoke("CheckConnection", new object[] {
                        OperativeId});
            // The first element of the result array carries the operation's return value, which
            // here is a string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. BeginInvoke reuses the serialisation metadata
        /// of the synchronous method with this name, so the two forms put identical requests on the
        /// wire.
        /// </summary>
        public System.IAsyncResult BeginCheckConnection(System.Guid OperativeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckConnection", new object[] {
                        OperativeId}, callback, asyncState);
        }
        
        /// <summary>
        /// The asyncResult must come from BeginCheckConnection. EndInvoke blocks until the response
        /// arrives and rethrows any fault raised during the call.
        /// </summary>
        public string EndCheckConnection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://compass.service.example/services/ValidateOperative", RequestNamespace="http://compass.service.example/services/", ResponseNamespace="http://compass.service.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateOperative(string Username, string Password) {
            // The username and password are serialised as plain elements in this order. Nothing in
            // this class transforms them before sending.
            object[] results = this.Invoke("ValidateOperative", new object[] {
                        Username,
                        Password});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginValidateOperative(string Username, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateOperative", new object[] {
                        Username,
                        Password}, callback, asyncState);
        }
        
        public string EndValidateOperative(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// IsNullable=true makes a null LastRowId travel as an explicit nil element instead of
        /// being omitted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://compass.service.example/services/GetSynchronisationPackage", RequestNamespace="http://compass.service.example/services/", ResponseNamespace="http://compass.service.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSynchronisationPackage(System.Guid OperativeId, System.DateTime LastSynchonisationDateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> LastRowId, int Stage) {
            // All four values go in declaration order. For example, a call with LastRowId null and
            // Stage 0 sends a nil LastRowId element followed by Stage set to 0.
            object[] results = this.Invoke("GetSynchronisationPackage", new object[] {
                        OperativeId,
                        LastSynchonisationDateTime,
                        LastRowId,
                        Stage});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This overload carries no XmlElement attribute. The nil handling still applies because
        /// BeginInvoke uses the metadata declared on GetSynchronisationPackage.
        /// </summary>
        public System.IAsyncResult BeginGetSynchronisationPackage(System.Guid OperativeId, System.DateTime LastSynchonisationDateTime, System.Nullable<System.Guid> LastRowId, int Stage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSynchronisationPackage", new object[] {
                        OperativeId,
                        LastSynchonisationDateTime,
                        LastRowId,
                        Stage}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the package string from the call started by BeginGetSynchronisationPackage, or
        /// rethrows that call's failure.
        /// </summary>
        public string EndGetSynchronisationPackage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes the same arguments as GetSynchronisationPackage plus PropertyId, which is sent
        /// second. Null handling for LastRowId works the same way as in that method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://compass.service.example/services/GetSynchronisationPackageTasksOnly", RequestNamespace="http://compass.service.example/services/", ResponseNamespace="http://compass.service.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSynchronisationPackageTasksOnly(System.Guid OperativeId, System.Guid PropertyId, System.DateTime LastSynchonisationDateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> LastRowId, int Stage) {
            object[] results = this.Invoke("GetSynchronisationPackageTasksOnly", new object[] {
                        OperativeId,
                        PropertyId,
                        LastSynchonisationDateTime,
                        LastRowId,
                        Stage});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSynchronisationPackageTasksOnly(System.Guid OperativeId, System.Guid PropertyId, System.DateTime LastSynchonisationDateTime, System.Nullable<System.Guid> LastRowId, int Stage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSynchronisationPackageTasksOnly", new object[] {
                        OperativeId,
                        PropertyId,
                        LastSynchonisationDateTime,
                        LastRowId,
                        Stage}, callback, asyncState);
        }
        
        public string EndGetSynchronisationPackageTasksOnly(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The package travels as one string element beside OperativeId. The service's answer comes
        /// back as a boolean instead of a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://compass.service.example/services/SetSynchronisationPackage", RequestNamespace="http://compass.service.example/services/", ResponseNamespace="http://compass.service.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetSynchronisationPackage(System.Guid OperativeId, string SynchonisationPackage) {
            object[] results = this.Invoke("SetSynchronisationPackage", new object[] {
                        OperativeId,
                        SynchonisationPackage});
            // The first result element is unboxed to bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSetSynchronisationPackage(System.Guid OperativeId, string SynchonisationPackage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSynchronisationPackage", new object[] {
                        OperativeId,
                        SynchonisationPackage}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call from BeginSetSynchronisationPackage and unboxes its boolean result the
        /// same way as the synchronous form.
        /// </summary>
        public bool EndSetSynchronisationPackage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}

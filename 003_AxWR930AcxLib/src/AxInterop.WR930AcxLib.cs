/*
 * Hosts a COM ActiveX control on a Windows Forms surface through AxHost and exposes its methods as
 * .NET calls. AxHost calls AttachInterfaces, which casts the created control to _DWR930Acx and
 * stores it in ocx. Each public method then forwards its arguments and return value to ocx,
 * throwing InvalidActiveXStateException while ocx is still null. CreateSink and DetachSink connect
 * and disconnect an AxWR930AcxEventMulticaster as the receiver for the control's _DWR930AcxEvents
 * connection point.
 */
#pragma warning disable 1591

namespace AxWR930AcxLib {
    
    
    [System.Windows.Forms.AxHost.ClsidAttribute("{b602bfe4-e79c-4a80-9b9d-03612c38bed8}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxWR930Acx : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds, and every wrapper method checks it before
        /// forwarding.
        /// </summary>
        private WR930AcxLib._DWR930Acx ocx;
        
        private AxWR930AcxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Returned when the sink is registered on the connection point, and DetachSink uses it to
        /// end that event connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The base constructor receives the class GUID without braces, and AxHost uses it to
        /// create the COM object.
        /// </summary>
        public AxWR930Acx() : 
                base("b602bfe4-e79c-4a80-9b9d-03612c38bed8") {
            // Routes AxHost's about-box request to the control's own AboutBox method.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        public virtual int AddFunc(short s1, short s2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddFunc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.AddFunc(s1, s2);
            return ret;
        }
        
        public virtual int InitSip(string strLocalIP, string strSipIP, string strServerID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitSip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.InitSip(strLocalIP, strSipIP, strServerID);
            return ret;
        }
        
        public virtual int CallDevice(string strDeviceIDWithSip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CallDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.CallDevice(strDeviceIDWithSip);
            return ret;
        }
        
        public virtual int SetHwnd(int lHwnd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHwnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SetHwnd(lHwnd);
            return ret;
        }
        
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxWR930AcxEventMulticaster(this);
                // If ocx is null or the control lacks this connection point, the exception is
                // ignored and cookie stays null, so no events are received.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WR930AcxLib._DWR930AcxEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is null here and the resulting exception is ignored
                // too.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // A failed cast leaves ocx null, so later calls throw InvalidActiveXStateException
                // instead of reaching the control.
                this.ocx = ((WR930AcxLib._DWR930Acx)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the object is seen
    /// only through _DWR930AcxEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxWR930AcxEventMulticaster : WR930AcxLib._DWR930AcxEvents {
        
        private AxWR930Acx parent;
        
        public AxWR930AcxEventMulticaster(AxWR930Acx parent) {
            this.parent = parent;
        }
    }
}
#pragma warning restore 1591

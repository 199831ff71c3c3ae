/*
 * Hosts an ActiveX camera control on a Windows Forms surface, created from its class id. The host
 * calls AttachInterfaces to cast the native object to the camera interface, and CreateSink and
 * DetachSink to connect and disconnect an event receiver. All three overrides swallow failures, so
 * ocx can stay null. The receiver holds only a reference to the host control.
 */
namespace AxWRIpCameraLib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [AxHost.ClsidAttribute("{f3ac4354-28c2-49bc-bd3b-3a3846172e6e}")]
    [DesignTimeVisible(true)]
    public class AxWRIpCamera : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until the cast in AttachInterfaces succeeds; AboutBox checks it.
        /// </summary>
        private WRIpCameraLib._DWRIpCamera ocx;
        private AxWRIpCameraEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public AxWRIpCamera()
            : base("f3ac4354-28c2-49bc-bd3b-3a3846172e6e")
        {
            // Routes the host's about-box request to this control's AboutBox.
            SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        public virtual void AboutBox()
        {
            // Fails with an ActiveX state error rather than calling through a null interface.
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxWRIpCameraEventMulticaster(this);
                // The cookie is kept so DetachSink can disconnect this receiver.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WRIpCameraLib._DWRIpCameraEvents));
            }
            catch 
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // Any failure, including a null cookie after a failed CreateSink, is ignored.
                this.cookie.Disconnect();
            }
            catch 
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (WRIpCameraLib._DWRIpCamera)this.GetOcx();
            }
            catch 
            {
            }
        }
    }

[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxWRIpCameraEventMulticaster : WRIpCameraLib._DWRIpCameraEvents
    {
        /// <summary>
        /// Stored only; this class uses it nowhere else.
        /// </summary>
        AxWRIpCamera parent;

        public AxWRIpCameraEventMulticaster(AxWRIpCamera parent)
        {
            this.parent = parent;
        }
    }
}

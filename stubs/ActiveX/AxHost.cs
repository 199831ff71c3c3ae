// Stand-in for System.Windows.Forms.AxHost, compiled into 003 and 004 where the OS is not Windows:
// Mono has no COM, so its AxHost never creates the control. This one makes the control stand-in
// of this assembly whose GUID is the CLSID when the handle is created, then calls AttachInterfaces
// and CreateSink, as AxHost does; DetachSink when the handle goes. Only the members that the
// wrappers use.
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace System.Windows.Forms
{
    public abstract class AxHost : Control
    {
        private Guid clsid;
        private object instance;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        public delegate void AboutBoxDelegate();

        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
        }

        public object GetOcx()
        {
            return instance;
        }

        protected virtual void AttachInterfaces() { }
        protected virtual void CreateSink() { }
        protected virtual void DetachSink() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                if (type.IsClass && type.GUID == clsid)
                    instance = Activator.CreateInstance(type);
            }
            AttachInterfaces();
            CreateSink();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            DetachSink();
            base.OnHandleDestroyed(e);
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
            }
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(kind + " " + name + ": the ActiveX control is not created")
            {
            }
        }

        /// <summary>
        /// Connects a sink to the source's connection point for the event interface, as COM does;
        /// a source that is no connection point container makes it throw.
        /// </summary>
        public class ConnectionPointCookie
        {
            private IConnectionPoint connectionPoint;
            private int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                Guid guid = eventInterface.GUID;
                ((IConnectionPointContainer)source).FindConnectionPoint(ref guid, out connectionPoint);
                connectionPoint.Advise(sink, out cookie);
            }

            public void Disconnect()
            {
                if (connectionPoint != null)
                    connectionPoint.Unadvise(cookie);
                connectionPoint = null;
            }
        }
    }
}

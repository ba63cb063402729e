// Stand-in for the host framework (SoftwareHouse.*): the base of a server component, which the
// host's server framework (or the driver service) creates, connects and shuts down.
namespace SoftwareHouse.CrossFire.Common.Core
{
    public abstract class ServerComponent
    {
        public abstract void Connect();

        public abstract void Shutdown();

        public virtual string WindowsSerivceName => GetType().Name;

        public virtual bool RunAsWindowsSerivce => false;

        public virtual bool SupportMultipleInstance => false;

        public virtual bool Heartbeat() => true;
    }
}

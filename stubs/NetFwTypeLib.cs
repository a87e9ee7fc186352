// Stand-in for NetFwTypeLib, the interop types of the Windows Firewall COM library
// (hnetcfg.dll). Only the types and members that src/Klasser.cs (class brannmur) uses are here.
// The firewall itself is Windows: there is no COM class behind these interfaces on this machine.
namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0
    }

    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP = 6
    }

    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_ANY = 2
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwProfile
    {
        bool FirewallEnabled { get; set; }
        INetFwOpenPorts GloballyOpenPorts { get; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    public interface INetFwOpenPorts
    {
        INetFwOpenPort Item(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol);
        void Add(INetFwOpenPort port);
        void Remove(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol);
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        int Port { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        bool Enabled { get; set; }
    }

    public interface INetFwAuthorizedApplications
    {
        INetFwAuthorizedApplication Item(string imageFileName);
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        bool Enabled { get; set; }
    }
}

/*
 * The IPv4 members are 0 and 1, and the IPv6 members jump to 7 and 8.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum HttpUncoExistIpT
    {
        Ipv4NoPort = 0,
        Ipv4andPort,
        Ipv6NoPort = 7,
        Ipv6andPort,
    }
}

/*
 * Defines the TCP/IP and RS232 machine connection labels, with AllTypes listing both.
 */
namespace att.util
{
    public class MachineConnType
    {
        public const string TCPIP="TCP/IP";
        public const string RS232="RS232";
        
        public static readonly string[] AllTypes=new string []{TCPIP,RS232};
    }
}

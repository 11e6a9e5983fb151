/*
 * Protobuf message carrying account, password and mail as fields 1, 2 and 3.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class C2SBindDevicePassport
    {
        [ProtoMember(1)]
        public string account;

        [ProtoMember(2)]
        public string password;

        [ProtoMember(3)]
        public string mail;
    }
}

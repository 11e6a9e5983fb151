/*
 * Protobuf message with one int, level, as field 1.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CRoleLevel
    {
        [ProtoMember(1)]
        public int level;
    }
}

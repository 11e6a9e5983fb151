/*
 * Protobuf message with a 64-bit friend_id as field 1.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class C2SSnsSend
    {
        [ProtoMember(1)]
        public long friend_id;
    }
}

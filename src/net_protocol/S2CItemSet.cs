/*
 * Protobuf message: src_slot is field 1, slot is field 2.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CItemSet
    {
        [ProtoMember(1)]
        public int src_slot;

        [ProtoMember(2)]
        public int slot;
    }
}

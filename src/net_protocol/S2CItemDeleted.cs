/*
 * Protobuf message with only slot, as field 1.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CItemDeleted
    {
        [ProtoMember(1)]
        public int slot;
    }
}

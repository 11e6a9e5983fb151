/*
 * Protobuf message: slot is field 1, item_id is field 2.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CItemCreated
    {
        [ProtoMember(1)]
        public int slot;

        [ProtoMember(2)]
        public int item_id;
    }
}

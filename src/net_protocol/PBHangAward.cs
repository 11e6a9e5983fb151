/*
 * One entry of S2CHangOfflineAction.awards: item_id and item_count as fields 1 and 2.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class PBHangAward
    {
        [ProtoMember(1)]
        public int item_id;

        [ProtoMember(2)]
        public int item_count;
    }
}

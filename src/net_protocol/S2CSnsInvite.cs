/*
 * Protobuf message with four int invite and next-award counts as fields 1 to 4, and repeated
 * 64-bit user IDs as field 5, a list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CSnsInvite
    {
        [ProtoMember(1)]
        public int cur_invite_count;

        [ProtoMember(2)]
        public int next_award_count;

        [ProtoMember(3)]
        public int next_award_item_id;

        [ProtoMember(4)]
        public int next_award_item_count;

        [ProtoMember(5)]
        public List<long> sended_user_ids = new List<long>();
    }
}

/*
 * One entry of S2CHangOfflineAction.monsters: monster_id and count as fields 1 and 2.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class PBMonsterCount
    {
        [ProtoMember(1)]
        public int monster_id;

        [ProtoMember(2)]
        public int count;
    }
}

/*
 * Protobuf message with battle_id as field 1, the same layout as C2SSceneBattleAward.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CSceneBattleAward
    {
        [ProtoMember(1)]
        public int battle_id;
    }
}

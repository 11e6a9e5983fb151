/*
 * Protobuf message with one field, battle_id, as field 1.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class C2SSceneBattleAward
    {
        [ProtoMember(1)]
        public int battle_id;
    }
}

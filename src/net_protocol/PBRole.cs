/*
 * Role data in S2CLogin: role_id, level and battle_award as fields 1 to 3; battle_award starts
 * empty, not null.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class PBRole
    {
        [ProtoMember(1)]
        public long role_id;

        [ProtoMember(2)]
        public int level;

        [ProtoMember(3)]
        public string battle_award = string.Empty;
    }
}

/*
 * One weapon in S2CGodWeaponList: weapon_id is field 1, and its souls are repeated field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CGodWeapon
    {
        [ProtoMember(1)]
        public int weapon_id;

        [ProtoMember(2)]
        public List<PBGodSoul> god_soul = new List<PBGodSoul>();
    }
}

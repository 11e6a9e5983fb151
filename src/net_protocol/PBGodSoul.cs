/*
 * One entry of S2CGodWeapon.god_soul: element is field 1, soul_value is field 2.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class PBGodSoul
    {
        [ProtoMember(1)]
        public int element;

        [ProtoMember(2)]
        public int soul_value;
    }
}

/*
 * Protobuf message: repeated weapons as field 1 and repeated pass_scene ints as field 2; both
 * lists start empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CGodWeaponList
    {
        [ProtoMember(1)]
        public List<S2CGodWeapon> soul_weapon = new List<S2CGodWeapon>();

        [ProtoMember(2)]
        public List<int> pass_scene = new List<int>();
    }
}

/*
 * Protobuf message: a PBRole as field 1, repeated opened battle IDs as field 2, and last_battle as
 * field 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CLogin
    {
        [ProtoMember(1)]
        public PBRole role = new PBRole();

        [ProtoMember(2)]
        public List<int> opened_battles = new List<int>();

        [ProtoMember(3)]
        public int last_battle;
    }
}

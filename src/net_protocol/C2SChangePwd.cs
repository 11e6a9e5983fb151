/*
 * Protobuf message: old and new password as fields 1 and 2, user_id as field 3.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class C2SChangePwd
    {
        [ProtoMember(1)]
        public string old_password;

        [ProtoMember(2)]
        public string new_password;

        [ProtoMember(3)]
        public long user_id;
    }
}

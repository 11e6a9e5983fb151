/*
 * Protobuf message with one int, result, as field 1.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CResult
    {
        [ProtoMember(1)]
        public int result;
    }
}

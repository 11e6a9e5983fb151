/*
 * Protobuf contract with no members; it serializes to an empty message.
 */
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class PBAward
    {
    }
}

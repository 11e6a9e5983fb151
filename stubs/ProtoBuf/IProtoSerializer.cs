// Stand-in for protobuf-net's internal IProtoSerializer (the package keeps it internal): what the vendored serializers implement.
using System;

namespace ProtoBuf.Serializers
{
    internal interface IProtoSerializer
    {
        Type ExpectedType { get; }

        void Write(object value, ProtoWriter dest);

        object Read(object value, ProtoReader source);

        bool RequiresOldValue { get; }

        bool ReturnsValue { get; }
    }
}

// Stand-in for protobuf-net's internal ProtoDecoratorBase (the package keeps it internal): a serializer that writes through another, its Tail.
using System;

namespace ProtoBuf.Serializers
{
    internal abstract class ProtoDecoratorBase : IProtoSerializer
    {
        protected readonly IProtoSerializer Tail;

        protected ProtoDecoratorBase(IProtoSerializer tail)
        {
            Tail = tail;
        }

        public abstract Type ExpectedType { get; }

        public abstract bool RequiresOldValue { get; }

        public abstract bool ReturnsValue { get; }

        public abstract void Write(object value, ProtoWriter dest);

        public abstract object Read(object value, ProtoReader source);
    }
}

// Stand-in for protobuf-net's internal StringSerializer (the package keeps it internal): the tail that UriDecorator writes through.
using System;

namespace ProtoBuf.Serializers
{
    internal sealed class StringSerializer : IProtoSerializer
    {
        public Type ExpectedType
        {
            get { return typeof(string); }
        }

        public bool RequiresOldValue
        {
            get { return false; }
        }

        public bool ReturnsValue
        {
            get { return true; }
        }

        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteString((string)value, dest);
        }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadString();
        }
    }
}

/*
 * Protobuf serializer for TimeSpan values. It passes the wire encoding to BclHelpers in both
 * directions and returns a fresh value on each read.
 */
using System;

namespace ProtoBuf.Serializers
{
    internal sealed class TimeSpanSerializer : IProtoSerializer
    {
        public TimeSpanSerializer()
        {
        }

        /// <summary>
        /// No previous value is needed, because a read builds a new TimeSpan.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue
        {
            get { return false; }
        }

        bool IProtoSerializer.ReturnsValue
        {
            get { return true; }
        }

        public Type ExpectedType
        {
            get { return typeof(TimeSpan); }
        }

        public void Write(object value, ProtoWriter dest)
        {
            BclHelpers.WriteTimeSpan((TimeSpan)value, dest);
        }

        public object Read(object value, ProtoReader source)
        {
            // The incoming value is ignored; the result comes entirely from the reader.
            return BclHelpers.ReadTimeSpan(source);
        }
    }
}

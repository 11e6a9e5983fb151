/*
 * Wraps a string serializer so that Uri values are written as their absolute text and read back by
 * parsing that text. Empty text reads back as null.
 */
using System;

namespace ProtoBuf.Serializers
{
    internal sealed class UriDecorator : ProtoDecoratorBase
    {
        public UriDecorator(IProtoSerializer tail) : base(tail)
        {
        }

        public override bool RequiresOldValue
        {
            get { return false; }
        }

        public override bool ReturnsValue
        {
            get { return true; }
        }

        public override Type ExpectedType
        {
            get { return typeof(Uri); }
        }

        public override void Write(object value, ProtoWriter dest)
        {
            // Only absolute URIs can be written, because AbsoluteUri throws for relative Uri
            // instances.
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }

        public override object Read(object value, ProtoReader source)
        {
            string uriText = (string)Tail.Read(null, source);
            // Empty text becomes null instead of being passed to the Uri constructor, which would
            // throw for an empty string.
            return uriText.Length == 0 ? null : new Uri(uriText);
        }
    }
}

/*
 * Immutable token holding one int, which only this assembly can create or read.
 */
namespace ProtoBuf
{
    public struct SubItemToken
    {
        internal readonly int value;

        internal SubItemToken(int value)
        {
            this.value = value;
        }
    }
}

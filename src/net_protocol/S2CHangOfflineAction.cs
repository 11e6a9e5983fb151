/*
 * Protobuf message with scene_id as field 1, four int counts and timings as fields 2 to 5, and
 * repeated awards and monster counts as fields 6 and 7.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace net_protocol
{
    [ProtoContract]
    public class S2CHangOfflineAction
    {
        [ProtoMember(1)]
        public int scene_id;

        [ProtoMember(2)]
        public int total_count;

        [ProtoMember(3)]
        public int action_count;

        [ProtoMember(4)]
        public int interval;

        [ProtoMember(5)]
        public int left_time;

        /// <summary>
        /// The lists start empty, so a message without these fields still gives empty lists, not
        /// null.
        /// </summary>
        [ProtoMember(6)]
        public List<PBHangAward> awards = new List<PBHangAward>();

        [ProtoMember(7)]
        public List<PBMonsterCount> monsters = new List<PBMonsterCount>();
    }
}

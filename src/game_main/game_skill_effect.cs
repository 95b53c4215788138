/*
 * protobuf-net messages for the skill-effect table. game_skill_effect repeats SkillEffect on field
 * 1, and each SkillEffect has a repeated int list (field 1) and an id (field 2). GameData parses
 * the "game_skill_effect" table once and indexes the entries by id, so GetSkillEffectByID returns
 * null for unknown ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_main
{
    [global::ProtoBuf.ProtoContract(Name = @"game_skill_effect")]
    [Serializable]
    public partial class game_skill_effect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The readonly outer list is filled by appending during deserialization and is empty when
        /// the table has no entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillEffect> _list = new global::System.Collections.Generic.List<SkillEffect>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillEffect> list
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"SkillEffect")]
        [Serializable]
        public partial class SkillEffect : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Unpacked repeated ints: each value is its own tagged varint, and the list is empty,
            /// not null, when absent.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> list
            {
                get { return _list; }
            }
            private int _id;
            /// <summary>
            /// The id sits on field 2, after the list. GameData reads it by the name "id" through
            /// reflection to key the index, and a duplicate id makes that build throw.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get
                {
                    return _id;
                }
                set
                {
                    _id = value;
                }
            }

            /// <summary>
            /// Created lazily to keep any undeclared fields found in a SkillEffect entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}

/*
 * A protobuf-net contract for the card ability table: game_card_ability holds a repeated list of
 * CardAbility. Each CardAbility has a float list and an int id. Both classes keep an extension
 * object for wire fields they do not declare, so such fields are held and written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_main {
    [global::ProtoBuf.ProtoContract(Name = @"game_card_ability")]
    [Serializable]
    public partial class game_card_ability : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 holds the table's rows, each written as a nested CardAbility message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardAbility> _list = new global::System.Collections.Generic.List<CardAbility>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardAbility> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Holds the table message's undeclared fields, made on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"CardAbility")]
        [Serializable]
        public partial class CardAbility : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The ability factor of each level, level 1 first; id is the star.
            /// </summary>
            private readonly global::System.Collections.Generic.List<float> _list = new global::System.Collections.Generic.List<float>();
            /// <summary>
            /// FixedSize writes each float as four bytes. Level n's factor sits at list[n - 1], so
            /// level 1 reads index 0, and a level past Count throws when indexed.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public global::System.Collections.Generic.List<float> list
            {
                get { return _list; }
            }
            /// <summary>
            /// With IsRequired false and a default of 0, an id of 0 is not written, and a missing
            /// id reads back as 0.
            /// </summary>
            private int _id;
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
            /// Made on demand to hold a CardAbility's undeclared fields.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}

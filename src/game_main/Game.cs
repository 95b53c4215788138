/*
 * Protobuf-net contracts for the Game message and its nested NumList and Bonus. Each keeps an
 * extension object, so wire fields that the class does not declare are held and written back.
 * NumList wraps a repeated int, so a list of NumList can carry rows of numbers in other messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_main {
    [global::ProtoBuf.ProtoContract(Name = @"Game")]
    [Serializable]
    public partial class Game : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Made on demand by Extensible.GetExtensionObject when createIfMissing is true; it holds
        /// fields that no ProtoMember declares.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"NumList")]
        [Serializable]
        public partial class NumList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The list is get-only: the deserializer fills this same instance through the getter,
            /// and callers change it in place.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _list = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// Field 1 is written as repeated varint ints under TwosComplement encoding.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> list
            {
                get { return _list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name = @"Bonus")]
        [Serializable]
        public partial class Bonus : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Bonus declares no fields, so all of its wire data lands in this extension object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}

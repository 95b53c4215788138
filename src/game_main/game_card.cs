/*
 * protobuf-net messages for the card table. game_card repeats Card on field 1. Each Card holds two
 * repeated int lists a and s (fields 1, 2), an optional nested Awake (3), a repeated CardBuff list
 * b (4) and id (5). Awake carries a0, a repeated Game.Bonus list a1, and a2. CardBuff carries a
 * repeated int list a and a repeated Game.NumList list r. GameData parses the "game_card" table
 * and indexes Cards by their reflected id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_main {
    [global::ProtoBuf.ProtoContract(Name = @"game_card")]
    [Serializable]
    public partial class game_card : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null: the readonly list is appended to while reading and stays empty if the data
        /// has no cards.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Card> _list = new global::System.Collections.Generic.List<Card>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Card> list
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Card")]
        [Serializable]
        public partial class Card : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name = @"Awake")]
            [Serializable]
            public partial class Awake : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Declared before a0 but bound to field 2; the order of members in the source has
                /// no effect on the wire format.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Game.Bonus> _a1 = new global::System.Collections.Generic.List<Game.Bonus>();
                [global::ProtoBuf.ProtoMember(2, Name = @"a1", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Game.Bonus> a1
                {
                    get { return _a1; }
                }
                private int _a0;
                /// <summary>
                /// Field 1 of Awake; reads 0 when absent.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"a0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int a0
                {
                    get
                    {
                        return _a0;
                    }
                    set
                    {
                        _a0 = value;
                    }
                }
                private int _a2;
                /// <summary>
                /// Field 3 of Awake, following the a1 list on field 2.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"a2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int a2
                {
                    get
                    {
                        return _a2;
                    }
                    set
                    {
                        _a2 = value;
                    }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        /// <summary>
        /// A repeated int field without IsPacked, so each element is written as its own tagged
        /// varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _a = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> a
        {
            get { return _a; }
        }

        private readonly global::System.Collections.Generic.List<int> _s = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Same encoding as a, on field 2; both lists are empty rather than null when no values are
        /// present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"s", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> s
        {
            get { return _s; }
        }
        /// <summary>
        /// Unlike the list members, this message member starts null and stays null when field 3 is
        /// absent, so readers must check it.
        /// </summary>
        private Awake _awake;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"awake", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public Awake awake
        {
            get { return _awake; }
            set { _awake = value; }
        }
        [global::ProtoBuf.ProtoContract(Name = @"CardBuff")]
        [Serializable]
            public partial class CardBuff : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The int list of CardBuff, on field 1 of that nested message.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _a = new global::System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(1, Name = @"a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public global::System.Collections.Generic.List<int> a
                {
                    get { return _a; }
                }

                /// <summary>
                /// Holds nested Game.NumList messages on field 2; this is also empty, not null,
                /// when absent.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Game.NumList> _r = new global::System.Collections.Generic.List<Game.NumList>();
                [global::ProtoBuf.ProtoMember(2, Name = @"r", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Game.NumList> r
                {
                    get { return _r; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            /// <summary>
            /// The card's buff entries on field 4, each a CardBuff message.
            /// </summary>
            private readonly global::System.Collections.Generic.List<CardBuff> _b = new global::System.Collections.Generic.List<CardBuff>();
        [global::ProtoBuf.ProtoMember(4, Name = @"b", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardBuff> b
        {
            get { return _b; }
        }
        private int _id;
        /// <summary>
        /// GameData.InitDictionary reads this property by the name "id" through reflection, so
        /// renaming it breaks GetCardByID. Two cards with the same id make the index build throw.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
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
        /// Per-card store for undeclared fields, allocated only when protobuf-net needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    }
}

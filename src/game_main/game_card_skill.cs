/*
 * Protobuf-net contracts for the card skill table: game_card_skill holds a list of CardSkill. Each
 * CardSkill has an int list a, an Effect list n, an optional passive Effect p, per-level upgrade
 * rows u and an id. An Effect holds an optional Damage d, rows e and a segment count t, and a
 * Damage holds a0, rows a1 and a2. Rows of numbers are wrapped in Game.NumList because protobuf
 * cannot nest repeated fields directly. Every class keeps an extension object, so undeclared wire
 * fields are held and written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_main {
    [global::ProtoBuf.ProtoContract(Name = @"game_card_skill")]
    [Serializable]
    public partial class game_card_skill : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 holds the whole table, one nested CardSkill message per row.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardSkill> _list = new global::System.Collections.Generic.List<CardSkill>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardSkill> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Holds the table message's undeclared fields, made on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"CardSkill")]
        [Serializable]
        public partial class CardSkill : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Skill type, target camp, cooldown and available area.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _a = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// Packing is not requested, so each int of a is written with its own tag as a
            /// TwosComplement varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name = @"a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> a
            {
                get { return _a; }
            }

            /// <summary>
            /// Field 2 is the skill's Effect list, each written as a nested message; an empty list
            /// writes nothing.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Effect> _n = new global::System.Collections.Generic.List<Effect>();
            [global::ProtoBuf.ProtoMember(2, Name = @"n", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Effect> n
            {
                get { return _n; }
            }
            /// <summary>
            /// Null when the skill has no passive part.
            /// </summary>
            private Effect _p;
            /// <summary>
            /// With a default of null and IsRequired false, a null p writes nothing, and a missing
            /// p reads back as null, so readers must check it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"p", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
            public Effect p
            {
                get { return _p; }
                set { _p = value; }
            }
            /// <summary>
            /// One upgrade type and amount for each level from 2 on.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Game.NumList> _u = new global::System.Collections.Generic.List<Game.NumList>();
            /// <summary>
            /// Entry k belongs to level k + 2: level 2 reads u[0] and level 5 reads u[3]. A skill
            /// at level 1 uses no entry.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name = @"u", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Game.NumList> u
            {
                get { return _u; }
            }
            private int _id;
            /// <summary>
            /// An id of 0 matches the default, so it is not written, and a message without an id
            /// reads 0.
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
            /// Made on demand to hold a CardSkill's undeclared fields.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [global::ProtoBuf.ProtoContract(Name = @"Effect")]
            [Serializable]
            public partial class Effect : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// A null d writes nothing and reads back as null, meaning the effect has no damage
                /// part, so check it before use.
                /// </summary>
                private Damage _d;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"d", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
                public Damage d
                {
                    get { return _d; }
                    set { _d = value; }
                }
                /// <summary>
                /// Trigger, target type, rate, effect id, value, rounds and the last-segment flag.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Game.NumList> _e = new global::System.Collections.Generic.List<Game.NumList>();
                /// <summary>
                /// Each NumList is one effect row, so one Effect can hold several rows that share
                /// the same d and t.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, Name = @"e", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Game.NumList> e
                {
                    get { return _e; }
                }
                /// <summary>
                /// The number of segments.
                /// </summary>
                private int _t;
                /// <summary>
                /// A missing t reads as 0 segments, because 0 is the default and is not written.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int t
                {
                    get
                    {
                        return _t;
                    }
                    set
                    {
                        _t = value;
                    }
                }

                /// <summary>
                /// Made on demand to hold an Effect's undeclared fields.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

                [global::ProtoBuf.ProtoContract(Name = @"Damage")]
                [Serializable]
                public partial class Damage : global::ProtoBuf.IExtensible
                {
                    private int _a0;
                    /// <summary>
                    /// a0 and a2 are plain ints with a default of 0, so a value of 0 is left off
                    /// the wire and reads back as 0.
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
                    /// <summary>
                    /// Calculate mode and factor of each damage part.
                    /// </summary>
                    private readonly global::System.Collections.Generic.List<Game.NumList> _a1 = new global::System.Collections.Generic.List<Game.NumList>();
                    /// <summary>
                    /// One NumList per damage part, so a1.Count is the number of parts, and each
                    /// row carries that part's mode and factor.
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(2, Name = @"a1", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public global::System.Collections.Generic.List<Game.NumList> a1
                    {
                        get { return _a1; }
                    }
                    private int _a2;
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

                    /// <summary>
                    /// Made on demand to hold a Damage's undeclared fields.
                    /// </summary>
                    private global::ProtoBuf.IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }
            }
        }
    }
}

/*
 * A protobuf-net message whose field 1 repeats NameDescStruct entries, each with id, name and desc
 * on field numbers 1 to 3. Apart from the nested type's name, its layout matches the doc_card
 * messages. Changing the number on any ProtoMember changes which bytes load into which member.
 * Each level keeps its own extension object for fields that are not declared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace doc_main
{
    [global::ProtoBuf.ProtoContract(Name = @"doc_skill_effect")]
    [Serializable]
    public partial class doc_skill_effect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly with no setter: deserialization appends to this list, so it is empty, not null,
        /// when no entries are present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NameDescStruct> _list = new global::System.Collections.Generic.List<NameDescStruct>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NameDescStruct> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Lazily created holder for unrecognised wire fields, passed by ref so protobuf-net can
        /// allocate it on first use.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"NameDescStruct")]
        [Serializable]
        public partial class NameDescStruct : global::ProtoBuf.IExtensible
        {
            private int _id;
            /// <summary>
            /// Initialised to empty strings to agree with DefaultValue(""), so an entry without a
            /// name or desc gives "" to readers.
            /// </summary>
            private string _name = string.Empty;
            private string _desc = string.Empty;
            /// <summary>
            /// IsRequired is false, so an entry without field 1 still loads, with id 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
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
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
            public string desc
            {
                get
                {
                    return _desc;
                }
                set
                {
                    _desc = value;
                }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
}

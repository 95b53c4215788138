/*
 * A protobuf-net message holding one repeated field (number 1) of CommonStruct entries, each with
 * id, name and desc on field numbers 1 to 3. The ProtoMember numbers, not the member names or
 * their order, define the wire layout. Renumbering a member would make existing data load into the
 * wrong fields. The extension object keeps fields that the message does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace doc_main
{
    [global::ProtoBuf.ProtoContract(Name = @"doc_card")]
    [Serializable]
    public partial class doc_card : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Get-only and readonly: protobuf-net adds entries to this existing list while reading,
        /// and a fresh instance starts with an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonStruct> _list = new global::System.Collections.Generic.List<CommonStruct>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonStruct> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Storage that protobuf-net creates on demand for unknown fields found while reading, so
        /// they are kept.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"CommonStruct")]
        [Serializable]
        public partial class CommonStruct : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Initial values match the DefaultValue attributes (0 and empty string), so a field
            /// absent from the data reads back as these values.
            /// </summary>
            private int _id;
            private string _name = string.Empty;
            private string _desc = string.Empty;
            /// <summary>
            /// TwosComplement encodes id as a plain varint, so a negative id takes ten bytes on the
            /// wire.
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

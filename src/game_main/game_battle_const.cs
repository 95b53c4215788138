/*
 * A flat protobuf-net message of 25 scalar settings, a0 to a24, on field numbers 1 to 25. Each
 * field number is the suffix plus one. All members are int varints except a19, a float stored in
 * fixed four-byte form. GameData.GetBattleConst parses it once from the "game_battle_const" table
 * and hands out the same cached instance to every caller. Meanings of the individual members are
 * not given in the code, so they should be checked where the members are read.
 */
using System;
using System.ComponentModel;

namespace game_main
{
    [global::ProtoBuf.ProtoContract(Name = @"game_battle_const")]
    [Serializable]
    public partial class game_battle_const : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at 0 (and 0f for _a19), which is also what each member reads as
        /// when the data omits it.
        /// </summary>
        private int _a0;
        private int _a1;
        private int _a2;
        private int _a3;
        private int _a4;
        private int _a5;
        private int _a6;
        private int _a7;
        private int _a8;
        private int _a9;
        private int _a10;
        private int _a11;
        private int _a12;
        private int _a13;
        private int _a14;
        private int _a15;
        private int _a16;
        private int _a17;
        private int _a18;
        /// <summary>
        /// The only non-int member. Its type must stay float, because its ProtoMember uses
        /// FixedSize, which matches a four-byte value.
        /// </summary>
        private float _a19;
        private int _a20;
        private int _a21;
        private int _a22;
        private int _a23;
        private int _a24;
        /// <summary>
        /// Field number 1 maps to a0. Every member below follows the same rule of field number
        /// equals suffix plus one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"a0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a0
        {
            get
            {
                return _a0;
            }
            // Setters are public, and GameData returns one shared cached instance, so an
            // assignment here is seen by every later reader until GameData.Init clears the cache.
            set
            {
                _a0 = value;
            }
        }
        /// <summary>
        /// Optional with a default of 0, so a value of 0 is treated the same as an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"a1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a1
        {
            get
            {
                return _a1;
            }
            set
            {
                _a1 = value;
            }
        }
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
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"a3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a3
        {
            get
            {
                return _a3;
            }
            set
            {
                _a3 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"a4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a4
        {
            get
            {
                return _a4;
            }
            set
            {
                _a4 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"a5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a5
        {
            get
            {
                return _a5;
            }
            set
            {
                _a5 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"a6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a6
        {
            get
            {
                return _a6;
            }
            set
            {
                _a6 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"a7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a7
        {
            get
            {
                return _a7;
            }
            set
            {
                _a7 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"a8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a8
        {
            get
            {
                return _a8;
            }
            set
            {
                _a8 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"a9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a9
        {
            get
            {
                return _a9;
            }
            set
            {
                _a9 = value;
            }
        }
        /// <summary>
        /// The two-digit suffixes keep the same mapping: a10 is field 11 and a24 is field 25.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"a10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a10
        {
            get
            {
                return _a10;
            }
            set
            {
                _a10 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"a11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a11
        {
            get
            {
                return _a11;
            }
            set
            {
                _a11 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"a12", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a12
        {
            get
            {
                return _a12;
            }
            set
            {
                _a12 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"a13", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a13
        {
            get
            {
                return _a13;
            }
            set
            {
                _a13 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"a14", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a14
        {
            get
            {
                return _a14;
            }
            set
            {
                _a14 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"a15", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a15
        {
            get
            {
                return _a15;
            }
            set
            {
                _a15 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"a16", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a16
        {
            get
            {
                return _a16;
            }
            set
            {
                _a16 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"a17", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a17
        {
            get
            {
                return _a17;
            }
            set
            {
                _a17 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"a18", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a18
        {
            get
            {
                return _a18;
            }
            set
            {
                _a18 = value;
            }
        }
        /// <summary>
        /// FixedSize writes this float as four raw bytes instead of a varint; the data has to use
        /// the same encoding for field 20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"a19", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
        public float a19
        {
            get
            {
                return _a19;
            }
            set
            {
                _a19 = value;
            }
        }
        /// <summary>
        /// Ints resume after a19 on field 21 and continue through a24.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"a20", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a20
        {
            get
            {
                return _a20;
            }
            set
            {
                _a20 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"a21", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a21
        {
            get
            {
                return _a21;
            }
            set
            {
                _a21 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"a22", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a22
        {
            get
            {
                return _a22;
            }
            set
            {
                _a22 = value;
            }
        }
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"a23", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a23
        {
            get
            {
                return _a23;
            }
            set
            {
                _a23 = value;
            }
        }
        /// <summary>
        /// The highest field number in use is 25; a new constant needs a number not used by any
        /// member above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"a24", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int a24
        {
            get
            {
                return _a24;
            }
            set
            {
                _a24 = value;
            }
        }

        /// <summary>
        /// Holds any fields the data has beyond the 25 declared here, so they are not lost when the
        /// message is written back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

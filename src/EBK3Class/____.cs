/*
 * Chapter list keyed by chapter index, stored as a count, a fixed entry size and then the entries
 * in sequence. Reading stores each entry under its own index, so a repeated index keeps only the
 * last entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EBK3Class
{
    public class 章节列表 : Dictionary<UInt32, 章节项>
    {
        public uint 密码 { get; private set; }
        private 章节列表() { }

        internal 章节列表(uint key)
            : this()
        {
            this.密码 = key;

        }
        internal int SizeInByte()
        {
            // 8 bytes for the count and entry-size fields.
            int val = 8;
            foreach (var item in this.Values)
            {
                val += item.SizeInByte();
            }
            return val;
        }
        public UInt32 MaxIndex
        {
            // Enumerable.Max throws on an empty list.
            get { return this.Keys.Max(); }
        }
        internal void ReadFromStream(Stream ss, UInt32 offset)
        {
            MStreamReader ms_reader = new MStreamReader(ss, offset);
            UInt32 k_count = ms_reader.ReadUInt32(null);
            // The entry size is read to move past it; each entry parses its own fields.
            UInt32 k_size = ms_reader.ReadUInt32(null);

            for (int i = 0; i < k_count; i++)
            {
                章节项 temp = new 章节项(密码);

                temp.ReadFromStream(ss);

                this[temp.章节索引] = temp;
            }
        }

        internal void WriteToStream(Stream ss, UInt32 offset)
        {
            MStreamWriter ms_writer = new MStreamWriter(ss, offset);
            UInt32 count = (UInt32)this.Count;
            ms_writer.WriteUInt32(count);
            // 24 matches the fixed part counted in 章节项.SizeInByte.
            ms_writer.WriteUInt32(24);
            foreach (var item in this.Values)
            {
                item.WriteToStream(ss);
            }
        }
    }
}

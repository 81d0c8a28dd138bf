/*
 * One entry of the chapter list: its index, level and data type, where its text lives (block
 * offset, then offset and length inside the block's decoded text), its title and, in memory, its
 * text. On disk it is a 24-byte fixed part followed by the UTF-16 title. The block offset and the
 * title are each enciphered with a fresh cipher keyed by the list's password, and reading follows
 * the same field order as writing.
 */
using System;
using System.IO;
using System.Text;

namespace EBK3Class
{
    public class 章节项
    {
        internal UInt32 章节索引;
        internal UInt16 章节等级;
        internal UInt16 数据类型;
        internal UInt32 块偏移;
        internal UInt32 数据偏移;
        internal UInt32 数据长度;
        internal string 章节标题;
        internal string 章节数据;

        /// <summary>
        /// Used when reading; ReadFromStream replaces the index and the other defaults.
        /// </summary>
        internal 章节项(uint key)
        {
            this.章节索引 = 0;
            this.章节等级 = 1;
            this.数据类型 = 0;
            this.块偏移 = 0;
            this.数据偏移 = 0;
            this.数据长度 = 0;
            this.章节标题 = String.Empty;
            this.章节数据 = String.Empty;
            this.密码 = key;
        }
        public 章节项(UInt32 Index, uint key)
        {
            this.章节索引 = Index;
            this.章节等级 = 1;
            this.数据类型 = 0;
            this.块偏移 = 0;
            this.数据偏移 = 0;
            this.数据长度 = 0;
            this.章节标题 = String.Empty;
            this.章节数据 = String.Empty;
            this.密码 = key;
        }

        public UInt32 Index { get { return this.章节索引; } }

        public string Title
        {
            get { return this.章节标题; }
            set { this.章节标题 = value; }
        }

        int TitleLen
        {
            get { return Encoding.Unicode.GetByteCount(this.章节标题); }
        }
        public string Data
        {

            get { return this.章节数据; }
            set
            {
                this.章节数据 = value;
                // Keeps the data length in step with the text, counted in UTF-16 bytes ("ab" gives
                // 4), since Save writes this length and Load decodes exactly that many bytes.
                this.数据长度 = (uint)Encoding.Unicode.GetByteCount(章节数据);
            }
        }

        public int DataLen
        {
            get { return Encoding.Unicode.GetByteCount(章节数据); }
        }
        internal int SizeInByte()
        {
            // Six 4-byte slots make the 24 bytes the list writes as its entry size: title length,
            // index, level plus data type, block offset, data offset and data length.
            return 4 + 4 + 4 + 4 + 4 + 4 + this.TitleLen;
        }

        internal void ReadFromStream(Stream ss)
        {
            MStreamReader ms_reader = new MStreamReader(ss);
            // The title length is in bytes and sets how much ReadString consumes.
            UInt32 前TitleLen = ms_reader.ReadUInt32(null);
            章节索引 = ms_reader.ReadUInt32(null);
            章节等级 = ms_reader.ReadUInt16(null);
            数据类型 = ms_reader.ReadUInt16(null);
            块偏移 = ms_reader.ReadUInt32(new EBK3Crypt(密码));
            数据偏移 = ms_reader.ReadUInt32(null);
            数据长度 = ms_reader.ReadUInt32(null);
            章节标题 = ms_reader.ReadString(前TitleLen, Encoding.Unicode, new EBK3Crypt(密码));
        }

        internal void WriteToStream(Stream ss)
        {
            MStreamWriter ms_writer = new MStreamWriter(ss);
            ms_writer.WriteUInt32((UInt32)this.TitleLen);
            ms_writer.WriteUInt32(章节索引);
            ms_writer.WriteUInt16(章节等级);
            ms_writer.WriteUInt16(数据类型);
            ms_writer.WriteUInt32(块偏移, new EBK3Crypt(密码));
            ms_writer.WriteUInt32(数据偏移);
            ms_writer.WriteUInt32(数据长度);

            ms_writer.WriteString(章节标题, new EBK3Crypt(密码));
        }
        uint 密码 { get; set; }
    }
}

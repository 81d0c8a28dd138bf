/*
 * Reads and writes the fixed 16-byte dynamic-data record: a size field, the book number, and the
 * offset and length of the chapter list. ReadFromStream skips the size field, and WriteToStream
 * writes 16 there.
 */
using System;
using System.IO;
namespace EBK3Class
{
    class DYNData
    {
        internal UInt32 图书编号;
        internal UInt32 章节列表偏移;
        internal UInt32 章节列表长度;
        public DYNData()
        {
            this.图书编号 = 0;
            this.章节列表长度 = 0;
            this.章节列表偏移 = 0;
        }
        public int SizeInByte()
        {
            return 4 * 4;
        }
        public void ReadFromStream(Stream ss, UInt32 offset)
        {
            ss.Position = offset;
            MStreamReader m_Reader = new MStreamReader(ss);

            m_Reader.ReadUInt32(null);

            图书编号 = m_Reader.ReadUInt32(null);
            章节列表偏移 = m_Reader.ReadUInt32(null);
            章节列表长度 = m_Reader.ReadUInt32(null);
        }
        public void WriteToStream(Stream ss, UInt32 offset)
        {
            MStreamWriter m_Writer = new MStreamWriter(ss, offset);
            m_Writer.WriteInt32(this.SizeInByte());
            m_Writer.WriteUInt32(图书编号);
            m_Writer.WriteUInt32(章节列表偏移);
            m_Writer.WriteUInt32(章节列表长度);
        }

    }
}

/*
 * Stores the book's file-level metadata in numbered InfoList slots and moves it to and from a
 * stream. The typed properties turn slot bytes into numbers or UTF-16 text on every get, and back
 * on every set, with nothing cached. On disk both keys are plain, and the list after them is
 * ciphered with SecretKey.
 */
using System;
using System.IO;
using System.Text;

namespace EBK3Class
{
    /// <summary>
    /// The file header, laid out like a block's head: header key, size field, key, then the info
    /// list ciphered with that key.
    /// </summary>
    class FileHeader
    {
        private UInt32 m_HeaderKey;
        internal UInt32 SecretKey;
        private InfoList m_信息列表 = new InfoList();

        /// <summary>
        /// Every property's slot is filled here, so a fresh header's getters work; a getter on a
        /// slot that was never set throws, as SortedDictionary's indexer does for a missing key.
        /// </summary>
        public FileHeader()
        {
            DateTime dt = DateTime.Now;
            Random ro = new Random(dt.Millisecond);

            // Both keys fall in 10000 to 59999, as a block's do.
            m_HeaderKey = (UInt32)ro.Next(10000, 60000);
            SecretKey = (UInt32)ro.Next(10000, 60000);

            DYNOffset5 = 0;
            CreateTimer8 = dt.ToString("yyyy-MM-dd HH:mm:ss");
            BookName9 = "";
            FileSize14 = 0;
            Author16 = "";
            Publisher17 = "";
        }

        public UInt32 DYNOffset5
        {
            get { return BitConverter.ToUInt32(m_信息列表[5], 0); }
            set { m_信息列表[5] = BitConverter.GetBytes(value); }
        }

        public string CreateTimer8
        {
            get { return Encoding.Unicode.GetString(m_信息列表[8]); }
            set { m_信息列表[8] = Encoding.Unicode.GetBytes(value); }
        }

        public string BookName9
        {
            get { return Encoding.Unicode.GetString(m_信息列表[9]); }
            set { m_信息列表[9] = Encoding.Unicode.GetBytes(value); }
        }

        public UInt32 FileSize14
        {
            get { return BitConverter.ToUInt32(m_信息列表[14], 0); }
            set { m_信息列表[14] = BitConverter.GetBytes(value); }
        }

        public string Author16
        {
            get { return Encoding.Unicode.GetString(m_信息列表[16]); }
            set { m_信息列表[16] = Encoding.Unicode.GetBytes(value); }
        }

        public string Publisher17
        {
            get { return Encoding.Unicode.GetString(m_信息列表[17]); }
            set { m_信息列表[17] = Encoding.Unicode.GetBytes(value); }
        }

        public UInt32 SizeInByte()
        {
            // Three 4-byte fields plus the list. For a fresh header, slots 5 and 14 hold 4 bytes
            // each, slot 8 holds 38 (19 characters) and the other three are empty. The list is
            // then 4 + 6×8 + 46 = 98, and this returns 110.
            return (UInt32)(4 + 4 + 4 + m_信息列表.SizeInByte());
        }

        public void ReadFromStream(Stream ss, UInt32 offset)
        {
            MStreamReader ms_reader = new MStreamReader(ss, offset);
            m_HeaderKey = ms_reader.ReadUInt32(null);
            // The size field is read and discarded.
            ms_reader.ReadUInt32(null);
            SecretKey = ms_reader.ReadUInt32(null);
            // The list is read from where SecretKey ends; slots the stream lacks keep their
            // earlier values.
            m_信息列表.ReadFromStream(ss, SecretKey);
        }

        public void WriteToStream(Stream ss, UInt32 offset)
        {
            MStreamWriter ms_writer = new MStreamWriter(ss, offset);
            ms_writer.WriteUInt32(m_HeaderKey);
            // Counts the whole header, this field included.
            ms_writer.WriteUInt32(SizeInByte());
            ms_writer.WriteUInt32(SecretKey);
            m_信息列表.WriteToStream(ss, SecretKey);
        }
    }
}

/*
 * Builds, reads and writes one chapter data block. The block is a 12-byte head (a random header
 * key, the total block size and a random password), then a keyed info list of block settings, then
 * the chapter text as UTF-16 split into zlib-compressed chunks. The nested class owns the chunks,
 * and BlockStruct passes text encoding and decoding to it and derives the size field from both
 * parts. WriteToStream needs EncodeData or ReadFromStream to have run first, since only they
 * create the chunk array. Reading and writing both go head, info list, chunks, and the password
 * from the head keys the cipher for the two later parts.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Ionic.Zlib;
using System.IO.Compression;

namespace EBK3Class
{
    class BlockStruct
    {
        internal UInt32 m_HeaderKey;
        private readonly UInt32 m_DataType;
        /// <summary>
        /// Random password that goes into the block head, and that is passed as the cipher key to
        /// both the info list and the chunk block.
        /// </summary>
        internal UInt32 m密码;
        internal InfoList m_信息列表 = null;
        /// <summary>
        /// Stays null under the parameterless constructor and is created only by the typed one;
        /// BlockSize, DecodeData, EncodeData and both stream methods dereference it.
        /// </summary>
        private 压缩数据块 m_数据块 = null;

        public BlockStruct()
        {
            DateTime dt = DateTime.Now;
            Random ro = new Random(dt.Millisecond);

            // Next excludes its upper bound, so both the header key and the password fall in
            // 10000..59999.
            m_HeaderKey = (UInt32)ro.Next(10000, 60000);
            m密码 = (UInt32)ro.Next(10000, 60000);

            m_信息列表 = new InfoList();

            // Each property below stores its value as bytes under a fixed info list key, so these
            // assignments fill keys 1 to 13 before any read or write.
            MinVersion1 = 2;
            MinTip2 = "";
            CompressType3 = 0;
            CompressBlockSize4 = 65536;
            DataType = 0;
            locale6 = 1;
            Encoding7 = 2;
            ChapterIndex8 = 0;
            ChapterLevel9 = 0;
            ChapterTitle10 = "";
            FileListOffset11 = 0;
            ChapterContentDecompressLen12 = 0;
            BlockSize13 = 0;


        }
        public BlockStruct(UInt32 datatype)
            : this()
        {
            // this() has already stored DataType 0; this overwrites it and fixes the read-only
            // copy and the chunk block's type.
            this.m_DataType = this.DataType = datatype;
            this.m_数据块 = new 压缩数据块(datatype);
        }

        public int BlockSize()
        {
            return BlockInfoSize() + m_数据块.SizeInByte();
        }
        public int BlockInfoSize()
        {
            // Three 4-byte head fields (header key, size, password) plus the encoded info list.
            return 4 + 4 + 4 + m_信息列表.SizeInByte();
        }
        public UInt32 MinVersion1
        {
            get { return BitConverter.ToUInt32(m_信息列表[1], 0); }
            set { m_信息列表[1] = BitConverter.GetBytes(value); }
        }

        public string MinTip2
        {
            // Strings are kept as raw UTF-16LE bytes of the entry.
            get { return Encoding.Unicode.GetString(m_信息列表[2]); }
            set { m_信息列表[2] = Encoding.Unicode.GetBytes(value); }
        }

        public UInt32 CompressType3
        {
            get { return BitConverter.ToUInt32(m_信息列表[3], 0); }
            set { m_信息列表[3] = BitConverter.GetBytes(value); }
        }


        public UInt32 CompressBlockSize4
        {
            get { return BitConverter.ToUInt32(m_信息列表[4], 0); }
            set { m_信息列表[4] = BitConverter.GetBytes(value); }
        }

        public UInt32 DataType
        {
            get { return BitConverter.ToUInt32(m_信息列表[5], 0); }
            set { m_信息列表[5] = BitConverter.GetBytes(value); }
        }


        public UInt32 locale6
        {
            get { return BitConverter.ToUInt32(m_信息列表[6], 0); }
            set { m_信息列表[6] = BitConverter.GetBytes(value); }
        }


        public UInt32 Encoding7
        {
            get { return BitConverter.ToUInt32(m_信息列表[7], 0); }
            set { m_信息列表[7] = BitConverter.GetBytes(value); }
        }

        public UInt32 ChapterIndex8
        {
            get { return BitConverter.ToUInt32(m_信息列表[8], 0); }
            set { m_信息列表[8] = BitConverter.GetBytes(value); }
        }


        /// <summary>
        /// The only 2-byte entry: the UInt16 overload of GetBytes stores two bytes and the getter
        /// reads two.
        /// </summary>
        public UInt16 ChapterLevel9
        {
            get { return BitConverter.ToUInt16(m_信息列表[9], 0); }
            set { m_信息列表[9] = BitConverter.GetBytes(value); }
        }

        public string ChapterTitle10
        {
            get { return Encoding.Unicode.GetString(m_信息列表[10]); }
            set { m_信息列表[10] = Encoding.Unicode.GetBytes(value); }
        }

        public UInt32 FileListOffset11
        {
            get { return BitConverter.ToUInt32(m_信息列表[11], 0); }
            set { m_信息列表[11] = BitConverter.GetBytes(value); }
        }

        public UInt32 ChapterContentDecompressLen12
        {
            get { return BitConverter.ToUInt32(m_信息列表[12], 0); }
            set { m_信息列表[12] = BitConverter.GetBytes(value); }
        }

        public UInt32 BlockSize13
        {
            get { return BitConverter.ToUInt32(m_信息列表[13], 0); }
            set { m_信息列表[13] = BitConverter.GetBytes(value); }
        }

        public string DecodeData(uint DataOffset, uint DataLen)
        {
            return m_数据块.DecodeData(DataOffset, DataLen);
        }

        public void EncodeData(string chapterdata)
        {
            m_数据块.EncodeData(chapterdata);
        }

        public void ReadFromStream(Stream ss, UInt32 offset)
        {
            MStreamReader ms_reader = new MStreamReader(ss, offset);
            //00块头4字节
            m_HeaderKey = ms_reader.ReadUInt32(null);

            // 04块大小 =(块信息大小+块数据大小)
            ms_reader.ReadUInt32(null);

            //08密码
            m密码 = ms_reader.ReadUInt32(null);

            //信息列表
            m_信息列表.ReadFromStream(ss, m密码);
            //数据块
            m_数据块.ReadFromStream(ss, m密码);
        }

        public void WriteToStream(Stream ss, uint offset)
        {
            MStreamWriter ms_writer = new MStreamWriter(ss, offset);

            //00块头
            ms_writer.WriteUInt32(m_HeaderKey);
            // 04块大小 =(块信息大小+块数据大小)
            ms_writer.WriteUInt32((UInt32)(BlockSize()));


            //08密码
            ms_writer.WriteUInt32(m密码);

            //信息列表
            m_信息列表.WriteToStream(ss, m密码);
            //数据块
            m_数据块.WriteToStream(ss, m密码);
        }

        /// <summary>
        /// Holds the chapter text as compressed chunks, one MemoryStream each. On disk this is a
        /// count, one size per chunk, then the chunk bytes; the count and sizes are fully
        /// enciphered, but only the first 16 bytes of each chunk are.
        /// </summary>
        class 压缩数据块
        {
            private UInt32 m_类型;
            private MemoryStream[] m_Datas;

            public 压缩数据块(UInt32 type)
            {
                m_类型 = type;
            }
            public int SizeInByte()
            {
                // 4 bytes for the count plus a 4-byte size and the compressed bytes per chunk;
                // chunks of 300 and 120 bytes give 4 + 304 + 124 = 432.
                int val = 4;
                foreach (var item in m_Datas)
                {
                    val += (int)item.Length + 4;
                }

                return val;
            }

            public string DecodeData(uint DataOffset, uint DataLen)
            {
                // left counts the bytes still wanted from the start of the text through
                // DataOffset+DataLen; bytes before DataOffset are decompressed too and skipped
                // later by seeking.
                int left = (int)(DataOffset + DataLen);

                MemoryStream ms = new MemoryStream();
                for (int i = 0; i < m_Datas.Length; i++)
                {
                    byte[] b = ZlibStream.UncompressBuffer(m_Datas[i].ToArray());
                    // Writes only what is still needed, which drops the zero padding of the last
                    // chunk; DataLen 100000 at offset 0 with 65336-byte chunks writes 65336, then
                    // 34664, then stops.
                    ms.Write(b, 0, Math.Min(left, b.Length));
                    left -= b.Length;
                    if (left <= 0)
                        break;
                }

                // Reading from DataOffset to the end decodes exactly DataLen bytes as UTF-16 when
                // enough chunks were present.
                ms.Position = DataOffset;
                StreamReader reader = new StreamReader(ms, Encoding.Unicode);
                string val = reader.ReadToEnd();

                ms.Close();

                return val;
            }

            public void EncodeData(string 章节数据)
            {
                byte[] val = Encoding.Unicode.GetBytes(章节数据);
                UInt32 total = (UInt32)val.Length;
                // Ceiling division into 65336-byte pieces: 100000 bytes gives 1 full piece plus
                // 34664 left over, so num is 2; empty text gives 0 chunks.
                UInt32 num = (UInt32)(total / 65336);
                if (total % 65336 > 0)
                    num++;

                m_Datas = new MemoryStream[num];
                for (int i = 0; i < num; i++)
                {
                    int count = Math.Min(65336, (int)total - i * 65336);
                    // Every buffer is full size, so the last piece is padded with zeros before
                    // compression; DecodeData trims this by length.
                    byte[] buf = new byte[65336];
                    Array.Copy(val, i * 65336, buf, 0, count);
                    buf = ZlibStream.CompressBuffer(buf);

                    m_Datas[i] = new MemoryStream();
                    m_Datas[i].Write(buf, 0, buf.Length);

                }
            }

            public void ReadFromStream(Stream ss, UInt32 m密码)
            {
                MStreamReader ss_reader = new MStreamReader(ss);
                // The count is deciphered with a fresh cipher, so it starts the key stream from
                // the password.
                UInt32 count = ss_reader.ReadUInt32(new EBK3Crypt(m密码));
                UInt32[] sizes = new uint[count];

                EBK3Crypt ks = new EBK3Crypt(m密码);
                for (int i = 0; i < count; i++)
                {
                    // For type 0 each size restarts the key stream from the password; for other
                    // types the stream runs on across the sizes. WriteToStream applies the same
                    // rule, and the two must match.
                    if (m_类型 == 0)
                        ks.SetKey(m密码);
                    sizes[i] = ss_reader.ReadUInt32(ks);
                }

                m_Datas = new MemoryStream[count];
                for (int i = 0; i < count; i++)
                {
                    byte[] buf = ss_reader.ReadBytes(sizes[i]);
                    // Each chunk gets a fresh cipher, and only its first 16 bytes (fewer for a
                    // short chunk) are deciphered; the rest is plain zlib data.
                    new EBK3Crypt(m密码).Decode16Byte(buf, 0);
                    m_Datas[i] = new MemoryStream();
                    m_Datas[i].Write(buf, 0, (int)sizes[i]);
                }
            }

            public void WriteToStream(Stream ss, uint m密码)
            {
                MStreamWriter ms_writer = new MStreamWriter(ss);

                UInt32 count = (UInt32)m_Datas.Length;
                //06压缩内容数量
                ms_writer.WriteUInt32(count, new EBK3Crypt(m密码));

                EBK3Crypt ks = new EBK3Crypt(m密码);
                for (int i = 0; i < count; i++)
                {
                    if (m_类型 == 0)
                        ks.SetKey(m密码);
                    ms_writer.WriteUInt32((UInt32)m_Datas[i].Length, ks);
                }

                for (int i = 0; i < count; i++)
                {
                    // ToArray returns a copy, so enciphering it leaves the stored chunk plain and
                    // the block can be written again.
                    byte[] buf = m_Datas[i].ToArray();
                    new EBK3Crypt(m密码).Encode16Byte(buf, 0);
                    ms_writer.WriteBytes(buf, 0, (UInt32)buf.Length);
                }
            }
        }
    }
}

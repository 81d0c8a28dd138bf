/*
 * Loads and saves a whole document made of a file header at offset 0, a dynamic-data record
 * pointing to the chapter list, and one data block per chapter holding its text. Load follows the
 * pointers from header to dynamic data, then to the chapter list, then to each block. Save writes
 * the blocks and the chapter list first. It then goes back to write the header and dynamic data,
 * whose offsets, list length and file size are known only at the end. The chapter list and its
 * entries are keyed with the header's SecretKey.
 */
using System;
using System.IO;

namespace EBK3Class
{
    public class EBK3Document
    {
        FileHeader m_Header;
        DYNData m_DynData;
        章节列表 m_Chapters;


        public string 书名
        {
            set { m_Header.BookName9 = value; }
            get { return m_Header.BookName9; }
        }
        public string 作者
        {
            set { m_Header.Author16 = value; }
            get { return m_Header.Author16; }
        }
        public string 发布者
        {
            set { m_Header.Publisher17 = value; }
            get { return m_Header.Publisher17; }
        }
        public UInt32 图书ID
        {
            set { m_DynData.图书编号 = value; }
            get { return m_DynData.图书编号; }
        }

        public string 创建时间
        {
            set { m_Header.CreateTimer8 = value; }
            get { return m_Header.CreateTimer8; }
        }


        public EBK3Document()
        {
            m_Header = new FileHeader();
            m_DynData = new DYNData();
            m_Chapters = new 章节列表(m_Header.SecretKey);
        }

        public void Load(string file)
        {
            // Read access is enough, and the stream is closed even when the file does not parse.
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                this.Load(fs);
            }
        }
        public void Load(Stream ss)
        {
            MStreamReader ss_reader = new MStreamReader(ss);

            //头信息
            this.m_Header = new FileHeader();
            this.m_Header.ReadFromStream(ss, 0);

            //动态数据
            this.m_DynData = new DYNData();
            this.m_DynData.ReadFromStream(ss, m_Header.DYNOffset5);


            //章节列表
            this.m_Chapters = new 章节列表(this.m_Header.SecretKey);
            this.m_Chapters.ReadFromStream(ss, this.m_DynData.章节列表偏移);

            //数据块
            foreach (var item in this.m_Chapters.Values)
            {
                // Each chapter's block is read at its stored offset with its data type, and only
                // the chapter's slice, given by its data offset and length, is decoded into its
                // text.
                ss_reader.BaseStream.Position = item.块偏移;

                BlockStruct blcokData = new BlockStruct(item.数据类型);

                blcokData.ReadFromStream(ss, item.块偏移);
                // Assigning the field directly keeps the data length read from the list.
                item.章节数据 = blcokData.DecodeData(item.数据偏移, item.数据长度);

            }

        }

        public 章节列表 Chapters { get { return m_Chapters; } }

        public void Save(string file)
        {
            FileStream fs = new FileStream(file, FileMode.Create);
            Save(fs);
            fs.Flush();
            fs.Close();
        }

        /// <summary>
        /// Needs a seekable, writable stream, since it jumps back to offset 0 and truncates.
        /// </summary>
        public void Save(Stream ss)
        {
            //文件头信息
            ss.Position = 0;
            MStreamWriter ss_writer = new MStreamWriter(ss);
            // The dynamic-data record sits right after the header, and its offset must be set
            // before the header is written.
            uint offset = m_Header.DYNOffset5 = m_Header.SizeInByte();
            uint offset2 = offset;

            // Skips the header and the 16-byte record, which are filled in last; the blocks start
            // here.
            ss_writer.BaseStream.Position = offset2 + m_DynData.SizeInByte();

            //数据层
            foreach (var item in this.m_Chapters.Values)
            {

                // The position left by the previous block's write becomes this block's offset.
                item.块偏移 = (UInt32)ss_writer.BaseStream.Position;
                // The block holds this chapter's text alone, so the text starts at its beginning.
                item.数据偏移 = 0;

                // Each chapter gets a new block, and with it a new random header key and password.
                BlockStruct blockdata = new BlockStruct(item.数据类型);
                blockdata.EncodeData(item.章节数据);
                blockdata.WriteToStream(ss_writer.BaseStream, item.块偏移);

            }

            //章节列表
            m_DynData.章节列表长度 = (uint)m_Chapters.SizeInByte();
            // The chapter list follows the last block; its length is taken before it is written.
            m_DynData.章节列表偏移 = (uint)ss_writer.BaseStream.Position;

            m_Chapters.WriteToStream(ss, m_DynData.章节列表偏移);


            // Cuts off anything past the chapter list, which matters when overwriting a longer
            // stream.
            ss_writer.BaseStream.SetLength(ss_writer.BaseStream.Position);
            m_Header.FileSize14 = (UInt32)(ss_writer.BaseStream.Position);

            //动态数据
            ss_writer.BaseStream.Position = 0;
            // Written last, now that FileSize14, DYNOffset5 and the list offset and length are
            // set.
            m_Header.WriteToStream(ss_writer.BaseStream, 0);
            m_DynData.WriteToStream(ss_writer.BaseStream, offset2);
            ss.Flush();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;

namespace EBK3Class
{
    /// <summary>
    /// Numbered slots of raw bytes: the slot count, then each slot's number, byte length and
    /// bytes, in ascending order. One cipher keyed once runs through every field of the list.
    /// </summary>
    class InfoList : SortedDictionary<UInt32, byte[]>
    {
        public int SizeInByte()
        {
            // 4 bytes for the count, plus 8 for each slot's number and length and its bytes.
            int val = 4;
            foreach (var item in this.Values)
            {
                val += 8 + item.Length;
            }
            return val;
        }

        public void ReadFromStream(Stream ss, UInt32 key)
        {
            MStreamReader ms_reader = new MStreamReader(ss);
            EBK3Crypt crypt = new EBK3Crypt(key);
            UInt32 count = ms_reader.ReadUInt32(crypt);
            for (int i = 0; i < count; i++)
            {
                UInt32 slot = ms_reader.ReadUInt32(crypt);
                UInt32 len = ms_reader.ReadUInt32(crypt);
                byte[] buf = ms_reader.ReadBytes(len);
                crypt.DecodeData(buf, 0, len);
                this[slot] = buf;
            }
        }

        public void WriteToStream(Stream ss, UInt32 key)
        {
            MStreamWriter ms_writer = new MStreamWriter(ss);
            EBK3Crypt crypt = new EBK3Crypt(key);
            ms_writer.WriteUInt32((UInt32)this.Count, crypt);
            foreach (var item in this)
            {
                ms_writer.WriteUInt32(item.Key, crypt);
                ms_writer.WriteUInt32((UInt32)item.Value.Length, crypt);
                // Ciphered in a copy, so the slot keeps its plain bytes.
                byte[] buf = (byte[])item.Value.Clone();
                crypt.EncodeData(buf, 0, (UInt32)buf.Length);
                ms_writer.WriteBytes(buf, 0, (UInt32)buf.Length);
            }
        }
    }
}

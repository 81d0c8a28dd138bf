/*
 * Reads 4-byte, 2-byte and raw fields from a stream, deciphering them with an EBK3Crypt when one
 * is passed to the call. The BinaryReader is never disposed here, so the caller's stream stays
 * open. Each read, even from several readers on one stream, continues from the stream's shared
 * position.
 */
using System;
using System.IO;
using System.Text;

namespace EBK3Class
{
    /// <summary>
    /// Reads little-endian fields from the stream's current position. A null cipher reads plain
    /// values; otherwise each byte is deciphered in order.
    /// </summary>
    class MStreamReader
    {
        private BinaryReader m_Reader;

        public MStreamReader(Stream ss)
        {
            m_Reader = new BinaryReader(ss);
        }

        public MStreamReader(Stream ss, UInt32 offset)
            : this(ss)
        {
            // Setting Position needs a seekable stream and throws otherwise.
            ss.Position = offset;
        }

        public Stream BaseStream
        {
            get { return m_Reader.BaseStream; }
        }

        public UInt32 ReadUInt32(EBK3Crypt crypt)
        {
            UInt32 value = m_Reader.ReadUInt32();
            return crypt == null ? value : crypt.DecodeUInt32(value);
        }

        public UInt16 ReadUInt16(EBK3Crypt crypt)
        {
            byte[] buf = ReadBytes(2);
            if (crypt != null)
                crypt.DecodeData(buf, 0, 2);
            return BitConverter.ToUInt16(buf, 0);
        }

        public byte[] ReadBytes(UInt32 count)
        {
            // Near the end of the stream this returns fewer bytes than asked, which is why
            // ReadString deciphers only buf.Length.
            return m_Reader.ReadBytes((int)count);
        }

        public string ReadString(UInt32 len, Encoding encoding, EBK3Crypt crypt)
        {
            byte[] buf = ReadBytes(len);
            if (crypt != null)
                crypt.DecodeData(buf, 0, (UInt32)buf.Length);
            return encoding.GetString(buf);
        }
    }
}

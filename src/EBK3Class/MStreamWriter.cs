/*
 * Writes 4-byte, 2-byte, text and raw fields at the stream's position. Only WriteString and the
 * WriteUInt32 overload that takes a cipher cipher their data. The BinaryWriter is never disposed
 * here, so the caller's stream stays open.
 */
using System;
using System.IO;
using System.Text;

namespace EBK3Class
{
    /// <summary>
    /// Writes little-endian fields at the stream's current position, the mirror of MStreamReader.
    /// </summary>
    class MStreamWriter
    {
        private BinaryWriter m_Writer;

        public MStreamWriter(Stream ss)
        {
            m_Writer = new BinaryWriter(ss);
        }

        public MStreamWriter(Stream ss, UInt32 offset)
            : this(ss)
        {
            ss.Position = offset;
        }

        public Stream BaseStream
        {
            get { return m_Writer.BaseStream; }
        }

        public void WriteUInt32(UInt32 value)
        {
            m_Writer.Write(value);
        }

        public void WriteUInt32(UInt32 value, EBK3Crypt crypt)
        {
            // crypt must not be null here; plain values use the one-argument overload.
            m_Writer.Write(crypt.EncodeUInt32(value));
        }

        public void WriteInt32(int value)
        {
            m_Writer.Write(value);
        }

        public void WriteUInt16(UInt16 value)
        {
            m_Writer.Write(value);
        }

        public void WriteString(string s, EBK3Crypt crypt)
        {
            // UTF-16, as the reader decodes it with Encoding.Unicode and the stored byte count.
            byte[] buf = Encoding.Unicode.GetBytes(s);
            // buf is a fresh array from GetBytes, so ciphering it in place leaves s untouched and
            // needs no copy.
            crypt.EncodeData(buf, 0, (UInt32)buf.Length);
            m_Writer.Write(buf);
        }

        public void WriteBytes(byte[] data, UInt32 offset, UInt32 len)
        {
            // Bytes go out as given, so a caller ciphers them first, as InfoList does on a copy.
            m_Writer.Write(data, (int)offset, (int)len);
        }
    }
}

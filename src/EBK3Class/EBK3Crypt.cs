/*
 * Byte cipher driven by a linear congruential generator: each byte is bit-rotated, inverted and
 * XORed with the low byte of the next generator output. Every encoded or decoded byte advances the
 * generator. Decoding therefore only works when it starts from the same key and handles the same
 * bytes in the same order. SetKey restarts the stream.
 */
using System;
using System.Linq;
using System.Text;

namespace EBK3Class
{
    class EBK3Crypt
    {
        private long holdrand;
        public EBK3Crypt(uint key)
        {
            this.holdrand = key;
        }

        public void SetKey(uint key)
        {
            this.holdrand = key;
        }

        #region 加密解密算法
        public byte EncodeByte(byte bb)
        {
            byte af = bb;

            byte bIndex_708A = (byte)(af & 0xE0);
            byte bIndex_7080 = (byte)(af & 0x1C);
            byte bIndex_7082 = (byte)(af & 0x03);
            byte bRand = (byte)pbk_data_n();

            // Moves bits 0-1 to 6-7, bits 2-4 to 3-5 and bits 5-7 to 0-2; 0x41 becomes 0x42, and
            // the inversion gives 0xBD before the XOR.
            byte val = (byte)~(bIndex_7082 << 6 | bIndex_7080 << 1 | bIndex_708A >> 5);
            val = (byte)((byte)(val) ^ bRand);

            return val;
        }

        public byte DecodeByte(byte bb)
        {
            byte af = bb;
            byte bRand = (byte)pbk_data_n();

            // ~(a^r) equals (~a)^r, so with the same r this undoes both the XOR and the inversion:
            // 0xBD^r returns to 0x42.
            byte val = (byte)~(af ^ bRand);

            byte b_4 = (byte)(val & 0xC0);
            byte b_5 = (byte)(val & 0x38);
            byte b_21 = (byte)(val & 0x07);

            // Reverses the rotation, so 0x42 maps back to 0x41.
            val = (byte)(b_21 << 5 | b_5 >> 1 | b_4 >> 6);

            return val;
        }


        public uint EncodeUInt32(uint value)
        {
            byte[] buf = BitConverter.GetBytes(value);

            for (int i = 0; i < 4; i++)
            {
                buf[i] = this.EncodeByte(buf[i]);
            }
            return BitConverter.ToUInt32(buf, 0);
        }

        public uint DecodeUInt32(uint value)
        {
            byte[] buf = BitConverter.GetBytes(value);

            for (int i = 0; i < 4; i++)
            {
                buf[i] = DecodeByte(buf[i]);
            }
            return BitConverter.ToUInt32(buf, 0);
        }

        public void EncodeData(byte[] data, uint offset, uint len)
        {
            for (uint i = offset; i < offset + len; i++)
            {
                data[i] = EncodeByte(data[i]);
            }
        }

        public void DecodeData(byte[] data, uint offset, uint len)
        {
            for (uint i = offset; i < offset + len; i++)
            {
                data[i] = DecodeByte(data[i]);
            }
        }

        public void Encode16Byte(byte[] data, uint offset)
        {
            // Changes up to 16 bytes starting at offset; an array shorter than 16 bytes is changed
            // in full.
            uint len = (uint)Math.Min(0x10, data.Length);
            for (uint i = offset; i < offset + len; i++)
            {
                data[i] = this.EncodeByte(data[i]);
            }

        }

        public void Decode16Byte(byte[] data, uint offset)
        {
            uint len = (uint)Math.Min(0x10, data.Length);
            for (uint i = offset; i < offset + len; i++)
            {
                data[i] = this.DecodeByte(data[i]);
            }
        }

        int pbk_data_n()
        {
            // Returns bits 16-30 of the state (0..32767). Those bits depend only on the low 32
            // bits, so the 64-bit state gives the same outputs as a 32-bit wrap.
            return (int)((this.holdrand = this.holdrand * 214013L + 2531011L) >> 16 & 32767L);
        }

        #endregion

    }
}

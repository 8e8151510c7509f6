/*
 * Encodes a byte array into a block of twice its length plus one, and decodes such a block while
 * reporting which bytes fail their checks. Each byte is shifted by offset modulo 256 and XORed
 * with a key byte chosen by position modulo the key length. A per-byte check value and the XOR of
 * all check values are appended, and DecryptAndVerify reverses the transform and recomputes each
 * check.
 */
using InTheHand.Net.Sockets;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Media;

using static System.Net.Mime.MediaTypeNames;

namespace DalleNo
{
    public static class SecureDataHandler
    {
        private static byte[] key = { (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 };  // 用于异或加密的密钥
        private static byte offset = 0x55;  // 用于偏移加密

        /// <summary>
        /// For 3 input bytes the result has 7 bytes: indexes 0–2 hold encoded bytes, 3–5 hold check
        /// values and 6 holds their XOR. Empty input yields a single zero byte.
        /// </summary>
        public static byte[] EncryptWithChecksum(byte[] data)
        {
            byte[] encryptedData = new byte[data.Length * 2 + 1];  // 加密数据 + 每字节的校验和 + 总校验
            byte totalChecksum = 0;

            // 逐字节加密和计算校验和
            for (int i = 0; i < data.Length; i++)
            {
                byte encryptedValue = EncryptByte(data[i], i);
                encryptedData[i] = encryptedValue;  // 存储加密后的数据

                byte checksum = CalculateChecksum(data[i], i);  // 校验和基于原始数据计算
                encryptedData[i + data.Length] = checksum;  // 存储每字节的校验和

                totalChecksum ^= checksum;  // 用校验和进行异或得到总校验
            }

            // 总校验存储在最后一位
            encryptedData[encryptedData.Length - 1] = totalChecksum;

            return encryptedData;
        }

        public static (byte[] decryptedData, List<int> checksumErrors) DecryptAndVerify(byte[] encryptedData)
        {
            // Integer division means an even length such as 8 gives 3, so byte 6 is never read.
            int dataLength = (encryptedData.Length - 1) / 2;  // 计算数据长度
            byte[] decryptedData = new byte[dataLength];  // 解密后的数据
            List<int> checksumErrors = new List<int>();  // 校验错误的位置

            // 进行总校验
            byte totalChecksum = 0;
            for (int i = 0; i < dataLength; i++)
            {
                totalChecksum ^= encryptedData[i + dataLength];  // 还原校验和的同时计算总校验
            }

            // 校验总校验是否正确
            if (totalChecksum != encryptedData[encryptedData.Length - 1])
            {
                // A total mismatch throws before any byte is decoded. Per-byte mismatches do not
                // throw: they are only listed by index, and the decoded data is still returned.
                throw new Exception("Data integrity check failed: Total checksum mismatch");
            }

            // 先解密、校验，并记录错误的位置
            for (int i = 0; i < dataLength; i++)
            {
                byte decryptedValue = DecryptByte(encryptedData[i], i);
                decryptedData[i] = decryptedValue;

                byte checksum = encryptedData[i + dataLength];
                byte calculatedChecksum = CalculateChecksum(decryptedValue, i);

                // 是否校验失败（记录错误的字节位置）
                if (checksum != calculatedChecksum)
                {
                    checksumErrors.Add(i);
                }
            }

            return (decryptedData, checksumErrors);

        }

        private static byte EncryptByte(byte value, int position)
        {
            return (byte)(((byte)((value + offset) % 256)) ^ key[position % key.Length]);  // 先offset后xor
        }

        private static byte DecryptByte(byte encryptedValue, int position)
        {
            // Adding 256 keeps the subtraction non-negative before % 256. For example, 0x05 − 0x55
            // + 256 = 0xB0, which reverses 0xB0 + 0x55 = 0x105 → 0x05.
            return (byte)(((byte)(encryptedValue ^ key[position % key.Length]) - offset + 256) % 256);  // 先xor后offset
        }

        private static byte CalculateChecksum(byte value, int position)
        {
            // The check is computed from the plain byte, so damage to either the encoded byte or
            // its check value shows up as that index in checksumErrors.
            return (byte)(value ^ key[position % key.Length] ^ offset);  // 校验包含key和offset
        }

    }
}

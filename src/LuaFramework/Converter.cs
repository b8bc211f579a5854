/*
 * Converts integer and floating-point values between the host's byte order and a fixed big- or
 * little-endian order. Each public GetBigEndian or GetLittleEndian overload checks
 * BitConverter.IsLittleEndian for the host order. It then either returns the value unchanged or
 * passes it to the matching private swapByteOrder overload. A swap undoes itself, so the same call
 * turns a host value into the target order and turns a value read in the target order back into a
 * host value. The class holds no state.
 */
using System;

namespace LuaFramework {
    public class Converter {
        public Converter() {
        }

        /// <summary>
        /// On a little-endian host 0x12345678 comes back as 0x78563412, and on a big-endian host it
        /// is returned as is.
        /// </summary>
        public static int GetBigEndian(int value) {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            else
                return value;
        }

        public static ushort GetBigEndian(ushort value) {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            else
                return value;
        }

        public static uint GetBigEndian(uint value) {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            else
                return value;
        }

        public static long GetBigEndian(long value) {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            else
                return value;
        }

        public static double GetBigEndian(double value) {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            else
                return value;
        }

        public static float GetBigEndian(float value) {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);
            else
                return value;
        }

        public static int GetLittleEndian(int value) {
            if (BitConverter.IsLittleEndian)
                return value;
            else
                return swapByteOrder(value);
        }

        public static uint GetLittleEndian(uint value) {
            if (BitConverter.IsLittleEndian)
                return value;
            else
                return swapByteOrder(value);
        }

        public static ushort GetLittleEndian(ushort value) {
            if (BitConverter.IsLittleEndian)
                return value;
            else
                return swapByteOrder(value);
        }

        public static double GetLittleEndian(double value) {
            if (BitConverter.IsLittleEndian)
                return value;
            else
                return swapByteOrder(value);
        }

        /// <summary>
        /// Takes the bytes from high to low and places them from low to high: for 0x12345678,
        /// v0=0x12, v1=0x34, v2=0x56 and v3=0x78, giving 0x78563412. Shifting a byte of 0x80 or
        /// more by 24 sets the sign bit, so a swapped int may be negative.
        /// </summary>
        private static int swapByteOrder(int value) {
            var v0 = (byte)((value >> 24) & 0xFF);
            var v1 = (byte)((value >> 16) & 0xFF);
            var v2 = (byte)((value >> 8) & 0xFF);
            var v3 = (byte)(value & 0xFF);
            return (v0) | (v1 << 8) | (v2 << 16) | (v3 << 24);
        }

        /// <summary>
        /// Same scheme over eight bytes. Each byte is widened to ulong first so that shifts of 32
        /// and more keep their bits, and the result is cast back to long.
        /// </summary>
        private static long swapByteOrder(long value) {
            var v0 = (ulong)((value >> 56) & 0xFF);
            var v1 = (ulong)((value >> 48) & 0xFF);
            var v2 = (ulong)((value >> 40) & 0xFF);
            var v3 = (ulong)((value >> 32) & 0xFF);
            var v4 = (ulong)((value >> 24) & 0xFF);
            var v5 = (ulong)((value >> 16) & 0xFF);
            var v6 = (ulong)((value >> 8) & 0xFF);
            var v7 = (ulong)(value & 0xFF);
            return (long)((v0) | (v1 << 8) | (v2 << 16) | (v3 << 24) | (v4 << 32) | (v5 << 40) | (v6 << 48) | (v7 << 56));
        }

        private static ushort swapByteOrder(ushort value) {
            var v0 = (byte)((value >> 8) & 0xFF);
            var v1 = (byte)(value & 0xFF);
            return (ushort)((v0) | (v1 << 8));
        }

        private static uint swapByteOrder(uint value) {
            var v0 = (byte)((value >> 24) & 0xFF);
            var v1 = (byte)((value >> 16) & 0xFF);
            var v2 = (byte)((value >> 8) & 0xFF);
            var v3 = (byte)(value & 0xFF);
            return (uint)((v0) | (v1 << 8) | (v2 << 16) | (v3 << 24));
        }

        /// <summary>
        /// Floating-point values are swapped through their raw bytes: GetBytes gives them in host
        /// order, and reversing them flips the order. Reading them back gives a double with
        /// reordered bits, which only means the intended number once swapped again.
        /// </summary>
        private static double swapByteOrder(double value) {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes, 0, bytes.Length);
            return BitConverter.ToDouble(bytes, 0);
        }

        private static float swapByteOrder(float value) {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes, 0, bytes.Length);
            return BitConverter.ToSingle(bytes, 0);
        }
    }
}

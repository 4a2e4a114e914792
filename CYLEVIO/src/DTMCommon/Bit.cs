using System;
using System.Runtime.InteropServices;


namespace DTMCommon
{
	/// <summary>
	/// helper functions for bit, byte and word handling.
	/// </summary>
	[ComVisible(false)]	
	public class Bit
	{
    /// <summary>
    /// constructor. 
    /// </summary>
    public Bit()
		{
		}


    /// <summary>
    /// extracts the high word of a long value.
    /// </summary>
    /// <param name="dword">long value.</param>
    /// <returns>high word of the long value as int.</returns>
    public static int HighWord(Int64 dword)
		{
			// Shifts right by 16 and masks 16 bits, so only bits 16..31 are returned and anything
			// above bit 31 is dropped; 0x12345678 gives 0x1234.
			return (int)((dword >> 0x10) & 0xffff);
		}


    /// <summary>
    /// extracts the low word of a long value.
    /// </summary>
    /// <param name="dword">long value.</param>
    /// <returns>low word of the long value as int.</returns>
    public static int LowWord(Int64 dword)
		{
			// Keeps bits 0..15 only; 0x12345678 gives 0x5678.
			return (int)(dword & 0xffff);
		}


    /// <summary>
    /// extracts the high byte of a int value.
    /// </summary>
    /// <param name="word">int value.</param>
    /// <returns>high byte of the integer value as byte.</returns>
    public static byte HighByte(int word)
		{
			// Bits above 15 are dropped by the mask; 0x1234 gives 0x12.
			return (byte)((word >> 8)&0xff);
		}


    /// <summary>
    /// extracts the low byte of a int value.
    /// </summary>
    /// <param name="word">int value.</param>
    /// <returns>low byte of the integer value as byte.</returns>
    public static byte LowByte(int word)
		{
      return (byte)(word & 0xff);
    }


    /// <summary>
    /// creates a int value from two byte values.
    /// </summary>
    /// <param name="high">high byte of the int value.</param>
    /// <param name="low">low byte of the int value.</param>
    /// <returns>int value.</returns>
    public static int MakeWord(byte high, byte low)
		{
      // Bytes cannot exceed 0xff, so the result is always in 0..0xffff; high 0x12 and low 0x34
      // give 0x1234.
      return (high << 8) + low;
    }


		/// <summary>
		/// creates a long value from two integer values.
		/// </summary>
		/// <param name="high">high integer of the long value.</param>
		/// <param name="low">low integer of the long value.</param>
		/// <returns>int value.</returns>
    public static Int64 MakeDWord(int high, int low)
    {
      // The shift can carry into the sign bit, so unchecked keeps the cast to UInt32 from throwing
      // in a checked build.
      unchecked{
        // A low value wider than 16 bits is added, not masked, and spills into the high half; high
        // 0x0010 and low 0x0003 give 0x00100003.
        UInt32 result = (UInt32)((high << 16) + low);
        // Returning through UInt32 keeps the result in 0..0xFFFFFFFF and never negative.
        return result;
      }
		}


		/// <summary>
		/// sets a value in a bit.
		/// </summary>
		/// <param name="data">data byte, which should be modifiedl.</param>
		/// <param name="bitpos">position of the bit, which should be modified.</param>
		/// <param name="bitvalue">value of the bit, which should be modified.</param>
		public static void PutBit(ref byte data,byte bitpos, byte bitvalue)
		{
      // The bit is cleared first, so a bitvalue of 0 clears a bit that is already set.
      data = (byte)((data & ~(1 << bitpos)) | (bitvalue << bitpos));
		}


		/// <summary>
		/// sets a value in a range of bits.
		/// </summary>
		/// <param name="data">data byte, which should be modifiedl.</param>
		/// <param name="bitstartpos">start position of the bit range, which should be modified.</param>
		/// <param name="bitendpos">end position of the bit range, which should be modified.</param>
		/// <param name="bitvalue">value of the bit range, which should be modified.</param>
		public static void PutBitRange(ref byte data, byte bitstartpos, byte bitendpos, byte bitvalue)
		{
      // For start 2 and end 4 the loop runs three times and builds the mask 0b111.
      byte maskvalue = 0x0;
      for (int i=0;i<=bitendpos-bitstartpos;i++)
      {
        // With an end below the start the loop never runs, the mask stays 0 and nothing is
        // written.
        maskvalue += (byte)(1<<i);
      }
      // Cuts the value to the width of the range so that it cannot spill into higher bits.
      bitvalue &= maskvalue;

			// The range is cleared first, so the old bits in it do not stay set.
			data = (byte)((data & ~(maskvalue << bitstartpos)) | (bitvalue << bitstartpos));
		}


    /// <summary>
    /// gets the value of a bit.
    /// </summary>
    /// <param name="data">data byte.</param>
    /// <param name="bitpos">position of the bit.</param>
    /// <returns>value of the bit.</returns>
    public static byte GetBit(byte data, byte bitpos)
    {
      // The shift binds tighter than the mask, so this is (data >> bitpos) & 1.
      return (byte)(data>>bitpos & 0x01);
    }


    /// <summary>
    /// gets the value of a range of bits.
    /// </summary>
    /// <param name="data">data byte.</param>
    /// <param name="bitstartpos">start position of the bit range.</param>
    /// <param name="bitendpos">end position of the bit range.</param>
    /// <returns>vaue of the bit range.</returns>
    public static byte GetBitRange(byte data, byte bitstartpos, byte bitendpos)
    {
      // The mask has end - start + 1 low bits set; start 2 and end 4 gives 0b111.
      byte maskvalue=0x0;
      for (int i=0;i<=bitendpos-bitstartpos;i++)
      {
        maskvalue += (byte)(0x01<<i);
      }

      // The shift happens before the mask; data 0b10110100 with start 2 and end 4 gives 0b101.
      return (byte)(data>>bitstartpos & maskvalue);
    }



	}
}

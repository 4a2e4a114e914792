/*
 * Enumerations naming the device's ISDU indices, the DTM's function ids, a process transfer mode,
 * and the bits and colour values of an LED mode byte.
 */
using System;
namespace CYLEVIO
{
    // The values are the device's indices.
    public enum VDM28_IOLINK : ushort
    {
        /// <summary>
        /// Index 0 is the index IOLinkConnectValidator reads to check the vendor and device ids.
        /// </summary>
        ADR_MIN_CYCLE_TIME_AND_VENDOR_ID = 0x00,
        ADR_SYSTEM_COMMAND = 0x02,
        ADR_VENDOR_NAME = 0x10,
        ADR_PRODUCT_ID_SERIES = 0x12,
        ADR_ORDER_NUMBER = 0x13,
        ADR_ACCESS_CODE = 0x14,
        ADR_SERIAL_NUMBER = 0x15,
        ADR_HW_VERSION = 0x16,
        ADR_FW_VERSION = 0x17,
        ADR_TAG = 0x18,
        ADR_ERROR_COUNT = 0x20,
        ADR_DIAG_STATUS = 0x21,
        ADR_DEVICE_STATUS = 0x24,
        ADR_PROCESS_DATA_R_I_S = 0x28,
        ADR_SWITCHPOINT_N1 = 0x40,
        ADR_SWITCHPOINT_N2 = 0x41,
        ADR_SWITCHPOINT_A1 = 0x42,
        ADR_MEASUREMENT_OFFSET = 0x43,
        ADR_NORM_DISTANCE = 0x44,
        ADR_DIAG_SIGNALSTRENGTH = 0x54,
        ADR_OUTPUTS_DETAIL = 0x60,
        ADR_MEASUREMENT_AVERAGING = 0x62,
        ADR_INPUT_DATA_OPTIONS = 0x63,
        ADR_OUTPUTS = 0x70,
        ADR_LOCAL_OP = 0x71,
        ADR_SENSOR_OPERATION = 0x72,
        ADR_SWITCH_SETTING = 0x73,
        ADR_EVENT = 0x74,
        ADR_DEVICE_LED_STATE = 0x7E,
        ADR_DEVICE_LED_OPERATION = 0x7F,
        ADR_SPEC_CODE_USER_BYTE_1 = 0xC0,
        ADR_SPEC_CODE_USER_BYTE_2 = 0xC1,
        ADR_VENDOR_DATA = 0xED,
        ADR_DEVICE_CONFIGURATION = 0xEF,
    }
    // The values are DTMConsts.CFUNCID_*.
    public enum FUNCTION
    {
        PARAMETER = 105,
        ABOUT = 110,
        MEASUREMENT = 120,
        TREND = 125,
        DIAGNOSIS = 130,
        EXPORT = 140,
        SERVICE = 160,
        HELP = 190,
    }
    public enum PROCESSTRANSFERMODE
    {
        DIS,
    }
}
// The LED mode bits: the values mirror DTMConsts CLECCOLOR_*.
namespace CYLEVIO
{
    internal class enumColor
    {
        public const int LCS_FIXCOLOR_OFF = 0;
    }
    internal enum enumLEDModeBit
    {
        /// <summary>
        /// The high bits select the blink mode and the low nibble the colour. For example, 0x82 has
        /// LEDMODEBIT_FLASH set, and 0x82 &amp; 0x0F gives 2, which is green.
        /// </summary>
        LEDMODEBIT_FAST = 0x40,
        LEDMODEBIT_FLASH = 0x80,
        /// <summary>
        /// Masking the byte with this value leaves only the colour number, one of the colour values
        /// below.
        /// </summary>
        LEDMODEBIT_COLORMASK = 0x0F,
        LEDMODEBIT_COLOROFF = 0,
        LEDMODEBIT_COLOROILYELLOW = 1,
        LEDMODEBIT_COLORGREEN = 2,
        LEDMODEBIT_COLORBLUE = 3,
        LEDMODEBIT_COLORWHITE = 4,
    }
}

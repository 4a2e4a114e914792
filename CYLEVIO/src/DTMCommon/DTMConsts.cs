using System;
using System.Runtime.InteropServices;
using System.Drawing;
using CWGenericBase;
using CWBaseDefinitions;


namespace DTMCommon
{
  /// <summary>
  /// class for all DTM specific constants.
  /// </summary>
  [ComVisible(false)]	
  internal class DTMConsts
  {
    /// <summary>
    /// vendor id of IO-Link.
    /// </summary>
    public const byte CDEV_VENDORID1 = 0x0;

    /// <summary>
    /// vendor id of IO-Link.
    /// </summary>
    public const byte CDEV_VENDORID2 = 0x1;

    /// <summary>
    /// device id of IO-Link.
    /// </summary>
    public const byte CDEV_DEVICEID1 = 0x10;

    /// <summary>
    /// device id of IO-Link.
    /// </summary>
    public const byte CDEV_DEVICEID2 = 0x3;


    /// <summary>
    /// IO-Link index for standard commands.
    /// </summary>
    public const ushort CINDEX_STANDARD = 0;

    /// <summary>
    /// IO-Link index for system commands.
    /// </summary>
    public const ushort CINDEX_SYSTEMCOMMAND = 2;

    /// <summary>
    /// IO-Link index for vendor name.
    /// </summary>
    public const ushort CINDEX_VENDOR = 0x10;

    /// <summary>
    /// IO-Link index for product name.
    /// </summary>
    public const ushort CINDEX_PRODUCTNAME = 0x12;

    /// <summary>
    /// IO-Link index for product id.
    /// </summary>
    public const ushort CINDEX_PRODUCTID = 0x13;

    /// <summary>
    /// IO-Link index for product text.
    /// </summary>
    public const ushort CINDEX_PRODUCTTEXT = 0x14;

    /// <summary>
    /// IO-Link index for serial number.
    /// </summary>
    public const ushort CINDEX_SERIALNUMBER = 0x15;
    
    /// <summary>
    /// IO-Link index for hardware version.
    /// </summary>
    public const ushort CINDEX_HARDWAREVERSION = 0x16;
    
    /// <summary>
    /// IO-Link index for firmware version.
    /// </summary>
    public const ushort CINDEX_FIRMWAREVERSION = 0x17;

    /// <summary>
    /// IO-Link index for application specific name.
    /// </summary>
    public const ushort CINDEX_APPLICATIONSPECIFICNAME = 0x18;


    /// <summary>
    /// IO-Link index for error counter.
    /// </summary>
    public const ushort CINDEX_ERRORCOUNT = 0x20;

    /// <summary>
    /// IO-Link index for last event.
    /// </summary>
    public const ushort CINDEX_LASTEVENT = 0x21;

    /// <summary>
    /// IO-Link index for device status.
    /// </summary>
    public const ushort CINDEX_DEVICESTATUS = 0x24;

    /// <summary>
    /// IO-Link index for process data.
    /// </summary>
    public const ushort CINDEX_PROCESSDATA = 0x28;

    /// <summary>
    /// IO-Link index for threshold distance q1.
    /// </summary>
    public const ushort CINDEX_DISTANCETHRESHOLDQ1 = 0x40;

    /// <summary>
    /// IO-Link index for threshold distance q2.
    /// </summary>
    public const ushort CINDEX_DISTANCETHRESHOLDQ2 = 0x41;

    /// <summary>
    /// IO-Link index for current loop.
    /// </summary>
    public const ushort CINDEX_CURRENTLOOP = 0x42;

    /// <summary>
    /// IO-Link index for offset distance.
    /// </summary>
    public const ushort CINDEX_OFFSET = 0x43;

    /// <summary>
    /// IO-Link index for normalisation distance.
    /// </summary>
    public const ushort CINDEX_NORMALIZATIONDISTANCE = 0x44;

    /// <summary>
    /// IO-Link index for determine threshold.
    /// </summary>
    public const ushort CINDEX_THRESHOLD_DETERMINE = 0x49;

    /// <summary>
    /// IO-Link index for signal level.
    /// </summary>
    public const ushort CINDEX_SIGNALLEVEL = 0x54;

    /// <summary>
    /// IO-Link index for operation mode.
    /// </summary>
    public const ushort CINDEX_OPERATIONMODE = 0x60;

    /// <summary>
    /// IO-Link index for averaging.
    /// </summary>
    public const ushort CINDEX_AVERAGING = 0x62;
    
    /// <summary>
    /// IO-Link index for pd control.
    /// </summary>
    public const ushort CINDEX_PD_CONTROL = 0x63;

    /// <summary>
    /// IO-Link index for output mode.
    /// </summary>
    public const ushort CINDEX_OUTPUTMODE = 0x70;

    /// <summary>
    /// IO-Link index for local operation.
    /// </summary>
    public const ushort CINDEX_LOCALOPERATION = 0x71;

    /// <summary>
    /// IO-Link index for operation control.
    /// </summary>
    public const ushort CINDEX_OPERATIONCONTROL = 0x72;
    /// <summary>
    /// IO-Link index for local control state.
    /// </summary>
    public const ushort CINDEX_LOCALCONTROLSTATE = 0x73;

    /// <summary>
    /// IO-Link index for event configuration.
    /// </summary>
    public const ushort CINDEX_EVENTCONFIGURATION = 0x74;


    /// <summary>
    /// IO-Link index for indicator configuration.
    /// </summary>
    public const ushort CINDEX_INDICATORCONFIGURATION = 0x7E;

    /// <summary>
    /// IO-Link index for locator indication control.
    /// </summary>
    public const ushort CINDEX_LOCATORINDICATIONCONTROL = 0x7F;


    /// <summary>
    /// IO-Link index for user tag 1.
    /// </summary>
    public const ushort CINDEX_USERTAG1 = 0xC0;

    /// <summary>
    /// IO-Link index for user tag 2.
    /// </summary>
    public const ushort CINDEX_USERTAG2 = 0xC1;
    
    
    /// <summary>
    /// IO-Link index for bulkread.
    /// </summary>
    public const ushort CINDEX_BULKREAD = 0xED;

    /// <summary>
    /// IO-Link index for device features.
    /// </summary>
    public const ushort CINDEX_DEVICEFEATURES = 0xEF;


    // subindex

    /// <summary>
    /// IO-Link subindex for minimum cycle time.
    /// </summary>
    public const byte CSUBINDEX_IOLINKMINCYCLETIME = 2;
    
    /// <summary>
    /// IO-Link subindex for protocol version.
    /// </summary>
    public const byte CSUBINDEX_IOLINKPROTOCOLVERSION = 4;

    /// <summary>
    /// IO-Link subindex for data input length.
    /// </summary>
    public const byte CSUBINDEX_IOLINKDATAINPUT = 5;

    /// <summary>
    /// IO-Link subindex for data output length.
    /// </summary>
    public const byte CSUBINDEX_IOLINKDATAOUTPUT = 6;

    /// <summary>
    /// IO-Link subindex for vendor id 1.
    /// </summary>
    public const byte CSUBINDEX_VENDOR_ID1 = 7;

    /// <summary>
    /// IO-Link subindex for vendor id 2.
    /// </summary>
    public const byte CSUBINDEX_VENDOR_ID2 = 8;

    /// <summary>
    /// IO-Link subindex for device id 1.
    /// </summary>
    public const byte CSUBINDEX_DEVICE_ID1 = 9;

    /// <summary>
    /// IO-Link subindex for device id 2.
    /// </summary>
    public const byte CSUBINDEX_DEVICE_ID2 = 10;

    /// <summary>
    /// IO-Link subindex for device id 3.
    /// </summary>
    public const byte CSUBINDEX_DEVICE_ID3 = 11;
    
    /// <summary>
    /// IO-Link subindex for function id 1.
    /// </summary>
    public const byte CSUBINDEX_FUNCTION_ID1 = 12;
    
    /// <summary>
    /// IO-Link subindex for function id 2.
    /// </summary>
    public const byte CSUBINDEX_FUNCTION_ID2 = 13;


    // LEC-related constants
    public const int CLECCOLOR_GRAY = 0;
    /// <summary>
    /// Base colour codes sit in the low nibble, which CLECCOLOR_COLOR masks out.
    /// </summary>
    public const int CLECCOLOR_YELLOW = 1;
    public const int CLECCOLOR_GREEN = 2;
    public const int CLECCOLOR_BLUE = 3;
    public const int CLECCOLOR_WHITE = 4;
    public const int CLECCOLOR_RED = 5;
    /// <summary>
    /// Blinking forms are a base colour OR CLECCOLOR_FLASH: 0x80 | 1 gives 0x81.
    /// </summary>
    public const int CLECCOLOR_YELLOW_BLINK = 0x81;
    public const int CLECCOLOR_GREEN_BLINK = 0x82;
    /// <summary>
    /// Adding CLECCOLOR_FLASH_MODE1 as well gives the second blink form: 0x80 | 0x40 | 1 gives
    /// 0xC1.
    /// </summary>
    public const int CLECCOLOR_YELLOW_BLINK1 = 0xC1;
    public const int CLECCOLOR_GREEN_BLINK1 = 0xC2;
    public const int CLECCOLOR_FLASH = 0x80;
    public const int CLECCOLOR_FLASH_MODE1 = 0x40;
    /// <summary>
    /// Masking a code with this gives back the base colour: 0xC2 &amp; 0x0F gives 2.
    /// </summary>
    public const int CLECCOLOR_COLOR = 0x0F;



    /// <summary>
    /// text color for values to be written.
    /// </summary>
    public static readonly Color CCOLOR_TOBEWRITTEN = Color.Blue;

    /// <summary>
    /// valid characters for all decimal fields.
    /// </summary>
    public static readonly string CVALIDDECCHARS="01234567890.,";

    /// <summary>
    /// valid characters for all integer fields.
    /// </summary>
    public static readonly string CVALIDINTCHARS="01234567890";

    /// <summary>
    /// messageconstant for resetting to defaults. content is defined in DTM.
    /// </summary>
    public const string CMSG_RESETTODEFAULTS="MsgResetToDefaults";

    /// <summary>
    /// messageconstant for resetting dtm to defaults. content is defined in DTM.
    /// </summary>
    public const string CMSG_RESETDTMTODEFAULTS="MsgResetDtmToDefaults";

    /// <summary>
    /// error information when writing wasn't done successfully.
    /// </summary>
    public const string CMSG_WRITEERROR="MsgWriteError";

    /// <summary>
    /// error information when reading wasn't done successfully.
    /// </summary>
    public const string CMSG_READERROR="MsgReadError";

    /// <summary>
    /// error information when checking current loop is not supported by device (mA output).
    /// </summary>
    public const string CMSG_CURRENTLOOPNOTSUPPORTED="MsgCurrentLoopNotSupported";

    /// <summary>
    /// error information when the checking returned a communication error.
    /// </summary>
    public const string CMSG_DETERMINE_COMMERROR="MsgDetermineCommError";

    /// <summary>
    /// error information when checking was wrong.
    /// </summary>
    public const string CMSG_DETERMINE_ERROR="MsgDetermineError";

    /// <summary>
    /// error information uploading parameters from device.
    /// </summary>
    public const string CMSG_UPLOADERROR="MsgUploadError";

    /// <summary>
    /// error information downloading parameters to device.
    /// </summary>
    public const string CMSG_DOWNLOADERROR="MsgDownloadError";

    /// <summary>
    /// error information when checking current loop is not supported by device (mA output) for downloading.
    /// </summary>
    public const string CMSG_CURRENTLOOPNOTSUPPORTEDDOWNLOAD="MsgCurrentLoopNotSupportedDownload";

    /// <summary>
    /// error information when connecting to device was wrong.
    /// </summary>
    public const string CMSG_CONNECTERROR="MsgConnectError";

    // function id constants
    /// <summary>
    /// function id for configuration page.
    /// </summary>
    public const int CFUNCID_CONFIGURATION=100;
    /// <summary>
    /// function id for parameter dialog.
    /// </summary>
    public const int CFUNCID_PARAMETER=105;
    /// <summary>
    /// function id for about dialog.
    /// </summary>
    public const int CFUNCID_ABOUT=110;
     /// <summary>
    /// function id for distance dialog.
    /// </summary>
    public const int CFUNCID_DISTANCE=120;
    /// <summary>
    /// function id for trend dialog.
    /// </summary>
    public const int CFUNCID_TREND=125;
    /// <summary>
    /// function id for diagnosis dialog.
    /// </summary>
    public const int CFUNCID_DIAGNOSIS=130;
    /// <summary>
    /// function id for export dialog.
    /// </summary>
    public const int CFUNCID_EXPORT=140;
    /// <summary>
    /// function id for monitor dialog.
    /// </summary>
    public const int CFUNCID_MONITOR=150;
    /// <summary>
    /// function id for service dialog.
    /// </summary>
    public const int CFUNCID_SERVICE=160;
    /// <summary>
    /// function id for help dialog.
    /// </summary>
    public const int CFUNCID_HELP=190;



    /// <summary>
    /// Set attributes for each device, which supports IO-Link
    /// </summary>
    /// <param name="desc">description which holds the devicetype information of the base device type</param>
    /// <param name="datapath">path where the devicelist file is stored</param>
    /// <param name="version">version of the devicelist</param>
    /// <param name="versiondate">date of the devicelist</param>
    /// <returns>DTM info</returns>
    [ComVisible(false)]	
    internal static DeviceTypeInfo GetDTMInfo(CYLEVIO.CDeviceDesription desc, string datapath, string version, DateTime versiondate)
    {
      // The vendor id is the two vendor bytes as one word; with the defaults 0 and 1 the text is
      // "1". The device id packs three bytes into 24 bits; 16, 3 and 0 give 0x100300, so the text
      // is "1049344".
      DeviceTypeInfo dtmInfo = new DeviceTypeInfo(desc.DeviceName, 
                                                  "Dordevel+Quadalio",
                                                  Bit.MakeWord(desc.IoLinkVendorId1,desc.IoLinkVendorId2).ToString(), 
                                                  Bit.MakeDWord(Bit.MakeWord(0,desc.IoLinkDeviceId1),Bit.MakeWord(desc.IoLinkDeviceId2,desc.IoLinkDeviceId3)).ToString(),
                                                  "",
                                                  DTMACCESS.DTMACCESS_STANDARD,
                                                  version,
                                                  versiondate);

      // This category identifier must stay exactly as it is, because the bus category is matched
      // by it.
      dtmInfo.AddBusCategory("2C4CD8B8-D509-4ECB-94A7-019F12569C8B", "IO-LINK", COMMTYPE.IO_LINK);
      dtmInfo.AddLanguage(LANGUAGE_ID.LANGUAGE_EN);
      dtmInfo.AddLanguage(LANGUAGE_ID.LANGUAGE_DE);
      // The backslash is always added, so datapath should not end with one, or the path doubles
      // it.
      dtmInfo.SetIcon(datapath+"\\"+Consts.CDEV_ICON);

      return dtmInfo;
    }

  }
} //namespace

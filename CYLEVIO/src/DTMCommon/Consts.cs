using System;
using System.Runtime.InteropServices;
using System.Drawing;
using CWGenericBase;
using System.Text;
using System.Text.RegularExpressions;

namespace DTMCommon
{
  /// <summary>
  /// class for all constants needed in the DTM.
  /// </summary>
  [ComVisible(false)]	
  internal class Consts
  {
    /// <summary>
    /// Class ID of the class implementation.
    /// </summary>
    public const string CCLASSID="B0FBD622-F1C2-4481-97D3-EC9756B493AB";

    /// <summary>
    /// Program ID of the class implementation.
    /// </summary>
    public const string CPROGID="CyleVio";

    
    /// <summary>
    /// Name of the related device
    /// </summary>
    public const string CDEV_MODULE="VDM28";

    /// <summary>
    /// Group of the related device
    /// </summary>
    public const string CDEV_GROUP="VDM28 series";

    /// <summary>
    /// Name of the related device's vendor
    /// </summary>
    public const string CDEV_COMPANY="Dordevel+Quadalio";

    /// <summary>
    /// Copyright flag, indicated as © authors name
    /// </summary>
    public const string CDEV_COPYRIGHT="\u00A9 Dordevel+Quadalio GmbH";

    /// <summary>
    /// Service of the related device
    /// </summary>
    public const string CDEV_SERVICE="";

    /// <summary>
    /// link to the vendors site
    /// </summary>
    public const string CDEV_LINK="http://www.dordevel-quadalio.example";

    /// <summary>
    /// Icon of the related device. 
    /// Where to find it is depending on the resource (as used for Delivery C4 to be a 
    /// function of the app-path).
    /// </summary>
    public static readonly string CDEV_ICON="VDM28.ICO";

    /// <summary>
    /// Release date of the device.
    /// </summary>
    public static readonly DateTime CDEV_DATE=new DateTime(2019,6,12);

    /// <summary>
    /// DTM's version information
    /// </summary>
    public static readonly string CDEVDTM_VERSION = "1.0.3";

    /// <summary>
    /// the related versions. The Consts.CDEV_VERSION is the DTM's product version, which has to match with the related Setup's device version.
    /// </summary>
    public static readonly string CDEV_VERSION = CDEVDTM_VERSION+".2";

    /// <summary>
    /// Standard background color of the dialogs.
    /// If left out, the background color is the one of the parent form.
    /// </summary>
    public static readonly Color CCOLOR_DEFBACKCOLOR = Color.FromArgb(203,205,227);

    /// <summary>
    /// default dordevel+quadalio color.
    /// </summary>
    public static readonly Color CCOLOR_PFCOLOR = Color.FromArgb(70, 167, 150);

    /// <summary>
    /// GUI-Control ProgID for the parameter narrative (Content-Control).
    /// </summary>
    public const string CGUI_PROGID_PARAMETER="CyleVio.ParameterControl";

    /// <summary>
    /// GUI-Control ClassID for the parameter narrative (Content-Control).
    /// </summary>
    public const string CGUI_CLASSID_PARAMETER="3A215996-7642-43BF-AE2C-2D74DC96DFBD";

    /// <summary>
    /// GUI-Control ProgID for the about narrative (Modal Window).
    /// </summary>
    public const string CGUI_PROGID_ABOUT="CyleVio.AboutControl";

    /// <summary>
    /// GUI-Control ClassID for the about narrative (Modal Window).
    /// </summary>
    public const string CGUI_CLASSID_ABOUT="D39904C2-1126-499D-95F0-F5B09D4B8B34";

    /// <summary>
    /// GUI-Control ProgID for the trend narrative (non-modal Window).
    /// </summary>
    public const string CGUI_PROGID_TREND="CyleVio.TrendControl";

    /// <summary>
    /// GUI-Control ClassID for the trend narrative (non-modal Window).
    /// </summary>
    public const string CGUI_CLASSID_TREND="4622B2E1-BEFB-43FE-8179-74ECBEC2D84F";

    /// <summary>
    /// GUI-Control ProgID for the distance narrative (non-modal Window).
    /// </summary>
    public const string CGUI_PROGID_DISTANCE="CyleVio.DistanceControl";

    /// <summary>
    /// GUI-Control ClassID for the distance narrative (non-modal Window).
    /// </summary>
    public const string CGUI_CLASSID_DISTANCE="3F683113-5180-429F-B2BA-3641506EA56B";

    /// <summary>
    /// GUI-Control ProgID for the diagnosis narrative (Content-Control).
    /// </summary>
    public const string CGUI_PROGID_DIAGNOSIS="CyleVio.DiagnosisControl";

    /// <summary>
    /// GUI-Control ClassID for the diagnosis narrative (Content-Control).
    /// </summary>
    public const string CGUI_CLASSID_DIAGNOSIS="5E1F3A37-3C5B-4045-8BF7-61C1427B4864";

    /// <summary>
    /// GUI-Control ProgID for the service narrative (Modal Window).
    /// </summary>
    public const string CGUI_PROGID_SERVICE="CyleVio.ServiceControl";

    /// <summary>
    /// GUI-Control ClassID for the service narrative (Modal Window).
    /// </summary>
    public const string CGUI_CLASSID_SERVICE="EB5D1092-4210-417C-B4AA-B8F6FA3CAF68";


    /// <summary>
    /// constructor, can be empty. 
    /// </summary>
    public Consts()
    {
    }
  }


  /// <summary>
  /// tool functions.
  /// </summary>
  internal class CToolFunctions
  {
    /// <summary>
    /// converts a string into a byte array. 
    /// The usage of unicode strings doesn't make sence, 
    /// because Ascii characters only are needed as device commands and responses. 
    /// </summary>
    /// <param name="data">string which should be converted.</param>
    /// <returns>bytearray of the string.</returns>
    public static byte[] StringToByte ( string data )
    {
      // ASCII.GetBytes turns every non-ASCII character into '?', and a null string throws.
      return System.Text.Encoding.ASCII.GetBytes(data);
    }


    /// <summary>
    /// converts a bytearray into a string unil terminating 0x0 byte.
    /// This function only handles bytearrays with ascii characters in it. 
    /// </summary>
    /// <param name="data">bytearray which should be converted.</param>
    /// <returns>string of the bytearray.</returns>
    public static string ByteToString ( byte[] data )
    {
      // A null array returns the empty string, not null.
      string restxt="";
      if (data!=null)
      {
        restxt = System.Text.Encoding.ASCII.GetString(data);
        // Everything from the first NUL onward is dropped, so "AB\0CD" gives "AB".
        int terminatorpos = restxt.IndexOf("\0");
        if (terminatorpos>=0)
        {
          restxt=restxt.Substring(0,terminatorpos);
        }
      }
      return restxt;
    }


    /// <summary>
    /// converts a hex string into an integer.
    /// </summary>
    /// <param name="data">hex string which should be converted.</param>
    /// <returns>integer value of the hex string.</returns>
    internal static int HexStringToInt(string data)
    {
      // A null string gives 0 from Convert, and bad text or overflow is caught and also gives 0,
      // so 0 is ambiguous to callers.
      int scale = 0;
      try
      {
        scale = Convert.ToInt32(data,16);
      }
      catch
      {
        scale = 0;
      }
      return scale;
    }


    /// <summary>
    /// converts an object into an integer.
    /// </summary>
    /// <param name="data">object which should be converted.</param>
    /// <returns>integer value of the object.</returns>
    internal static int ToInt(object data)
    {
      int scale = 0;
      if (data is string)
      {
        // Only plain digits with an optional leading minus pass. "+5", "1.5", "1e3" and an empty
        // string are never parsed and give 0.
        string val = ((string)data).Trim();
        bool valid = false;
        if (val.StartsWith("-"))
        {
          valid = Regex.IsMatch(val.Substring(1),"^[0-9]+$");
        }
        else
        {
          valid = Regex.IsMatch(val,"^[0-9]+$");
        }
        if (valid)
        {
          try
          {
            // Convert gets the untrimmed string, so the result rests on Convert.ToInt32 accepting
            // surrounding white space. Values past Int32 range are caught and give 0.
            scale = Convert.ToInt32(data);
          }
          catch
          {
            scale = 0;
          }
        }
      }
      else
      {
        try
        {
          // null converts to 0, and failed casts or overflow also give 0.
          scale = Convert.ToInt32(data);
        }
        catch
        {
          scale = 0;
        }
      }
      return scale;
    }


    /// <summary>
    /// converts an object into a byte.
    /// </summary>
    /// <param name="data">object which should be converted.</param>
    /// <returns>byte value of the object.</returns>
    internal static byte ToByte(object data)
    {
      byte scale = 0;
      if (data is string)
      {
        string val = ((string)data).Trim();
        bool valid = false;
        // There is no sign branch, so any negative text gives 0.
        valid = Regex.IsMatch(val,"^[0-9]+$");
        if (valid)
        {
          try
          {
            // Digits above 255 make Convert.ToByte overflow, which is caught and gives 0.
            scale = Convert.ToByte(data);
          }
          catch
          {
            scale = 0;
          }
        }
      }
      else
      {
        try
        {
          scale = Convert.ToByte(data);
        }
        catch
        {
          scale = 0;
        }
      }
      return scale;
    }


    /// <summary>
    /// converts an object into a float.
    /// </summary>
    /// <param name="data">object which should be converted.</param>
    /// <returns>float value of the object.</returns>
    internal static float ToFloat(object data)
    {
      float scale = 0;
      try
      {
        // Convert.ToSingle on a string follows the current culture, so "1,5" and "1.5" can read
        // differently on other locales.
        scale = Convert.ToSingle(data);
      }
      catch
      {
        scale = 0;
      }
      return scale;
    }


    /// <summary>
    /// converts a .12f string (1.35) into an float (sample 1.35f).
    /// </summary>
    /// <param name="data">string which should be converted.</param>
    /// <returns>float of the string.</returns>
    internal static float ToUltraFloat(string data)
    {
      float scaledata=0;
      int  intpart = 0;
      int  decpart = 0;

      try
      {
        // The sign is taken before NextString removes the integer part and the dot from data,
        // so data then holds only the fraction.
        bool negative = data.Trim().StartsWith("-");
        intpart = ToInt(CToolFunctions.NextString(ref data,"."));
        if (data!="")
        {
          // The fraction is kept to two digits with no rounding: "1.359" gives 1.35 and "1.3" is
          // padded to "30", giving 1.30.
          if (data.Length>1)
          {
            data = data.Substring(0,2);
          }
          else
          {
            data += "0";
          }
          // A fraction that is not plain digits gives 0, so "1.ab" reads as 1.
          decpart = ToInt(data);
        }
        // The fraction takes the sign of the text: "-1.50" gives -1.5 and "-0.5" gives -0.5.
        scaledata = intpart+((float)(negative ? -decpart : decpart)/100);
      }
      catch
      {
        scaledata = 0;
      }
      return scaledata;
    }


    /// <summary>
    /// converts a float (sample 1.35f) into a .12f string (1.35).
    /// </summary>
    /// <param name="data">float which should be converted.</param>
    /// <returns>string of the float.</returns>
    internal static string FloatToUltraString(float data)
    {
      string  scaledata="";
      int  intpart = 0;
      int  decpart = 0;

      try
      {
        // The cast truncates toward zero, so -1.35f gives an integer part of -1.
        intpart = (int)(data);
        // The difference is taken in decimal, so float error cannot cut a step away: 1.05f gives
        // 5 hundredths, not 4.
        decpart = (int)(((decimal)data-intpart)*100);
        // Two digits without sign: 1.05f gives "05" and -1.35f gives "35".
        scaledata = Math.Abs(decpart).ToString("00");
        if (scaledata.Length>1)
        {
          scaledata = scaledata.Substring(0,2);
        }
        // A zero fraction gives only the integer text: 2.0f gives "2", with no ".0".
        if (ToInt(scaledata)==0)
        {
          scaledata= "";
        }
        else
        {
          scaledata= "."+scaledata;
        }
        // A value between -1 and 0 has the integer part 0, so its sign is written here.
        scaledata = ((data<0 && intpart==0) ? "-" : "")+intpart.ToString()+scaledata;
      }
      catch
      {
        scaledata = "";
      }
      return scaledata;
    }


    /// <summary>
    /// converts a float (sample 1.35f) into a .12f string (1.3) for failure amplifier.
    /// </summary>
    /// <param name="data">float which should be converted.</param>
    /// <returns>string of the float.</returns>
    internal static string FloatToUltraFailureAmpString(float data)
    {
      string  scaledata="";
      int  intpart = 0;
      int  decpart = 0;

      try
      {
        intpart = (int)(data);
        decpart = (int)(((decimal)data-intpart)*100);
        // Two digits without sign, of which the first is the tenths: 1.35f gives "1.3" and
        // 1.05f gives "1.0".
        scaledata = Math.Abs(decpart).ToString("00");
        scaledata = scaledata.Substring(0,1);
        // Unlike FloatToUltraString the dot is always written, so 2.0f gives "2.0".
        scaledata = "."+scaledata;
        scaledata = ((data<0 && intpart==0) ? "-" : "")+intpart.ToString()+scaledata;
      }
      catch
      {
        scaledata = "";
      }
      return scaledata;
    }


    /// <summary>
    /// Converts 4 bytes in a bytearray into a unsigned integer.
    /// Four bytes in bytearray can be also two words in bytearray or two dwords in array.
    /// </summary>
    /// <param name="barray">bytearray.</param>
    /// <param name="startindex">start index of the bytes in the bytearray.</param>
    /// <returns>unsigned integer value of the bytearray.</returns>
    internal static uint BigEndianBytesToUint (byte[] barray, int startindex)
    {
      uint data=0;
      // A null array or fewer than four bytes from startindex gives 0, the same result as a real
      // zero. A negative startindex is not caught.
      if ((barray!=null) && (barray.Length>=startindex+4))
      {
        byte[] value = new byte[4];
        // The bytes are reversed before BitConverter, so this only decodes big-endian bytes on a
        // little-endian host. {0x00,0x00,0x01,0x02} gives 0x0102.
        value[0] = barray[3+startindex];
        value[1] = barray[2+startindex];
        value[2] = barray[1+startindex];
        value[3] = barray[0+startindex];
        data = BitConverter.ToUInt32(value,0);
      }
      return data;
    }


    /// <summary>
    /// Converts an unsigned integer into a bytearray.
    /// </summary>
    /// <param name="uidata">unsigned integer.</param>
    /// <returns>bytearray of the unsigned integer.</returns>
    internal static byte[] BigEndianUintToByteArray(uint uidata)
    {
      byte[] res = new byte[4];
      byte[] intres=null;
      // GetBytes follows host byte order; the reversal after it assumes a little-endian host.
      // 0x0102 gives {0,0,1,2}.
      intres = BitConverter.GetBytes(uidata);
      res[0] = intres[3];
      res[1] = intres[2];
      res[2] = intres[1];
      res[3] = intres[0];
      return res;
    }


    /// <summary>
    /// Converts 4 bytes in a bytearray into an integer.
    /// Four bytes in bytearray can be also two words in bytearray or two dwords in array.
    /// </summary>
    /// <param name="barray">bytearray.</param>
    /// <param name="startindex">start index of the bytes in the bytearray.</param>
    /// <returns>integer value of the bytearray.</returns>
    internal static int BigEndianBytesToInt (byte[] barray, int startindex)
    {
      int data=0;
      // Short input gives 0, which cannot be told apart from a decoded zero.
      if ((barray!=null) && (barray.Length>=startindex+4))
      {
        byte[] value = new byte[4];
        value[0] = barray[3+startindex];
        value[1] = barray[2+startindex];
        value[2] = barray[1+startindex];
        value[3] = barray[0+startindex];
        // The top bit of the first byte becomes the sign: {0xFF,0xFF,0xFF,0xFE} gives -2.
        data = BitConverter.ToInt32(value,0);
      }
      return data;
    }


    /// <summary>
    /// Converts an integer into a bytearray.
    /// </summary>
    /// <param name="idata">integer.</param>
    /// <returns>bytearray of the integer.</returns>
    internal static byte[] BigEndianIntToByteArray(int idata)
    {
      byte[] res = new byte[4];
      byte[] intres=null;
      // The same reversal as the unsigned form; -2 gives {0xFF,0xFF,0xFF,0xFE}.
      intres = BitConverter.GetBytes(idata);
      res[0] = intres[3];
      res[1] = intres[2];
      res[2] = intres[1];
      res[3] = intres[0];
      return res;
    }


    /// <summary>
    /// reads the incoming string up to a given termination sign.
    /// While reading through the string, the read data is deleted in the original string.
    /// </summary>
    /// <param name="txt">string to be read from. This string will be changed by deleting paths allready readed.</param>
    /// <param name="sign">termination string.</param>
    /// <returns>read string until termination marker.</returns>
    internal static string NextString (ref string txt,string sign)
    {
      int ipos;
      string values="";
      // A null txt throws here. An empty sign matches at 0, so the result is empty and txt is only
      // trimmed.
      ipos = txt.IndexOf(sign);
      if (ipos>=0)
      {
        // Only the first match counts: "a|b|c" with "|" returns "a" and leaves "b|c".
        values = txt.Substring(0,ipos);
        txt    = txt.Substring(ipos+sign.Length);
      }
      else
      {
        // nicht mehr vorhanden, alles holen
        values = txt;
        // With no separator the whole rest is returned and txt becomes empty, which ends the
        // caller's loops.
        txt = "";
      }
      // Both the rest and the result are trimmed, so spaces around separators are lost.
      txt    = txt.Trim();
      return values.Trim();
    }


    /// <summary>
    /// gets a label depending on the sepcific language.
    /// </summary>
    /// <param name="resource">Multilinguai resource.</param>
    /// <param name="scope">scope/tag of the label</param>
    /// <param name="entryname">entryname of the label</param>
    /// <param name="defvalue">default value, if the label does not exist.</param>
    /// <param name="filldata">three possible values are added for the label.</param>
    /// <param name="doxmltagging">specifies if xml tagging should be done or not.</param>
    /// <returns>Label from the datafile/resource.</returns>
    internal static string GetLabel(PacResource resource, string scope, string entryname, string defvalue, string filldata, bool doxmltagging)
    {
      string retlabel="";
      int fillindex = 1;

      // Null and empty labels both fall back to defvalue. A null defvalue would then throw on
      // Replace.
      retlabel = resource.GetResourceLabel(scope,entryname);
      if (retlabel==null)
      {
        retlabel = defvalue;
      }
      else if (retlabel == "")
      {
        retlabel = defvalue;
      }
      
      // Turns the literal two-character sequence backslash-n from the resource into a real line
      // break.
      retlabel = retlabel.Replace("\\n", "\n");
      if (doxmltagging)
      {
        // Only double quotes are escaped; other XML special characters go through unchanged.
        retlabel = retlabel.Replace("\"", "&quot;");
      }
      
      // A null filldata never equals "" and makes NextString throw. Parts split at "|" replace
      // %s1, %s2 and on in order.
      while (filldata!="")
      {
        // Replace is plain text, so "%s1" also matches the start of "%s10"; with ten or more
        // parts, %s10 is broken by the first pass.
        retlabel = retlabel.Replace("%s"+fillindex.ToString(),NextString(ref filldata,"|"));
        fillindex++;
      }

      return retlabel; 
    }


    /// <summary>
    /// gets a label depending on the sepcific language.
    /// </summary>
    /// <param name="resource">Multilinguai resource.</param>
    /// <param name="entryname">entryname of the label</param>
    /// <param name="defvalue">default value, if the label does not exist.</param>
    /// <param name="doxmltagging">specifies if xml tagging should be done or not.</param>
    /// <returns>Label from the datafile/resource.</returns>
    internal static string GetLabel(PacResource resource, string entryname, string defvalue, bool doxmltagging)
    {
      string retlabel="";
      // This overload has no scope and no placeholder filling.
      retlabel = resource.GetResourceLabel(entryname);
      if (retlabel==null)
      {
        retlabel = defvalue;
      }
      else if (retlabel == "")
      {
        retlabel = defvalue;
      }
      
      retlabel = retlabel.Replace("\\n", "\n");
      if (doxmltagging)
      {
        retlabel = retlabel.Replace("\"", "&quot;");
      }

      return retlabel; 
    }


    /// <summary>
    /// gets a label depending on the sepcific language.
    /// </summary>
    /// <param name="resource">Multilinguai resource.</param>
    /// <param name="menustr">entryname of the label.</param>
    /// <returns>Label from the datafile/resource.</returns>
    internal static string GetLabel(PacResource resource, string menustr)
    {
      // A missing label shows as the entry name wrapped in '#', so it can be spotted on screen.
      return GetLabel(resource,menustr,"#"+menustr+"#",true); 
    }


    /// <summary>
    /// Shows an error message to the user, where the argument contain the group entry.
    /// </summary>
    /// <param name="dtm">reference to the DTM interface.</param>
    /// <param name="entryname">reference to entryname in the resource data.</param>
    /// <param name="filldata">reference to the arguments to be put in the resource data.</param>
    internal static void ShowErrorMessage(CWBaseDTM dtm, string entryname, string filldata)
    {
      // XML tagging is off here, so quotes reach the error text unescaped.
      string  txt = GetLabel(dtm.Resource, entryname, "#"+entryname+"#", false);
      int  i=1;

      // Placeholders are filled the same way as in GetLabel, with the same %s1 and %s10 overlap.
      while (filldata!="")
      {
        txt = txt.Replace("%s"+i.ToString(),NextString(ref filldata,"|"));
        i++;
      }
      dtm.Events.OnErrorMessage(txt);
    }


    /// <summary>
    /// Executes the shellcommand according to filename, StartInfo.ErrorDialog=true.
    /// </summary>
    /// <param name="file">File to open in WINDOWS.</param>
    /// <returns>operation succeeded or not.</returns>
    internal static bool RunShellExecute(string file)
    {
      bool retvalue=false;
      System.Diagnostics.Process myProcess = new System.Diagnostics.Process();

      // ErrorDialog only has effect with UseShellExecute; when the launch fails, Windows shows its
      // own dialog.
      myProcess.StartInfo.ErrorDialog=true;
      myProcess.StartInfo.FileName = file;
      myProcess.StartInfo.UseShellExecute = true;
      try
      {
        // Any failure to launch is swallowed and shows only as false.
        myProcess.Start();
        retvalue=true;
      }
      catch
      {
      }
      myProcess.Dispose();

      return retvalue;
    }
  } //CToolFunctions
} //namespace

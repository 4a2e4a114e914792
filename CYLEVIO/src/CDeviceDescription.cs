using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using CWGenericBase;
using CYLEVIO; 

namespace CYLEVIO
{
  /// <summary>
  /// Description of one device according to the datafile DEVICELIST.XML
  /// </summary>
  [ComVisible(false)]	
  internal class CDeviceDesription:SELBERO.DTM.General.BaseClass
  {
    #region private members
    private string m_DeviceName = "";
    private string m_DeviceId = "";
    private string m_DefFilename = "";
    private string m_RangeFilename = "";
    private string m_HelpFilename = "";
    private string m_DefHelpFilename = "";
    private byte m_IoLinkVendorId1;
    private byte m_IoLinkVendorId2 = DTMCommon.DTMConsts.CDEV_VENDORID2;
    private byte m_IoLinkDeviceId1 = DTMCommon.DTMConsts.CDEV_DEVICEID1;
    private byte m_IoLinkDeviceId2 = DTMCommon.DTMConsts.CDEV_DEVICEID2;
    private byte m_IoLinkDeviceId3;
    private bool m_CurrentLoopFlag;
    private int  m_MeasurementDistance;
    #endregion


    #region constructors
    /// <summary>
    /// reads out the device description in devicelist.xml
    /// </summary>
    /// <param name="tracer">reference to the tracer.</param>
    /// <param name="deviceelement">reference to the element in DOM which represents the device description.</param>
    /// <param name="datapath">path to the location of the files inside the devicelist.xml file.</param>
    public CDeviceDesription(CWTracer tracer, XmlElement deviceelement, string datapath) : base(tracer)
    {
      // A missing attribute keeps the field default: the text fields stay empty, and the IO-Link
      // ids keep the same default bytes as DTMConsts.
      if (deviceelement.HasAttribute("Name"))
      {
        m_DeviceName = deviceelement.GetAttribute("Name");
      }
      if (deviceelement.HasAttribute("DeviceId"))
      {
        m_DeviceId = deviceelement.GetAttribute("DeviceId");
      }
      if (deviceelement.HasAttribute("DefValues"))
      {
        m_DefFilename = deviceelement.GetAttribute("DefValues");
        // File names are joined to datapath with no separator added, so datapath must already end
        // with a backslash, as LoadDeviceList makes sure.
        if (m_DefFilename!="")
        {
          m_DefFilename = datapath+m_DefFilename;
        }
      }
      if (deviceelement.HasAttribute("RangeValues"))
      {
        m_RangeFilename = deviceelement.GetAttribute("RangeValues");
        if (m_RangeFilename!="")
        {
          m_RangeFilename = datapath+m_RangeFilename;
        }
      }
      if (deviceelement.HasAttribute("HelpFile"))
      {
        m_HelpFilename = deviceelement.GetAttribute("HelpFile");
        if (m_HelpFilename!="")
        {
          m_HelpFilename = datapath+m_HelpFilename;
        }
      }
      if (deviceelement.HasAttribute("DefaultHelpFile"))
      {
        m_DefHelpFilename = deviceelement.GetAttribute("DefaultHelpFile");
        if (m_DefHelpFilename!="")
        {
          m_DefHelpFilename = datapath+m_DefHelpFilename;
        }
      }

      if (deviceelement.HasAttribute("CurrentLoopSupported"))
      {
        // Only "yes", in any case and with any spacing, turns it on; any other value leaves it
        // off.
        m_CurrentLoopFlag = deviceelement.GetAttribute("CurrentLoopSupported").Trim().ToUpper()=="YES";
      }
      if (deviceelement.HasAttribute("MeasurementDistance"))
      {
        // Text that is not a plain integer gives 0.
        m_MeasurementDistance = DTMCommon.CToolFunctions.ToInt(deviceelement.GetAttribute("MeasurementDistance"));
      }
      if (deviceelement.HasAttribute("IOLinkVendorId1"))
      {
        // Text that is not plain digits or is above 255 gives 0 silently, not the field default.
        m_IoLinkVendorId1 = DTMCommon.CToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkVendorId1"));
      }
      if (deviceelement.HasAttribute("IOLinkVendorId2"))
      {
        m_IoLinkVendorId2 = DTMCommon.CToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkVendorId2"));
      }
      if (deviceelement.HasAttribute("IOLinkDeviceId1"))
      {
        m_IoLinkDeviceId1 = DTMCommon.CToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkDeviceId1"));
      }
      if (deviceelement.HasAttribute("IOLinkDeviceId2"))
      {
        m_IoLinkDeviceId2 = DTMCommon.CToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkDeviceId2"));
      }
      if (deviceelement.HasAttribute("IOLinkDeviceId3"))
      {
        m_IoLinkDeviceId3 = DTMCommon.CToolFunctions.ToByte(deviceelement.GetAttribute("IOLinkDeviceId3"));
      }
    }
    #endregion

    #region overrides
    /// <summary>
    /// dispose function.
    /// </summary>
    /// <param name="disposing">dispose allowed.</param>
    /// <returns>succesful dispose.</returns>
    protected override bool Dispose(bool disposing)
    {
      // Holds nothing to release, so it always reports success and Dispose() stops finalization.
      return true;
    }
    #endregion

    #region public member
    /// <summary>
    /// returns whether the current loop is supported or not.
    /// </summary>
    internal bool CurrentLoopFlag
    {
      get{return m_CurrentLoopFlag;}
    }

    /// <summary>
    /// returns the device name.
    /// </summary>
    internal string DeviceName
    {
      get{return m_DeviceName;}
    }

    /// <summary>
    /// returns the device Id.
    /// </summary>
    internal string DeviceId
    {
      get{return m_DeviceId;}
    }

    /// <summary>
    /// returns the parameter filename (filename contains default resource).
    /// </summary>
    internal string DefFilename
    {
      get{return m_DefFilename;}
    }

    /// <summary>
    /// returns the parameter range filename.
    /// </summary>
    internal string RangeFilename
    {
      get{return m_RangeFilename;}
    }

    /// <summary>
    /// returns the help filename.
    /// </summary>
    internal string HelpFilename
    {
      get{return m_HelpFilename;}
    }

    /// <summary>
    /// returns the default help filename.
    /// </summary>
    internal string DefHelpFilename
    {
      get{return m_DefHelpFilename;}
    }

    /// <summary>
    /// returns the measurement distance.
    /// </summary>
    internal int MeasurementDistance
    {
      get{return m_MeasurementDistance;}
    }

    /// <summary>
    /// returns the IO-Link vendor id1.
    /// </summary>
    internal byte IoLinkVendorId1
    {
      get{return m_IoLinkVendorId1;}
    }

    /// <summary>
    /// returns the IO-Link vendor id2.
    /// </summary>
    internal byte IoLinkVendorId2
    {
      get{return m_IoLinkVendorId2;}
    }

    /// <summary>
    /// returns the IO-Link device id1.
    /// </summary>
    internal byte IoLinkDeviceId1
    {
      get{return m_IoLinkDeviceId1;}
    }

    /// <summary>
    /// returns the IO-Link device id2.
    /// </summary>
    internal byte IoLinkDeviceId2
    {
      get{return m_IoLinkDeviceId2;}
    }

    /// <summary>
    /// returns the IO-Link device id3.
    /// </summary>
    internal byte IoLinkDeviceId3
    {
      get{return m_IoLinkDeviceId3;}
    }

    #endregion
  }


  /// <summary>
  /// list of the device descriptions read from DEVICELIST.XML.
  /// </summary>
  [ComVisible(false)]	
  internal class CDeviceDesriptionList : SELBERO.DTM.General.BaseClass
  {
    #region members
    private const string CDEVICELISTFILE="DEVICELIST.XML";
    private Hashtable    m_DeviceList;
    private string       m_Version="";
    private DateTime     m_VersionDate=DateTime.MinValue;
    #endregion 

    #region constructor
    /// <summary>
    /// loads the file devicelist.xml from a specified path.
    /// </summary>
    /// <param name="tracer">reference to the tracer.</param>
    /// <param name="devicelistdir">path of the devicelist.</param>
    public CDeviceDesriptionList (CWTracer tracer, string devicelistdir) : base(tracer)
	  {
	  	LoadDeviceList(devicelistdir);
	  }
    #endregion

    #region overrides
    /// <summary>
    /// dispose function for the device description list.
    /// </summary>
    /// <param name="disposing">dispose allowed.</param>
    /// <returns>dispose allowed.</returns>
    protected override bool Dispose(bool disposing)
    {
      bool bRet=false;

      if (disposing)
      {
        try
        {
          // Clear can only fail here if the list is null; then the result stays false and the list
          // is kept.
          m_DeviceList.Clear();
          bRet = true;
        }
        catch
        {
        }
      }
      else
      {
      	// The finalizer path does not touch the table; it only drops the reference.
      	bRet = true;
      }
      if (bRet)
      {
        m_DeviceList=null;
      }

      return bRet;
    }
    #endregion

    #region public members
    /// <summary>
    /// returns the list of devicenames.
    /// </summary>
    /// <returns>list of the devicenames.</returns>
    internal string[] GetDeviceNameList()
    {
      string[]  list=null;
	  
      // Returns null after dispose, not an empty array, so callers must check for null.
      if (!this.IsDisposed)
      {
        int ii=0;
        list = new string[m_DeviceList.Count];
        // Hashtable order is not defined, so the names are not sorted or in file order.
        foreach(string key in m_DeviceList.Keys)
        {
          list[ii++] = key;
        }
      }
      return(list);
    }


    /// <summary>
    /// gets a devicedescription according  to the devicename out of the list.
    /// </summary>
    /// <param name="devicename">devicename to get</param>
    /// <returns></returns>
    internal CDeviceDesription GetDescriptionByName(string devicename)
    {
      CDeviceDesription desc=null;
	  
      // Unknown names and a disposed list both give null. The lookup is case-sensitive.
      if (!this.IsDisposed && m_DeviceList.Contains(devicename))
      {
        desc = m_DeviceList[devicename] as CDeviceDesription;
      }
      return(desc);
    }


	/// <summary>
	/// returns the count of entries.
	/// </summary>
    internal int Count
	{
		get
		{
			// Gives 0 after dispose, where the table is null.
			if (!IsDisposed)
			{
				return(m_DeviceList.Count);
			}
			return(0);
		}
	}

    /// <summary>
    /// returns the version string.
    /// </summary>
	internal string Version
	{
		get
		{
			return(m_Version);
		}
	}

    /// <summary>
    /// return the version date.
    /// </summary>
	internal DateTime VersionDate
	{
		get
		{
			return(m_VersionDate);
		}
	}
    #endregion

    #region private functions
    /// <summary>
    /// loads the device list from xml file according to the path.
    /// </summary>
    /// <param name="devicelistdir">path to the file to be read in.</param>
    private void LoadDeviceList(string devicelistdir)
    {
      string filename="";

      // A fresh empty table is made first, so a missing or broken file leaves an empty list and
      // not a null one.
      m_DeviceList = new Hashtable();

      // A null directory throws here. An empty one is left as it is, so the file is looked for in
      // the working directory.
      if ((devicelistdir.Length>0) && (!devicelistdir.EndsWith("\\")))
      {
        devicelistdir += "\\";
      }
	  
      filename = devicelistdir + CDEVICELISTFILE;
      // A missing file is not traced; the list just stays empty.
      if (File.Exists(filename))
      {
        XmlDocument	dom = new XmlDocument();
        XmlElement  descriptionroot=null;
        CDeviceDesription desc=null;

        // With no resolver, external entities and DTDs in the file are not fetched.
        dom.XmlResolver = null;
        try
        {
          dom.Load(filename);
        }
        catch (System.Exception e)
        {
          // A file that cannot be parsed is traced and leaves the list empty, with no exception
          // passed on.
          dom = null;
          Tracer.Exception(TRACE_MODULE.TRC_CVDTM,e);
        }

        if (dom!=null)
        {
          // XPath "//" finds the first DEVICES element anywhere in the document, not only at the
          // root.
          descriptionroot = (XmlElement)dom.DocumentElement.SelectSingleNode("//DEVICES");
          if (descriptionroot!=null && descriptionroot.HasAttribute("Version"))
          {
            m_Version = descriptionroot.GetAttribute("Version");
          }
          if (descriptionroot!=null && descriptionroot.HasAttribute("VersionDate"))
          {
            // Read as year/month/day with "/" between them: "2019/6/12" gives 12 June 2019.
            string txt = descriptionroot.GetAttribute("VersionDate");
            try
            {
              // The arguments are read left to right, so the three calls take year, month and day
              // in that order. A bad part gives 0, DateTime then throws, and the catch leaves
              // MinValue.
              m_VersionDate = new DateTime(DTMCommon.CToolFunctions.ToInt(DTMCommon.CToolFunctions.NextString(ref txt,"/")),
                                           DTMCommon.CToolFunctions.ToInt(DTMCommon.CToolFunctions.NextString(ref txt,"/")),
                                           DTMCommon.CToolFunctions.ToInt(DTMCommon.CToolFunctions.NextString(ref txt,"/")));
            }
            catch
            {
            }
          }
          if (descriptionroot!=null)
          {
            // Only the DEVICE elements are taken, so comment or text nodes under DEVICES are passed
            // over.
            foreach (XmlElement el in descriptionroot.SelectNodes("DEVICE"))
            {
              if (el.Name=="DEVICE")
              {
                desc = new CDeviceDesription(Tracer,el, devicelistdir);
                // Devices with no name are skipped, and for repeated names only the first one is
                // kept.
                if (desc.DeviceName!="" && !m_DeviceList.ContainsKey(desc.DeviceName))
                {
                  m_DeviceList.Add(desc.DeviceName,desc);
                }
              }
            }
          }
        }
      }
    }
    #endregion
  }
} //namespace

/*
 * Implements the COM-registered device DTM. The constructor loads the device description list,
 * creates the communication and business-object modules and registers label resources. The frame
 * then queries information, parameters, functions and documentation through the overridden
 * handlers. Function entries use language-dependent labels from GetLangString, so a language
 * change rebuilds them. Functions that have no control, Help and Export, are carried out in
 * HandleIDtm_InvokeFunctionRequest. Device identification XML is built from the description entry
 * that matches the requested name.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using SELBERO.DTM.General;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.DataTypes;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Printing;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;

namespace CYLEVIO
{
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("CyleVio.ModDtmMain")]
	[System.Runtime.InteropServices.Guid("B0FBD622-F1C2-4481-97D3-EC9756B493AB")]
	public class ModDtmMain : DeviceDTM, Jigfdt.Fdt100.IDtmInformation2 
	{
		# region ** com registration

		/// <summary>
		/// Registration and unregistration pass the same GUID as the class attribute, so the three
		/// values must stay identical.
		/// </summary>
		[System.Runtime.InteropServices.ComRegisterFunction()]
		public static void RegisterClass(System.String key)
		{
			CWBaseDTM.RegisterAll(key, "B0FBD622-F1C2-4481-97D3-EC9756B493AB");
		}
		[System.Runtime.InteropServices.ComUnregisterFunction()]
		public static void UnregisterClass(System.String key)
		{
			CWBaseDTM.UnregisterAll(key, "B0FBD622-F1C2-4481-97D3-EC9756B493AB");
		}

		# endregion 

		/// <summary>
		/// A failed device list or component initialisation only shows a message box, and
		/// construction continues either way. The language handler subscribed at the end keeps the
		/// function labels current.
		/// </summary>
		public ModDtmMain() : base()
		{
			Tracer.TraceIn();
			Configuration.ExportMode = EXPORT.DEVICE;

			m_DeviceDescriptionList = new CDeviceDesriptionList(Tracer, DtmDataPath);
			if (m_DeviceDescriptionList.Count <= 0)
				MessageBox.Show("Devicelist could not be initialized!");

			m_Communication = new DTMComm();
			m_BO = new DTMBO(DtmDataPath);

			if(!InitializeComponents(m_Communication, m_BO))
				MessageBox.Show("Environment could not be initialized!");

			Components.AddComponent("SDKManager", new XPComponent.CustomSDK1Manager.XPCustomManager());
			
			DTMStaticHelpers.LoadLabelModule(Components);

			Delegates.DelegateLanguageChanged += new DelegateLanguageChanged(LanguageChanged);

			Tracer.TraceOut();
		}

		internal CDeviceDesriptionList DeviceDescriptionList
		{
			get { return m_DeviceDescriptionList;}
		}

		# region ** general

		internal void ErrorMessage(string resname, string filltext)
		{
			string msg = GetLangStringMsg(resname, filltext);
			Events.OnErrorMessage(msg);
		}

		/// <summary>
		/// Resolves a resource text and fills numbered placeholders from a "|"-separated list; for
		/// example, with filltext "P1|Timeout", "%s1" becomes "P1" and "%s2" becomes "Timeout". The
		/// loop ends only because NextString consumes filltext. A missing resource yields "#Unknown
		/// message: name#".
		/// </summary>
		internal string GetLangStringMsg(string resname, string filltext)
		{
			string ret = "";
			string par;
			int i = 0;

			ret = Resource.GetResourceLabel(resname);
			if (ret == "")
			{
				ret = "Unknown message: " + resname;
				ret = "#" + ret + "#";
			}

			while (filltext != "")
			{
				i++;
				par = DTMCommon.CToolFunctions.NextString(ref filltext, "|");
				ret = ret.Replace("%s" + i.ToString().Trim(), par);			 
			}
			return ret;
		}


		/// <summary>
		/// A missing resource is shown as the default text wrapped in '#'.
		/// </summary>
		internal string GetLangString(string resname, string deftext)
		{
			string ret = "";

			ret = Resource.GetResourceLabel(resname);
			if (ret == "")
			{
				ret = "#" + deftext + "#";
			}
			return ret;
		}

		protected override bool CalculateParameters(ref ParameterInfo ParameterInfo)
		{
			bool ret = false;
			Tracer.TraceIn();

			ParameterInfo.Initialize(DtmDeviceName, "Dordevel+Quadalio", DTMACCESS.FULLVERSION, DTMCommon.Consts.CDEV_VERSION, DTMCommon.Consts.CDEV_DATE);
			ParameterInfo.AddLanguage(LANGUAGE_ID.LANGUAGE_EN);
			ParameterInfo.AddLanguage(LANGUAGE_ID.LANGUAGE_DE);
			ParameterInfo.AddBusCategory("2C4CD8B8-D509-4ECB-94A7-019F12569C8B", "IO-LINK", COMMTYPE.IO_LINK);
			// The tag shown by the frame is taken from the Tag variable. SetParameters writes
			// the incoming fdt:tag into that same variable.
			ParameterInfo.Tag = BOModule.GetObject(DATASET.WORKING, (int)VAR.Tag).String;
			
			ret = true;
			Tracer.TraceOut();
			return ret;
		}

		/// <summary>
		/// Builds the function menu. Only Measurement and Trend go into the sub-group; Diagnosis,
		/// Service, Help, Export and About sit at the top level. Help and Export have no control
		/// name, so selecting them is handled in HandleIDtm_InvokeFunctionRequest.
		/// </summary>
		protected override bool CalculateFunctions(ref FunctionInfo FuncInfo)
		{
			bool ret = false;
			Tracer.TraceIn();

			FunctionInfo sub = null;

			FuncInfo.AddStandardFunction(APPLIDS.DBAPP, "", "", (int)FUNCTION.PARAMETER, CWBaseDefinitions.STATUS.ALL, FEATURE.GUI | FEATURE.DOCUMENTATION, "", "", DATASET.WORKING, "CyleVio.ParameterControl");
			
				sub = FuncInfo.CreateFunctionGroup(APPLIDS.USER2, "", "", CWBaseDefinitions.STATUS.ALL);
					sub.AddUserFunction(GetLangString(VAR.MenuMeasurement.ToString(), "Measurement"), "", "", (int)FUNCTION.MEASUREMENT, CWBaseDefinitions.STATUS.ALL, FEATURE.GUI, "", "", DATASET.WORKING, "CyleVio.DistanceControl");
					sub.AddUserFunction(GetLangString(VAR.MenuTrend.ToString(), "Trend"), "", "", (int)FUNCTION.TREND, CWBaseDefinitions.STATUS.ALL, FEATURE.GUI, "", "", DATASET.WORKING, "CyleVio.TrendControl");
				FuncInfo.AddStandardFunction(APPLIDS.DIAGNOSIS, "", "", (int)FUNCTION.DIAGNOSIS, CWBaseDefinitions.STATUS.ALL, FEATURE.GUI, "", "", DATASET.WORKING, "CyleVio.DiagnosisControl");
			FuncInfo.AddUserFunction(GetLangString(VAR.MenuService.ToString(), "Service"), "", "", (int)FUNCTION.SERVICE, CWBaseDefinitions.STATUS.ALL, FEATURE.GUI, "", "", DATASET.WORKING, "CyleVio.ServiceControl");

			FuncInfo.AddUserFunction(GetLangString(VAR.MenuHelp.ToString(), "Help..."), "", "", (int)FUNCTION.HELP, CWBaseDefinitions.STATUS.ALL, FEATURE.NONE, "", "", DATASET.WORKING);
			FuncInfo.AddUserFunction(GetLangString(VAR.MenuExport.ToString(), "Export"), "", "", (int)FUNCTION.EXPORT, CWBaseDefinitions.STATUS.ALL, FEATURE.NONE, "", "", DATASET.WORKING);
			FuncInfo.AddUserFunction(GetLangString(VAR.MenuAbout.ToString(), "About ..."), "", "", (int)FUNCTION.ABOUT, CWBaseDefinitions.STATUS.ALL, FEATURE.GUI, "", "", DATASET.WORKING, "CyleVio.AboutControl");

			ret = true;
			Tracer.TraceOut();
			return ret;
		}

		#endregion 

		# region ** unmanaged override standard methods

		/// <summary>
		/// The business object is notified after the base class has loaded the data, so it works on
		/// the loaded values.
		/// </summary>
		protected override void Handle_LoadPersistentData(Hashtable xmlres)
		{
			Tracer.TraceIn();
			base.Handle_LoadPersistentData(xmlres);
			m_BO.OnPersistentDataLoaded();
			Tracer.TraceOut();
		}

		/// <summary>
		/// The device description list is disposed here; the other two modules are only released
		/// before the base cleanup.
		/// </summary>
		protected override bool ReleaseComponents()
		{
			m_Communication = null;
			m_BO = null;
			if (m_DeviceDescriptionList != null)
			{
				m_DeviceDescriptionList.Dispose();
				m_DeviceDescriptionList = null;
			}
			return base.ReleaseComponents ();
		}

		/// <summary>
		/// Export writes a file and always reports completion through OnInvokedFunctionFinished.
		/// Help builds the help file path by replacing "$(LCID)" with the language id in hex (1031
		/// gives "407"). It falls back to the default help file when that path does not exist, and
		/// it reports no completion event. Any other id returns false.
		/// </summary>
		protected override bool HandleIDtm_InvokeFunctionRequest(string invokeId, System.Int64 functionId, string functionCall)
		{
			bool ret = false;
			Tracer.TraceIn();
			bool evsend = false;
			string infilename = "";

			switch (functionId)
			{
				case (long)FUNCTION.EXPORT:
				{
					CExportImportDeviceData export = new CExportImportDeviceData(Tracer, this);
					ret = export.ExportToFile();
					export = null;
					evsend = true;
					break;
				}
				case (long)FUNCTION.HELP:
				{
					infilename = ((DTMBO)BOModule).HelpFile.Replace("$(LCID)", LanguageId.ToString("X"));
					if (! System.IO.File.Exists(infilename))
					{
						infilename = ((DTMBO)BOModule).DefHelpFile.Replace("$(LCID)", LanguageId.ToString("X"));
					}
					ret = DTMCommon.CToolFunctions.RunShellExecute(infilename);
					break;
				}
				default:
				{
					break;
				}
			}

			if (evsend)
			{
				Events.OnInvokedFunctionFinished(invokeId, ret);
			}

			Tracer.TraceOut();
			return ret;
		}

		/// <summary>
		/// The version and date come from the device description list when it supplies them,
		/// otherwise from the built-in constants. One device type entry is added for each described
		/// device name.
		/// </summary>
		protected override void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo)
		{
			Tracer.TraceIn();
			string[] devices = null;
			string vers = DTMCommon.Consts.CDEV_VERSION;
			DateTime vdate = DTMCommon.Consts.CDEV_DATE;

			if (m_DeviceDescriptionList.Version != "")
			{
				vers = m_DeviceDescriptionList.Version;
			}
			if (m_DeviceDescriptionList.VersionDate > DateTime.MinValue)
			{
				vdate = m_DeviceDescriptionList.VersionDate;
			}

			DtmInfo.Initialize("VDM28", "Dordevel+Quadalio", DTMACCESS.FULLVERSION, vers, vdate);

			devices = m_DeviceDescriptionList.GetDeviceNameList();
			if (devices != null)
			{
				for (int i=0; i < devices.Length; i++)
				{
					DtmInfo.AddDeviceType(DTMCommon.DTMConsts.GetDTMInfo(m_DeviceDescriptionList.GetDescriptionByName(devices[i]), DtmDataPath, vers, vdate));
				}
			}
			Tracer.TraceOut();
		}


		#region ** documentation

		/// <summary>
		/// Only the parameter function produces documentation; any other id returns false. An empty
		/// print XML also counts as failure.
		/// </summary>
		protected override bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation)
		{
			bool ret = false;
			Tracer.TraceIn();

			string printid = "";
			PrintRootMenu printStruct;

			switch (functionId)
			{
				case (int)FUNCTION.PARAMETER:
				{
					printid = VAR.MenuParameter.ToString();
					break;
				}
			}

			if (printid != "")
			{
				printStruct = ((BaseBo)BOModule).GetPrintMenu(printid);
				if (printStruct != null)
				{
					strXMLFDTDocumentation = printStruct.GetPrintXml(this);
					ret = (strXMLFDTDocumentation != "");
				}
			}

			Tracer.TraceOut();
			return ret;
		}

		#endregion 

		protected override bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument)
		{
			bool ret = false;
			Tracer.TraceIn();
		
			XmlSeeker seeker = new  XmlSeeker(FdtXmlDocument);
			System.Xml.XmlNode node = null;

			// Without an fdt:tag attribute, the Tag variable keeps its previous value.
			node = seeker.SelectSingleNode("//x:FDT/x:DtmDevice/@fdt:tag");
			if (node != null)
			{
				CWGenericDataType varobj = m_BO.GetObject(DATASET.WORKING, (int)VAR.Tag);
				varobj.Value = node.InnerText;
				varobj.Status = OBJECT_STATUS.NORMAL;
			}

			// The tag is stored before the base class processes the document, so the base handling
			// already sees the new Tag.
			ret = base.HandleIDtmParameter_SetParameters(parameterPath, FdtXmlDocument);

			Tracer.TraceOut();
			return ret;
		}

		/// <summary>
		/// Returns an empty DeviceIdentifications element unless the requested name matches a
		/// description. On a match, the manufacturer id is made from the two vendor bytes. The
		/// device type id combines a zero byte with the three device-id bytes into one 32-bit
		/// value. All revision and product fields accept any value through the ".*" patterns.
		/// </summary>
		protected override string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId)
		{
			string ret = "<?xml version=\"1.0\" ?>\n<FDT xmlns=\"x-schema:FDTIOLinkDeviceTypeIdentSchema.xml\" xmlns:iolinkident=\"x-schema:FDTIOLinkIdentSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">\n <DeviceIdentifications fdt:busCategory=\"2C4CD8B8-D509-4ECB-94A7-019F12569C8B\" >\n";
		
			XmlSeeker seeker = new XmlSeeker(request);
			System.Xml.XmlNode node = null;

			node = seeker.SelectSingleNode("//x:FDT/fdt:DtmDeviceType/fdt:VersionInformation/@name");
			if (node != null)
			{
				CDeviceDesription desc = m_DeviceDescriptionList.GetDescriptionByName(node.Value);
				if (desc != null)
				{
					ret += "   <DeviceIdentification iolinkident:idDTMSupportLevel=\"specificSupport\" >\n"+
						"     <IdManufacturer fdt:manufacturerId=\"" + DTMCommon.Bit.MakeWord(desc.IoLinkVendorId1, desc.IoLinkVendorId2).ToString() + "\" />\n"+
						"     <IdTypeID fdt:deviceTypeId=\"" + DTMCommon.Bit.MakeDWord(DTMCommon.Bit.MakeWord(0, desc.IoLinkDeviceId1), DTMCommon.Bit.MakeWord(desc.IoLinkDeviceId2, desc.IoLinkDeviceId3)).ToString() + "\"/>\n"+
						"     <IdBusProtocolVersion iolinkident:iolinkRevision=\"\">\n        <iolinkident:RegExpr match=\".*\"/>\n     </IdBusProtocolVersion>\n"+
						"     <FunctionId iolinkident:functionId=\"\">\n        <iolinkident:RegExpr match=\".*\"/>\n     </FunctionId>\n"+
						"     <IdHardwareRevision iolinkident:hardwareRevision=\"\">\n        <iolinkident:RegExpr match=\".*\"/>\n     </IdHardwareRevision>\n"+
						"     <IdSoftwareRevision iolinkident:firmwareRevision=\"\">\n        <iolinkident:RegExpr match=\".*\"/>\n     </IdSoftwareRevision>\n"+
						"     <ProductId iolinkident:productId=\"\">\n        <iolinkident:RegExpr match=\".*\"/>\n     </ProductId>\n"+
						"   </DeviceIdentification>\n";
				}
			}
			ret += "  </DeviceIdentifications>\n</FDT>";
			return ret;
		}

		#endregion 

		# region ** dtm event delegates

		/// <summary>
		/// Explicit interface implementation that forwards to the base class method.
		/// </summary>
		string Jigfdt.Fdt100.IDtmInformation2.GetDeviceIdentificationInformation(string request, string protocolId){
			return base.GetDeviceIdentificationInformation(request, protocolId);
		}

		/// <summary>
		/// Rebuilding the functions makes the menu labels from GetLangString use the new language.
		/// </summary>
		private void LanguageChanged(int languageId)
		{
			Tracer.TraceIn();
			m_LanguageId = languageId;
			RecalculateFunctions(true);
			Tracer.TraceOut();
		}
		# endregion
		/// <summary>
		/// These modules are created in the constructor and cleared in ReleaseComponents.
		/// </summary>
		private DTMComm m_Communication;
		private DTMBO m_BO;
		private int m_LanguageId;

		private CDeviceDesriptionList m_DeviceDescriptionList;
	}
}

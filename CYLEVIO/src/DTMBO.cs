/*
 * Holds the variable model of one IO-Link device and moves values between it, the connected device
 * and the host frame. OnInitializeDataset registers every variable, builds the print menu tree and
 * loads defaults from the matching device description. Frame state changes then lock or unlock
 * online-only controls through SetVariableHandling and UpdateVariableHandling. Read responses
 * reach OnTransactionResponse, GetParameterData brings each one to a fixed shape, and
 * FillParameterData stores it into variables. GUI actions leave through WriteGUIValue as IO-Link
 * write transactions, and per-variable change handlers recompute validity, handling and derived
 * display text.
 */
using System;
using System.Collections;

using AxTRVIEWERLib;
using TRVIEWERLib;

using CWGenericBase;
using CWBaseDefinitions;

using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Printing;

using DTMCommon;

using CWIoLinkCommunication;

using SELBERO.DTM.DeviceDescription;


namespace CYLEVIO
{
    /// <summary>
    /// ComVisible(false) keeps this class out of COM type export. Because it implements
    /// ITransactionCallback, WriteGUIValue and OnTransactionResponse can pass this object as the
    /// callback of CommModule.TransactionRequest. The frame then reports each finished transaction
    /// to OnTransactionResponse and each block state change to OnTransactionBlockStateChange.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DTMBO : BaseBo, ITransactionCallback
    {

#region "Properties"

        /// <summary>
        /// Maps parameter names, the strings held in ParameterList, to default values imported from
        /// the description's default file in OnInitializeDataset. WriteGUIValue reads it again when
        /// the user restores DTM defaults. It stays empty when no description matches the device
        /// name, and it is null after OnRelease.
        /// </summary>
        private Hashtable m_DefValueList;

        /// <summary>
        /// Five IO-Link identifier bytes copied from the device description in OnInitializeDataset.
        /// FillParameterData compares the device's reported bytes 7 to 11 with them one by one and
        /// disconnects on any difference. ExportVariables packs them into the manufacturerId and
        /// deviceTypeId attributes. As byte fields they stay 0 when no description matched.
        /// </summary>
        private byte m_IOLinkVendorId1;
        private byte m_IOLinkVendorId2;
        private byte m_IOLinkDeviceId1;
        private byte m_IOLinkDeviceId2;
        private byte m_IOLinkDeviceId3;
        /// <summary>
        /// Identifier taken from the description. OnInitializeDataset replaces it with the device
        /// name when it is still the empty string after the lookup.
        /// </summary>
        private string m_DeviceId = "";
        /// <summary>
        /// Help file names copied unchanged from the description; they remain empty strings when no
        /// description is found.
        /// </summary>
        private string m_HelpFile = "";
        private string m_DefHelpFile = "";

        // managed online / offline handling
        private HANDLING m_Handling = HANDLING.NOT_ACCESSIBLE;

        /// <summary>
        /// Read-only accessors for other classes of the assembly; each returns only what
        /// OnInitializeDataset stored, so before that call they give 0 or empty strings.
        /// </summary>
        internal byte IoLinkVendorId1
        {
            get { return m_IOLinkVendorId1; }
        }
        internal byte IoLinkVendorId2
        {
            get { return m_IOLinkVendorId2; }
        }
        internal byte IoLinkDeviceId1
        {
            get { return m_IOLinkDeviceId1; }
        }
        internal byte IoLinkDeviceId2
        {
            get { return m_IOLinkDeviceId2; }
        }
        internal byte IoLinkDeviceId3
        {
            get { return m_IOLinkDeviceId3; }
        }
        internal string DeviceId
        {
            get { return m_DeviceId; }
        }
        internal string HelpFile
        {
            get { return m_HelpFile; }
        }
        internal string DefHelpFile
        {
            get { return m_DefHelpFile; }
        }
#endregion
#region "constructor / destructor"
        /// <summary>
        /// Passes the data path and true to BaseBo, then creates an empty defaults table so that a
        /// DTM default restore finds a table even when no description file gets loaded. The ids of
        /// VariableValidate and LastValidationFailVariable are handed to the base class as its
        /// validation variables, so both must stay members of VAR.
        /// </summary>
        public DTMBO(string datapath)
            : base(datapath, true)
        {
            m_DefValueList = new Hashtable();
            SetValidationVariables((int)VAR.VariableValidate, (int)VAR.LastValidationFailVariable);
        }

        /// <summary>
        /// Maps an integer id back to its VAR member name, so Q1Mode's id yields "Q1Mode"; for an
        /// integer that VAR does not define, Enum.ToString returns the number as text.
        /// </summary>
        protected override string GetVariableName(int var)
        {
            return ((VAR)var).ToString();
        }
        /// <summary>
        /// Drops the defaults table first and then lets BaseBo release its own state.
        /// </summary>
        protected override void OnRelease()
        {
            m_DefValueList = null;
            base.OnRelease();
        }
#endregion
        /// <summary>
        /// Before the base export writes the variables, patches the DtmDeviceType element among the
        /// document element's direct children so that it carries this device's IO-Link identifiers
        /// from the description.
        /// </summary>
        public override bool ExportVariables(System.Xml.XmlDocument xmldoc, System.Xml.XmlNode rootNode, EXPORT exportMode)
        {
            System.Xml.XmlElement myDataNode;
            System.Xml.XmlAttribute myAttr;
            long val;

            foreach (System.Xml.XmlNode xmlnode in xmldoc.DocumentElement.ChildNodes)
            {
                if (xmlnode.LocalName == "DtmDeviceType")
                {
                    // A child named DtmDeviceType that is not an XmlElement casts to null and is
                    // skipped; the loop then goes on looking.
                    myDataNode = xmlnode as System.Xml.XmlElement;
                    if (myDataNode != null)
                    {
                        myAttr = null;

                        // Overwrite already existing Attributes from DD
                        val = Bit.MakeWord(this.m_IOLinkVendorId1, this.m_IOLinkVendorId2);
                        // manufacturerId is the word Bit.MakeWord builds from vendor bytes 1 and
                        // 2, written as a decimal string; an existing attribute is overwritten, a
                        // missing one is added.
                        if (myDataNode.HasAttribute("manufacturerId"))
                        {
                            myAttr = myDataNode.Attributes["manufacturerId"];
                            myAttr.Value = val.ToString();
                        }
                        else
                        {
                            myDataNode.SetAttribute("manufacturerId", val.ToString());
                        }
                        // deviceTypeId combines a zero byte with the three device bytes in the
                        // same way FillParameterData builds the DeviceId it reads from the device,
                        // so the exported number equals the read-back DeviceId whenever the
                        // device's bytes agree with the description.
                        val = Bit.MakeDWord(Bit.MakeWord(0, this.m_IOLinkDeviceId1), Bit.MakeWord(this.m_IOLinkDeviceId2, this.m_IOLinkDeviceId3));
                        if (myDataNode.HasAttribute("deviceTypeId"))
                        {
                            myAttr = myDataNode.Attributes["deviceTypeId"];
                            myAttr.Value = val.ToString();
                        }
                        else
                        {
                            myDataNode.SetAttribute("deviceTypeId", val.ToString());
                        }
                        // Only the first DtmDeviceType element is patched; any later ones keep
                        // their attributes.
                        break;
                    }
                }
            }
            // The base export runs in every case, also when no DtmDeviceType child exists, and its
            // result is returned unchanged.
            return base.ExportVariables(xmldoc, rootNode, exportMode);
        }

        /// <summary>
        /// Hooks frame state changes after the base initialization has run; no code in this class
        /// detaches OnStateChange again.
        /// </summary>
        protected override void OnInitialized()
        {
            Tracer.TraceIn();
            base.OnInitialized();

            this.DTMModule.Delegates.DelegateStateChanged += new DelegateStateChanged(OnStateChange);
        
            Tracer.TraceOut();
        }

        /// <summary>
        /// Translates frame state changes into handling changes: only the online and offline target
        /// states act, every other new state is ignored.
        /// </summary>
        private void OnStateChange(FDT_STATE oldState, FDT_STATE newState)
        {
            Tracer.TraceIn();
            switch (newState)
            {
                case FDT_STATE.STATE_ONLINE:
                    OnOnline();
                    break;
                case FDT_STATE.STATE_OFFLINE:
                    // Going offline straight from UPLOADED skips OnOffline, so online-only
                    // controls keep their handling and the displayed device values are not reset
                    // to placeholders in that transition.
                    if (oldState != FDT_STATE.UPLOADED)
                    {
                        OnOffline();
                    }
                    break;
            }
            Tracer.TraceOut();
        }
#region "on/off and changed functions"
        /// <summary>
        /// Only unlocks the online-only controls through SetVariableHandling; it reads nothing from
        /// the device and leaves every variable value as it is.
        /// </summary>
        internal void OnOnline()
        {
            Tracer.TraceIn();

            SetVariableHandling(HANDLING.ACCESSIBLE);

            Tracer.TraceOut();
        }
        /// <summary>
        /// Locks first, which inside UpdateVariableHandling also forces LocalControl,
        /// DeviceCurrentLoop and DeviceEventSupport back to their start values, and only then
        /// replaces device identification and process values with placeholders.
        /// </summary>
        internal void OnOffline()
        {
            SetVariableHandling(HANDLING.NOT_ACCESSIBLE);
            ResetOnlineVariables();
        }

        /// <summary>
        /// Registered as the change handler of DeviceEventSupport, which FillParameterData sets
        /// from bit 1 of the device configuration's second byte. A value of 0 makes both event
        /// settings editable, any other value locks them; with the start value 1 they stay locked
        /// until the device reports 0.
        /// </summary>
        public void OnDeviceEventSupportChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            HANDLING handling;

            if (Changed.Int == 0)
            {
                handling = HANDLING.ACCESSIBLE;
            }
            else
            {
                handling = HANDLING.NOT_ACCESSIBLE;
            }

            GetObject(DATASET.PARAMETER, (int)VAR.EventNoSignal).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.EventCriticalTemperature).Handling = handling;

            Tracer.TraceOut();
        }
        /// <summary>
        /// Registered for DeviceCurrentLoop, set from bit 0 of the device configuration's second
        /// byte. The same rule as for events applies: 0 unlocks the analog mode, substitution and
        /// analog switch point settings of both outputs, anything else locks them.
        /// UpdateVariableHandling reads the same flag for the analog teach buttons.
        /// </summary>
        public void OnDeviceCurrentLoopChanged(CWGenericDataType Changed)
        {
            Tracer.TraceIn();
            HANDLING handling;

            if (Changed.Int == 0)
            {
                handling = HANDLING.ACCESSIBLE;
            }
            else
            {
                handling = HANDLING.NOT_ACCESSIBLE;
            }

            GetObject(DATASET.PARAMETER, (int)VAR.Q1ModeAnalog).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointAnalogN).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointAnalogF).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q1ModeAnalogSubstitution).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointAnalogN).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointAnalogF).Handling = handling;

            GetObject(DATASET.PARAMETER, (int)VAR.Q2ModeAnalog).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointAnalogN).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointAnalogF).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q2ModeAnalogSubstitution).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointAnalogN).Handling = handling;
            GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointAnalogF).Handling = handling;

            Tracer.TraceOut();
        }

        /// <summary>
        /// The argument is never read. The format is rebuilt from DistanceIO (adds 1) and
        /// DistanceSignaLevel (adds 2). For example, both set gives 3, and DistanceOutputRange
        /// becomes "12bit 0 - 4096 mm".
        /// </summary>
        public void OnDistanceFormatChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();

            // DistanceIO contributes 1 and DistanceSignaLevel contributes 2, so the sum lies in 0
            // to 3; DistanceFormat is registered with this handler too but is not read here.
            int distanceFormat = 0;
            // range is a local constant 1, so the three texts are always 4096, 16384 or 65536 mm.
            int range = 1;
            string value = "";

            if (this.GetObject(DATASET.PARAMETER, (int)VAR.DistanceIO).Int == 1)
            {
                distanceFormat++;
            }
            if (this.GetObject(DATASET.PARAMETER, (int)VAR.DistanceSignaLevel).Int == 1)
            {
                distanceFormat += 2;

            }
            // The sum itself is stored so that DistanceDataFormat mirrors the two flags; it has no
            // change handler of its own.
            GetObject(DATASET.PARAMETER, (int)VAR.DistanceDataFormat).Value = distanceFormat;

            // Sum 0 falls to the default case; with only DistanceSignaLevel set the sum is 2 and
            // the text becomes "14bit 0 - 16384 mm".
            switch (distanceFormat)
            {
                case 3:
                    value = "12bit 0 - " + (range * 4096) + " mm";
                    break;
                case 1:
                case 2:
                    value = "14bit 0 - " + (range * 16384) + " mm";
                    break;
                default:
                    value = "16bit 0 - " + (range * 65536) + " mm";
                    break;
            }
            GetObject(DATASET.PARAMETER, (int)VAR.DistanceOutputRange).Value = value;

            Tracer.TraceOut();
        }
        public void OnQ1Functionality(CWGenericDataType Changed)
        {
            Tracer.TraceIn();

            // Exactly one of the two Q1 parameter menus is valid at any time: value 4 selects the
            // analog menu, every other value, including the start value 0, selects the switching
            // menu.
            int functionality = GetObject(DATASET.PARAMETER, (int)VAR.Q1Functionality).Int;
            if (functionality == 4) // Analog
            {
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ1OutputIOAnalogParameters).Validity = true;
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ1OutputIOParameters).Validity = false;
            }
            else
            {
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ1OutputIOAnalogParameters).Validity = false;
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ1OutputIOParameters).Validity = true;
            }

            Tracer.TraceOut();
        }
        public void OnQ2Functionality(CWGenericDataType Changed)
        {
            Tracer.TraceIn();

            // Same rule for output Q2 and its two menus.
            int functionality = GetObject(DATASET.PARAMETER, (int)VAR.Q2Functionality).Int;
            if (functionality == 4) // Analog
            {
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ2OutputIOAnalogParameters).Validity = true;
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ2OutputIOParameters).Validity = false;
            }
            else
            {
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ2OutputIOAnalogParameters).Validity = false;
                GetObject(DATASET.PARAMETER, (int)VAR.MenuQ2OutputIOParameters).Validity = true;
            }

            Tracer.TraceOut();
        }
        public void OnQ1ModeChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();

            // Validity table for Q1: mode 0 hides near point, far point and hysteresis; 1 shows
            // only far point and hysteresis; 2 shows all three; 3 shows both points without
            // hysteresis. A mode outside 0 to 3 leaves the previous validity untouched.
            switch (GetObject(DATASET.PARAMETER, (int)VAR.Q1Mode).Int)
            {
                case 0:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointN).Validity = false;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointF).Validity = false;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1Hysteresis).Validity = false;
                    break;
                case 1:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointN).Validity = false;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointF).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1Hysteresis).Validity = true;
                    break;
                case 2:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointN).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointF).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1Hysteresis).Validity = true;
                    break;
                case 3:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointN).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointF).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q1Hysteresis).Validity = false;
                    break;
            }

            Tracer.TraceOut();
        }
        public void OnQ2ModeChange(CWGenericDataType Changed)
        {
            Tracer.TraceIn();

            // Same table for output Q2; for example mode 3 shows Q2SwitchPointN and Q2SwitchPointF
            // and hides Q2Hysteresis.
            switch (GetObject(DATASET.PARAMETER, (int)VAR.Q2Mode).Int)
            {
                case 0:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointN).Validity = false;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointF).Validity = false;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2Hysteresis).Validity = false;
                    break;
                case 1:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointN).Validity = false;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointF).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2Hysteresis).Validity = true;
                    break;
                case 2:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointN).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointF).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2Hysteresis).Validity = true;
                    break;
                case 3:
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointN).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointF).Validity = true;
                    GetObject(DATASET.PARAMETER, (int)VAR.Q2Hysteresis).Validity = false;
                    break;

            }

            Tracer.TraceOut();
        }

        /// <summary>
        /// After persisted values are loaded, re-derives handling and menu validity from them by
        /// calling the handlers directly. null is passed because none of these handlers reads its
        /// argument. DtmNumber is set to 1 on every load.
        /// </summary>
        internal void OnPersistentDataLoaded()
        {
            Tracer.TraceIn();

            UpdateVariableHandling();
            OnQ1ModeChange(null);
            OnQ2ModeChange(null);
            OnQ1Functionality(null);
            OnQ2Functionality(null);

            this.GetObject(DATASET.PARAMETER, (int)VAR.DtmNumber).Value = 1;

            Tracer.TraceOut();
        }
#endregion
        protected override void OnInitializeDataset(DeviceDescriptor bdevdesc)
        {
            Tracer.TraceIn();

            //call dtm cdevicedescription ...
            CDeviceDesription dtmDD = null;
            CWGenericDataType dataObj;
            string dtmname = this.GetType().ToString();

            int defaultMeasurementDistance = 0;
            // The description list is searched by the device name the frame passed in; when
            // nothing matches, dtmDD stays null, the identifier bytes stay 0, the help files stay
            // empty and the measurement distance default stays 0.
            dtmDD = ((ModDtmMain)this.DTMModule).DeviceDescriptionList.GetDescriptionByName(bdevdesc.DeviceName);
            if (dtmDD != null)
            {
                this.m_DeviceId = dtmDD.DeviceId;
                this.m_HelpFile = dtmDD.HelpFilename;
                this.m_DefHelpFile = dtmDD.DefHelpFilename;
                bool defaultCurrentLoop = dtmDD.CurrentLoopFlag;
                defaultMeasurementDistance = dtmDD.MeasurementDistance;
                this.m_IOLinkVendorId1 = dtmDD.IoLinkVendorId1;
                this.m_IOLinkVendorId2 = dtmDD.IoLinkVendorId2;
                this.m_IOLinkDeviceId1 = dtmDD.IoLinkDeviceId1;
                this.m_IOLinkDeviceId2 = dtmDD.IoLinkDeviceId2;
                this.m_IOLinkDeviceId3 = dtmDD.IoLinkDeviceId3;
            }
            // Falls back to the frame's device name so that DeviceId holds some text when the
            // description carries none or none was found.
            if (this.m_DeviceId == "")
            {
                this.m_DeviceId = bdevdesc.DeviceName;
            }

            // Device-Info data
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.FunctionIdHex, "");
            // Variables are registered here in groups; the later handling, reset and print code
            // looks them up by id, so every id used anywhere in this class must be added in this
            // method before those steps run.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceGroup, CToolFunctions.NextString(ref dtmname, "."));
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DtmName, "VDM28 series");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DtmVersion, Consts.CDEV_VERSION);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DtmBuildDate, Consts.CDEV_DATE.ToString("yyyy-MM-dd"));
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DtmDeviceName, bdevdesc.DeviceName);
            // DtmNumber starts empty with PERSISTENT.ALWAYS; OnPersistentDataLoaded sets it to 1.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DtmNumber, "", "", PERSISTENT.ALWAYS);

            // device configuration
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceCurrentLoop, 1, "", PERSISTENT.NEVER, true, new ObjectChanged(OnDeviceCurrentLoopChanged));
            // Current loop and event support both start at 1 with PERSISTENT.NEVER and their
            // change handlers attached; by the rule in those handlers, 1 means the dependent
            // settings start locked.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceEventSupport, 1, "", PERSISTENT.NEVER, true, new ObjectChanged(OnDeviceEventSupportChanged));
            // Takes the measurement distance read from the description, or 0 when none was found.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceMeasurementDistance, defaultMeasurementDistance);

            // sensor / application info
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceManufacturer, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceType, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Tag, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceOrder, "");
            // These identification items are made accessible one by one here;
            // UpdateVariableHandling never touches them, so they keep this handling online and
            // offline.
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceFunction, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceSerial, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.FirmwareVersion, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.HardwareVersion, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.UserCode1, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.UserCode2, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.VendorId, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.VendorIdHex, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceId, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceIdHex, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.FunctionId, "");
            dataObj.Handling = HANDLING.ACCESSIBLE;

            //Datenspeicher Variablen
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.CreationTime, "", "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnTagChanged), true);
            // QuickTag starts as the string "0" and ParameterChecksum as the integer 0, both
            // persisted always.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.QuickTag, "0", "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ParameterChecksum, 0, "", PERSISTENT.ALWAYS, true, null, true);

            // DD/DTM simulation
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SimulationHeadline, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SimulationTagText, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SimulationHwFwText, "");

            // Parameter auf der Seite Configuration
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MeasurementAveraging, 2, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MeasurementOffset, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MenuConfigurationMeasurementHeadline, "");

            // Parameter auf der Seite Sensor configuration
            // Input data settings
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DistanceFormat, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnDistanceFormatChange), true);
            // DistanceFormat, DistanceSignaLevel and DistanceIO share OnDistanceFormatChange,
            // which writes DistanceDataFormat and DistanceOutputRange.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DistanceSignaLevel, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnDistanceFormatChange), true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DistanceIO, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnDistanceFormatChange), true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DistanceDataFormat, 0, "", PERSISTENT.ALWAYS, true, null, true);
            // DistanceOutputRange starts as an empty string and only gets text once
            // OnDistanceFormatChange runs.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DistanceOutputRange, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ProcessDataResolution, "", "", PERSISTENT.ALWAYS, true, null, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.InputDataOptions, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.EventNoSignal, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.EventCriticalTemperature, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.NormalizationDistance, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.EventHeadline, "");

            // UI
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LocalOperation, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLed, 0, "", PERSISTENT.ALWAYS, true, null, true);

            // Parameter auf der Seite Output Q1
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1PnpPnp, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MenuQ1OutputIOAnalogParameters, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MenuQ1OutputIOParameters, "");
            // Q1Functionality drives menu validity through OnQ1Functionality; Q1Mode further down
            // drives switch point validity through OnQ1ModeChange.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1Functionality, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnQ1Functionality), true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1PulseExtension, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1Polarity, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1Mode, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnQ1ModeChange), true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointN, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointF, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            // The Determine variables act as teach buttons: WriteGUIValue maps each to its switch
            // point and starts a teach helper, and UpdateVariableHandling locks or unlocks them.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointNDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointFDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1Hysteresis, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1ModeAnalog, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointAnalogN, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointAnalogF, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointAnalogNDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1SwitchPointAnalogFDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q1ModeAnalogSubstitution, 0, "", PERSISTENT.ALWAYS, true, null, true);

            // Parameter auf der Seite Output Q2
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2PnpPnp, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MenuQ2OutputIOAnalogParameters, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.MenuQ2OutputIOParameters, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2Functionality, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnQ2Functionality), true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2PulseExtension, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2Polarity, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2Mode, 0, "", PERSISTENT.ALWAYS, true, new ObjectChanged(OnQ2ModeChange), true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointN, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointF, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointNDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointFDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2Hysteresis, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2ModeAnalog, 0, "", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointAnalogN, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointAnalogF, 0f, "mm", PERSISTENT.ALWAYS, true, null, true);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointAnalogNDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2SwitchPointAnalogFDetermine, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.Q2ModeAnalogSubstitution, 0, "", PERSISTENT.ALWAYS, true, null, true);

            // IO-Link info
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkInfoHeadline, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkMinCylceTime, "");
            // "-/-" is the placeholder text that ResetOnlineVariables writes back when the device
            // goes offline.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkProtocolVersion, "-/-");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkDataOutput, "-/-");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkDataInput, "-/-");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkSIOSupport, 0);
            // IOLinkMSequence and IOLinkRevision use the short overload with PERSISTENT.NEVER and
            // false, unlike the surrounding IO-Link info entries.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkMSequence, 0, "", PERSISTENT.NEVER, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkProfile, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkRevision, 0, "", PERSISTENT.NEVER, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkPortMode, 0);

            // simulation and process data
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SimulationActive, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.UsrSimHwFwIoDetected, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.UsrSimTagIo, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkQualityOfError, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputValueHex, "-/-");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.IOLinkInputData, "-/-");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputValueDec, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputValueBin, "-/-", "", PERSISTENT.NEVER, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputValue, "");

            // Process outputs
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputStateQ1, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputStateQ2, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputStateProcessQ1, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.OutputStateProcessQ2, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.RangeExtension, 0);

            // diagnosis
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LocalControlHeadline, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SignalLevel, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SignalStrength, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SwitchSetting, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SensorOperation, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SetButtonState, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LocalControl, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.SetButtonStateLed, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceTemperature, "");

            // change handling status
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ApplicationReset, 0, "", PERSISTENT.NEVER, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.FactorySetting, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DtmDefaultSetting, 0);
            // The upload and download buttons use the long overload with
            // enumReadOnlyHandling.IgnoreReadOnly; WriteGUIValue turns a write to them into
            // PerformUpload or PerformDownload.
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ButtonDownload, 0, "", PERSISTENT.NEVER, true, null, enumReadOnlyHandling.IgnoreReadOnly, true, false, null);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ButtonUpload, 0, "", PERSISTENT.NEVER, true, null, enumReadOnlyHandling.IgnoreReadOnly, true, false, null);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ButtonShowHeader, 1);

            // device status
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceStatusText, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ErrorCount, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LastEventInstance, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LastEventMode, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LastEventCategory, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LastEventCode, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LastEventQualifier, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DetailedDeviceStatus1, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DetailedDeviceStatus2, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DetailedDeviceStatus3, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DetailedDeviceStatus4, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceStatus, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ProcessDataInput, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.ProcessDataOutput, "");
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TeachMode, 0, "", PERSISTENT.ALWAYS, true, null, false);

            // LEDs
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceGreenLED, (byte)1, "", PERSISTENT.ALWAYS, true, null, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.DeviceYellowLED, (byte)0, "", PERSISTENT.ALWAYS, true, null, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.EmitterColor, (byte)0, "", PERSISTENT.ALWAYS, true, null, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LocatorIndication, (byte)0, "", PERSISTENT.ALWAYS, true, null, false);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.LedHeadline, "");

            // trend
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendDIST, (byte)1);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendQ1, (byte)1);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendQ2, (byte)1);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendSIGNAL, (byte)1);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendFollowMode, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendCycleTime, 0);
            dataObj = (CWGenericDataType)AddObjectInt((int)VAR.TrendData, "");

            // The print tree is keyed by VAR member names turned into strings, so renaming a VAR
            // member also changes the key each print node looks for.
            SELBERO.DTM.Printing.PrintRootMenu printRoot = new SELBERO.DTM.Printing.PrintRootMenu(this.Tracer, VAR.MenuParameter.ToString());
            SELBERO.DTM.Printing.PrintMenu printNode = null;
            SELBERO.DTM.Printing.PrintMenu printSubNode = null;

            // The root is registered first and filled with sub-menus afterwards.
            this.AddPrintMenu(printRoot);

            // Identification
            printNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuIdentification.ToString());
            printRoot.AddSubNode(printNode);

            // Identification > Summary
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuSensorInfo.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceManufacturer.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceType.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceFunction.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceOrder.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceSerial.ToString()));
            printNode.AddSubNode(printSubNode);

            // Identification > User specific Info
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuUserSpecificInfo.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Tag.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.UserCode1.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.UserCode2.ToString()));
            printNode.AddSubNode(printSubNode);

            // Identification > IO-Link Device Info
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuIOLinkDeviceInfo.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.VendorId.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceId.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.FunctionId.ToString()));
            printNode.AddSubNode(printSubNode);

            // Configuration
            printNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuConfiguration.ToString());
            printRoot.AddSubNode(printNode);

            // Configuration > Measurement
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuConfigurationMeasurement.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.MeasurementAveraging.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.MeasurementOffset.ToString()));
            printNode.AddSubNode(printSubNode);

            // Configuration > Sensor Configuration
            SELBERO.DTM.Printing.PrintMenu printLabelNode = null;
            // This label node groups an input data options sub-menu with four further variables
            // listed directly beneath it.
            printLabelNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuConfigurationIOLInputDataHeadline.ToString());
            
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.InputDataOptionsHeadline.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DistanceFormat.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DistanceSignaLevel.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DistanceIO.ToString()));
            printLabelNode.AddSubNode(printSubNode);
            printLabelNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.ProcessDataResolution.ToString()));
            printLabelNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.NormalizationDistance.ToString()));
            printLabelNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.EventNoSignal.ToString()));
            printLabelNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.EventCriticalTemperature.ToString()));
            printNode.AddSubNode(printLabelNode);

            // Configuration > User Interface
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuConfigurationUserInterfaceHeadline.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.LocalOperation.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.IOLed.ToString()));
            printNode.AddSubNode(printSubNode);

            // OutputQ1
            printNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuOutputQ1.ToString());
            printRoot.AddSubNode(printNode);

            // OutputQ1 > IO Configuration
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.LabelOutputIOConfiguration.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1Functionality.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1PulseExtension.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1Polarity.ToString()));
            printNode.AddSubNode(printSubNode);

            // OutputQ1 > IO Parameters
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuQ1OutputIOParameters.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1Mode.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1SwitchPointN.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1SwitchPointF.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1Hysteresis.ToString()));
            printNode.AddSubNode(printSubNode);

            // OutputQ1 > Analog Parameters
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuQ1OutputIOAnalogParameters.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1ModeAnalog.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1ModeAnalogSubstitution.ToString()));
            // The analog switch point entries pass a second name, that of the matching digital
            // switch point variable.
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1SwitchPointAnalogN.ToString(), VAR.Q1SwitchPointN.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q1SwitchPointAnalogF.ToString(), VAR.Q1SwitchPointF.ToString()));
            printNode.AddSubNode(printSubNode);

            // OutputQ2
            printNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuOutputQ2.ToString());
            printRoot.AddSubNode(printNode);

            // OutputQ2 > IO Configuration
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.LabelOutputIOConfiguration.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2Functionality.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2PulseExtension.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2Polarity.ToString()));
            printNode.AddSubNode(printSubNode);

            // OutputQ2 > IO Parameters
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuQ2OutputIOParameters.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2Mode.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2SwitchPointN.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2SwitchPointF.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2Hysteresis.ToString()));
            printNode.AddSubNode(printSubNode);

            // OutputQ2 > Analog Paramters
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuQ2OutputIOAnalogParameters.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2ModeAnalog.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2ModeAnalogSubstitution.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2SwitchPointAnalogN.ToString(), VAR.Q2SwitchPointN.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.Q2SwitchPointAnalogF.ToString(), VAR.Q2SwitchPointF.ToString()));
            printNode.AddSubNode(printSubNode);

            // Diagnosis
            printNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuDiagnosis.ToString());
            printRoot.AddSubNode(printNode);

            // Diagnosis > LC
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuLocalControlStatus.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.LocalControl.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.SetButtonState.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.SwitchSetting.ToString()));
            printNode.AddSubNode(printSubNode);

            // Diagnosis > Diagnostic Functions
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuDiagnosticFunctions.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.SignalLevel.ToString()));
            printNode.AddSubNode(printSubNode);

            // Diagnosis > Process Data
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuProcessData.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.OutputValueHex.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.OutputValueBin.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.OutputValueDec.ToString()));
            printNode.AddSubNode(printSubNode);

            // About
            printNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuAbout.ToString());
            printRoot.AddSubNode(printNode);

            // About > DTM Information
            printSubNode = new SELBERO.DTM.Printing.PrintMenu(this.Tracer, VAR.MenuDtmInformation.ToString());
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DeviceGroup.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DtmVersion.ToString()));
            printSubNode.AddSubNode(new SELBERO.DTM.Printing.PrintVariable(this.Tracer, VAR.DtmBuildDate.ToString()));
            printNode.AddSubNode(printSubNode);

            // Runs only after all variables exist: first placeholders for device values, then
            // locking, which also resets local control, current loop and event flags.
            ResetOnlineVariables();
            SetVariableHandling(HANDLING.NOT_ACCESSIBLE);

            // device parameter data initialization 
            if (dtmDD != null)
            {
                // Only reached when a description was found; without one the default table stays
                // the empty one made in the constructor.
                CWGenericDataType obj = null;
                CExportImportDeviceData persistentData = new CExportImportDeviceData(this.Tracer, (ModDtmMain)this.DTMModule);

                // load device default parameter 
                this.m_DefValueList = new Hashtable();
                // Replaces the table and fills it from the description's default file, keyed by
                // parameter name.
                persistentData.ImportFromFile(dtmDD.DefFilename, this.m_DefValueList);

                // Every parameter gets its default as InitValue; Hashtable yields null for a name
                // the file does not contain, so such a parameter's InitValue becomes null.
                for (int j = 0; j < this.ParameterList.Count; j++)
                {
                    obj = this.GetObject(DATASET.PARAMETER, this.GetIdByName(DATASET.PARAMETER, this.ParameterList[j]));
                    obj.InitValue = this.m_DefValueList[this.ParameterList[j]];
                }
            }

            // Runs the handling update again after the defaults were applied.
            UpdateVariableHandling();

            Tracer.TraceOut();
        }

        /// <summary>
        /// Brings a read response into one fixed shape per read index so FillParameterData can
        /// index into it without length checks. Short byte answers are replaced, not extended, by a
        /// zero-filled array of the expected length; string indexes return the decoded response
        /// string; a few indexes return an int, long string, byte or int array. Unknown indexes
        /// give null.
        /// </summary>
        internal object GetParameterData(CWIoLinkCommunication.IOLinkReadTransactionInfo readinfo)
        {
            Object retVal = null;
            Tracer.TraceIn();

            byte[] readvalue = null;
            long longValue;
            byte byteValue;
            int intValue;
            string stringValue = "";
            int[] intValues = null;

            // A missing response is treated as an empty array so every length check below sees
            // zero bytes instead of null.
            if (readinfo.DataResponse != null)
            {
                readvalue = readinfo.DataResponse;
            }
            else
            {
                readvalue = new byte[0];
            }

            switch (readinfo.ReadIndex)
            {
                case (ushort)VDM28_IOLINK.ADR_MIN_CYCLE_TIME_AND_VENDOR_ID:
                    // The identification block must hold at least 16 bytes; a 10-byte answer
                    // yields 16 zero bytes, not the 10 received bytes.
                    if (readvalue.Length < 16)
                    {
                        byte[] data = new byte[16];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_VENDOR_NAME:
                    // Text parameters return DataResponseString as is, without any length check.
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_PRODUCT_ID_SERIES:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_ORDER_NUMBER:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_ACCESS_CODE:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_SERIAL_NUMBER:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_FW_VERSION:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_HW_VERSION:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_TAG:
                    retVal = readinfo.DataResponseString;
                    break;
                case (ushort)VDM28_IOLINK.ADR_ERROR_COUNT:
                    // The error count needs two bytes combined by Bit.MakeWord and is returned as
                    // decimal text; with fewer bytes the text is "-/-".
                    if (readvalue.Length >= 2)
                    {
                        intValue = Bit.MakeWord(readvalue[0], readvalue[1]);
                        stringValue = intValue.ToString();
                    }
                    else
                    {
                        stringValue = "-/-";
                    }
                    retVal = stringValue;
                    break;
                case (ushort)VDM28_IOLINK.ADR_DIAG_STATUS:
                    // Returns four ints: the low three bits of the first byte, the results of
                    // Bit.GetBitRange for bits 6 to 7 and 4 to 5, and the word from bytes 1 and 2
                    // in the last slot. With fewer than three bytes all four stay 0.
                    intValues = new int[4];
                    if (readvalue.Length >= 3)
                    {
                        intValues[3] = Bit.MakeWord(readvalue[1], readvalue[2]);
                        intValues[0] = readvalue[0] & 7;
                        intValues[1] = Bit.GetBitRange(readvalue[0], 6, 7);
                        intValues[2] = Bit.GetBitRange(readvalue[0], 4, 5);
                    }
                    retVal = intValues;
                    break;
                case (ushort)VDM28_IOLINK.ADR_DEVICE_STATUS:
                    // Device status returns the first byte as an int, or 0 for an empty answer.
                    if (readvalue.Length >= 1)
                    {
                        intValue = readvalue[0];
                    }
                    else
                    {
                        intValue = 0;
                    }
                    retVal = intValue;
                    break;
                case (ushort)VDM28_IOLINK.ADR_PROCESS_DATA_R_I_S:
                    if (readvalue.Length < 2)
                    {
                        byte[] data = new byte[2];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_1:
                    // User byte 1 combines four bytes into one long and returns its decimal text;
                    // fewer than four bytes give "0".
                    if (readvalue.Length >= 4)
                    {
                        longValue = Bit.MakeDWord(Bit.MakeWord(readvalue[0], readvalue[1]), Bit.MakeWord(readvalue[2], readvalue[3]));
                    }
                    else
                    {
                        longValue = 0;
                    }
                    retVal = longValue.ToString();
                    break;
                case (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_2:
                    // User byte 2 returns the two-byte word as an int, or 0 when fewer than two
                    // bytes arrived.
                    if (readvalue.Length >= 2)
                    {
                        intValue = Bit.MakeWord(readvalue[0], readvalue[1]);
                    }
                    else
                    {
                        intValue = 0;
                    }
                    retVal = intValue;
                    break;
                case (ushort)VDM28_IOLINK.ADR_DEVICE_CONFIGURATION:
                    if (readvalue.Length < 2)
                    {
                        byte[] data = new byte[2];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_VENDOR_DATA:
                    // Vendor data is returned only with at least 21 bytes; otherwise retVal stays
                    // null and FillParameterData stores nothing.
                    if (readvalue.Length >= 21)
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_DEVICE_LED_OPERATION:
                    // Returns a boxed byte, defaulting to 0 for an empty answer.
                    if (readvalue.Length >= 1)
                    {
                        byteValue = readvalue[0];
                    }
                    else
                    {
                        byteValue = 0;
                    }
                    retVal = byteValue;
                    break;
                case (ushort)VDM28_IOLINK.ADR_DEVICE_LED_STATE:
                    if (readvalue.Length < 1)
                    {
                        byte[] data = new byte[1];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_MEASUREMENT_AVERAGING:
                    // Averaging uses the response's single-byte accessor rather than the raw
                    // array.
                    retVal = readinfo.DataResponseByte;
                    break;
                case (ushort)VDM28_IOLINK.ADR_MEASUREMENT_OFFSET:
                    // Offset and normalization distance need four bytes; shorter answers become
                    // four zero bytes, which decode to 0.
                    if (readvalue.Length >= 4)
                    {
                        retVal = readvalue;
                    }
                    else
                    {
                        byte[] data = new byte[4];
                        retVal = data;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_NORM_DISTANCE:
                    if (readvalue.Length >= 4)
                    {
                        retVal = readvalue;
                    }
                    else
                    {
                        byte[] data = new byte[4];
                        retVal = data;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_INPUT_DATA_OPTIONS:
                    // Input data options need three bytes: format, a flag byte and the resolution.
                    if (readvalue.Length >= 3)
                    {
                        retVal = readvalue;
                    }
                    else
                    {
                        byte[] data = new byte[3];
                        retVal = data;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_EVENT:
                    if (readvalue.Length < 1)
                    {
                        byte[] data = new byte[1];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_LOCAL_OP:
                // Both indexes return a boxed byte; FillParameterData unboxes the sensor operation
                // value with a (byte) cast, which would throw for any other boxed type.
                case (ushort)VDM28_IOLINK.ADR_SENSOR_OPERATION:
                    if (readvalue.Length >= 1)
                    {
                        byteValue = readvalue[0];
                    }
                    else
                    {
                        byteValue = 0;
                    }
                    retVal = byteValue;
                    break;
                case (ushort)VDM28_IOLINK.ADR_SWITCH_SETTING:
                    // Returns two ints. For first byte 0x23 the upper nibble is nonzero, so slot 0
                    // becomes 1, and slot 1 becomes the lower nibble 3. An empty answer gives 0
                    // and 0.
                    intValues = new int[2];
                    if (readvalue.Length >= 1)
                    {
                        byteValue = readvalue[0];
                        if ((byteValue & 240) != 0)
                        {
                            intValues[0] = 1;
                        }
                        intValues[1] = byteValue & 15;
                    }
                    retVal = intValues;
                    break;
                case (ushort)VDM28_IOLINK.ADR_OUTPUTS:
                    // The outputs block needs six bytes; the rest of the switch point and detail
                    // blocks below follow the same pad rule with 16, 16, 8 and 3 bytes.
                    if (readvalue.Length < 6)
                    {
                        byte[] data = new byte[6];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N1:
                    if (readvalue.Length < 16)
                    {
                        byte[] data = new byte[16];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N2:
                    if (readvalue.Length < 16)
                    {
                        byte[] data = new byte[16];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_A1:
                    if (readvalue.Length < 8)
                    {
                        byte[] data = new byte[8];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_OUTPUTS_DETAIL:
                    if (readvalue.Length < 3)
                    {
                        byte[] data = new byte[3];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                case (ushort)VDM28_IOLINK.ADR_DIAG_SIGNALSTRENGTH:
                    if (readvalue.Length < 1)
                    {
                        byte[] data = new byte[1];
                        retVal = data;
                    }
                    else
                    {
                        retVal = readvalue;
                    }
                    break;
                // Indexes not listed here return null, which FillParameterData ignores.
                default:
                    break;
            }

            Tracer.TraceOut();
            return retVal;
        }
        /// <summary>
        /// Decodes one successful read through GetParameterData and writes the pieces into
        /// variables via FillBoValue, which also marks each as CHANGED. Indexes that
        /// GetParameterData decodes but this switch does not name, such as error count, diagnosis
        /// and device status, are dropped here.
        /// </summary>
        internal void FillParameterData(CWIoLinkCommunication.IOLinkReadTransactionInfo readinfo)
        {
            object retVal = null;

            byte[] data = null;
            byte tempval = 0;
            string stringValue = "";
            float floatValue;
            int intVal;
            long longVal;
            CWGenericDataType obj = null;

            retVal = GetParameterData(readinfo);
            // A null result, from an unknown index or short vendor data, leaves every variable
            // untouched.
            if (retVal != null)
            {
                switch (readinfo.ReadIndex)
                {
                    case (ushort)VDM28_IOLINK.ADR_DEVICE_CONFIGURATION:
                        data = (byte[])retVal;
                        obj = this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceCurrentLoop);
                        // Bit 0 of the second configuration byte sets DeviceCurrentLoop and bit 1
                        // sets DeviceEventSupport; both variables have change handlers that lock
                        // or unlock dependent settings.
                        obj.Value = Bit.GetBit(data[1], 0);
                        obj = this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceEventSupport);
                        obj.Value = Bit.GetBit(data[1], 1);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_DEVICE_LED_OPERATION:
                        // The LED operation byte goes unchanged into LocatorIndication.
                        FillBoValue(VAR.LocatorIndication, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_1:
                        FillBoValue(VAR.UserCode1, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_2:
                        FillBoValue(VAR.UserCode2, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_DEVICE_LED_STATE:
                        data = (byte[])retVal;
                        // Only bit 0 of the LED state byte is kept, so 0x03 stores 1 and 0x02
                        // stores 0.
                        FillBoValue(VAR.IOLed, false, (data[0] & 1) == 1 ? 1 : 0);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SENSOR_OPERATION:
                        FillBoValue(VAR.SensorOperation, false, retVal);
                        // Any nonzero sensor operation byte sets EmitterColor to 5, zero sets it
                        // to 0.
                        if ((byte)retVal != 0)
                        {
                            tempval = 5;
                        }
                        else
                        {
                            tempval = 0;
                        }
                        FillBoValue(VAR.EmitterColor, false, tempval);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_VENDOR_NAME:
                        FillBoValue(VAR.DeviceManufacturer, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_PRODUCT_ID_SERIES:
                        FillBoValue(VAR.DeviceType, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_ORDER_NUMBER:
                        FillBoValue(VAR.DeviceOrder, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_ACCESS_CODE:
                        FillBoValue(VAR.DeviceFunction, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SERIAL_NUMBER:
                        FillBoValue(VAR.DeviceSerial, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_MIN_CYCLE_TIME_AND_VENDOR_ID:
                        data = (byte[])retVal;

                        // Vendor ID is the word from bytes 7 and 8; a combined value of 0x0123 is
                        // stored as "0x0123" in VendorIdHex and "291" in VendorId.
                        intVal = Bit.MakeWord(data[7], data[8]);
                        FillBoValue(VAR.VendorIdHex, false, "0x" + intVal.ToString("X4"));
                        FillBoValue(VAR.VendorId, false, intVal.ToString());

                        // Device ID combines a zero byte with bytes 9 to 11 and is shown with six
                        // hex digits: a value of 70000 becomes "0x011170" and "70000".
                        longVal = Bit.MakeDWord(Bit.MakeWord(0, data[9]), Bit.MakeWord(data[10], data[11]));
                        FillBoValue(VAR.DeviceIdHex, false, "0x" + longVal.ToString("X6"));
                        FillBoValue(VAR.DeviceId, false, longVal.ToString());

                        intVal = Bit.MakeWord(data[12], data[13]);
                        FillBoValue(VAR.FunctionIdHex, false, "0x" + intVal.ToString("X4"));
                        FillBoValue(VAR.FunctionId, false, intVal.ToString());

                        tempval = data[2];
                        // Only the low six bits of byte 2 count, in tenths: 0x6A masks to 42 and
                        // is shown as "4.2 ms".
                        floatValue = (tempval & 63) / 10f;
                        FillBoValue(VAR.IOLinkMinCylceTime, false, floatValue.ToString("0.0") + " ms");

                        tempval = data[4];
                        // Byte 4 is printed as two hex digits with a dot between them, so 0x11
                        // becomes "1.1"; X2 on a byte always gives exactly two characters, so both
                        // substrings exist.
                        stringValue = tempval.ToString("X2");
                        stringValue = stringValue.Substring(0, 1) + "." + stringValue.Substring(1, 1);
                        FillBoValue(VAR.IOLinkProtocolVersion, false, stringValue);

                        // From byte 5, bits 0 to 4 give the input width and bit 6 the SIO flag
                        // plus 1: 0x50 yields "16 Bit" and IOLinkSIOSupport 2.
                        tempval = (byte)(data[5] & 31);      // Bit0 - 4
                        FillBoValue(VAR.IOLinkDataInput, false, tempval.ToString() + " Bit");

                        tempval = (byte)((data[5] & 64) == 0 ? 0 : 1);    // Bit6
                        FillBoValue(VAR.IOLinkSIOSupport, false, tempval + 1);

                        tempval = (byte)(data[6] & 31);     // Bit0 - 4
                        FillBoValue(VAR.IOLinkDataOutput, false, tempval.ToString() + " Bit");

                        stringValue = "";
                        // Each later mismatch overwrites the text of an earlier one, so only the
                        // last differing identifier byte is named in the message.
                        if (data[7] != this.m_IOLinkVendorId1) { stringValue = "Vendor ID1(" + data[7].ToString() + ") invalid"; }
                        if (data[8] != this.m_IOLinkVendorId2) { stringValue = "Vendor ID2(" + data[8].ToString() + ") invalid"; }
                        if (data[9] != this.m_IOLinkDeviceId1) { stringValue = "Device ID1(" + data[9].ToString() + ") invalid"; }
                        if (data[10] != this.m_IOLinkDeviceId2) { stringValue = "Device ID2(" + data[10].ToString() + ") invalid"; }
                        if (data[11] != this.m_IOLinkDeviceId3) { stringValue = "Device ID3(" + data[11].ToString() + ") invalid"; }
                        if (stringValue != "")
                        {
                            string errorMessage = "";
                            // The label text gets the DTM device name and the mismatch joined by
                            // "|"; the connection is asked to disconnect before the error message
                            // is raised.
                            errorMessage = CToolFunctions.GetLabel(this.DTMModule.Resource, "GLOBAL", "MsgDeviceNotCompatible", "", this.DTMModule.DtmDeviceName + "|" + stringValue, false);
                            this.CommModule.DisconnectRequest();
                            this.DTMModule.Events.OnErrorMessage(errorMessage);
                        }
                        break;
                    case (ushort)VDM28_IOLINK.ADR_FW_VERSION:
                        FillBoValue(VAR.FirmwareVersion, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_HW_VERSION:
                        FillBoValue(VAR.HardwareVersion, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_TAG:
                        FillBoValue(VAR.Tag, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_MEASUREMENT_AVERAGING:
                        FillBoValue(VAR.MeasurementAveraging, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_MEASUREMENT_OFFSET:
                        data = (byte[])retVal;
                        // Four bytes decoded by the signed BigEndianBytesToInt helper and divided
                        // by 10, so a raw 1234 is stored as 123.4 in the mm variable.
                        floatValue = CToolFunctions.BigEndianBytesToInt(data, 0) / 10f;
                        FillBoValue(VAR.MeasurementOffset, false, floatValue);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_NORM_DISTANCE:
                        data = (byte[])retVal;
                        // Normalization distance uses the unsigned helper with the same division
                        // by 10.
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 0) / 10f;
                        FillBoValue(VAR.NormalizationDistance, false, floatValue);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_INPUT_DATA_OPTIONS:
                        data = (byte[])retVal;
                        // Byte 0 is the distance format, bit 0 of byte 1 the IO flag, bit 1 the
                        // signal level flag and byte 2 the resolution: byte 1 equal to 2 stores
                        // DistanceIO 0 and DistanceSignaLevel 1.
                        FillBoValue(VAR.DistanceFormat, false, data[0]);
                        FillBoValue(VAR.DistanceIO, false, (data[1] & 1) == 1 ? 1 : 0);
                        FillBoValue(VAR.DistanceSignaLevel, false, (data[1] & 2) == 2 ? 1 : 0);
                        FillBoValue(VAR.ProcessDataResolution, false, data[2]);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_EVENT:
                        data = (byte[])retVal;
                        // Bit.GetBitRange extracts bits 0 to 1 for the no-signal event and bits 2
                        // to 3 for the temperature event from the single event byte.
                        FillBoValue(VAR.EventNoSignal, false, Bit.GetBitRange(data[0], 0, 1));
                        FillBoValue(VAR.EventCriticalTemperature, false, Bit.GetBitRange(data[0], 2, 3));
                        break;
                    case (ushort)VDM28_IOLINK.ADR_LOCAL_OP:
                        FillBoValue(VAR.LocalOperation, false, retVal);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_OUTPUTS:
                        data = (byte[])retVal;
                        // The six output settings overwrite the variables only when the read
                        // belongs to an upload; the Q2 inactive flag in the diagnosis helper is
                        // updated on every read, set when byte 3 is 3 or 4.
                        if (readinfo.UploadFlag)
                        {
                            FillBoValue(VAR.Q1Polarity, false, data[0]);
                            FillBoValue(VAR.Q2Polarity, false, data[1]);
                            FillBoValue(VAR.Q1Functionality, false, data[2]);
                            FillBoValue(VAR.Q2Functionality, false, data[3]);
                            FillBoValue(VAR.Q1PulseExtension, false, data[4]);
                            FillBoValue(VAR.Q2PulseExtension, false, data[5]);
                        }
                        ((DTMComm)this.CommModule).MeasuredValueDiagnosisHelper.SetQ2InactiveFlag(data[3] == 3 || data[3] == 4);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N1:
                        data = (byte[])retVal;
                        // Of the 16-byte block, bytes 0 to 3 give the near point, 8 to 11 the far
                        // point and 12 to 15 the hysteresis, each divided by 10; bytes 4 to 7 are
                        // not read.
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 0) / 10f;
                        FillBoValue(VAR.Q1SwitchPointN, false, floatValue);
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 8) / 10f;
                        FillBoValue(VAR.Q1SwitchPointF, false, floatValue);
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 12) / 10f;
                        FillBoValue(VAR.Q1Hysteresis, false, floatValue);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N2:
                        data = (byte[])retVal;
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 0) / 10f;
                        FillBoValue(VAR.Q2SwitchPointN, false, floatValue);
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 8) / 10f;
                        FillBoValue(VAR.Q2SwitchPointF, false, floatValue);
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 12) / 10f;
                        FillBoValue(VAR.Q2Hysteresis, false, floatValue);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_A1:
                        data = (byte[])retVal;
                        // The 8-byte analog block holds two four-byte values at offsets 0 and 4,
                        // each divided by 10 and stored into the Q2 analog switch points.
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 0) / 10f;
                        FillBoValue(VAR.Q2SwitchPointAnalogN, false, floatValue);
                        floatValue = CToolFunctions.BigEndianBytesToUint(data, 4) / 10f;
                        FillBoValue(VAR.Q2SwitchPointAnalogF, false, floatValue);
                        break;
                    case (ushort)VDM28_IOLINK.ADR_OUTPUTS_DETAIL:
                        data = (byte[])retVal;
                        // Bytes 0 and 1 are the two output modes; from byte 2, Bit.GetBitRange 0
                        // to 1 gives the analog mode and Bit.GetBit 4 the substitution flag.
                        FillBoValue(VAR.Q1Mode, false, data[0]);
                        FillBoValue(VAR.Q2Mode, false, data[1]);
                        FillBoValue(VAR.Q2ModeAnalog, false, Bit.GetBitRange(data[2], 0, 1));
                        FillBoValue(VAR.Q2ModeAnalogSubstitution, false, Bit.GetBit(data[2], 4));
                        break;
                    case (ushort)VDM28_IOLINK.ADR_DIAG_SIGNALSTRENGTH:
                        data = (byte[])retVal;
                        // The stored signal level is the raw byte plus 1, so a raw 0 is shown as
                        // 1.
                        FillBoValue(VAR.SignalLevel, false, data[0] + 1);
                        break;
                }
            }
        }
        /// <summary>
        /// Turns GUI writes into device actions: buttons start upload, download, resets or teach,
        /// two values are written to the device at once, and every other variable is only marked
        /// SELECTED. base.WriteGUIValue runs afterwards for every id, including cancelled dialogs,
        /// and its result is returned.
        /// </summary>
        public override bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
        {
            Tracer.TraceIn();

            bool retVal = false;

            byte Value8 = 0;
            string strText = "";
            CWGenericDataType obj = null;
            VAR var;


            switch ((VAR)ObjectId)
            {
                // Upload and download are delegated to the communication module, which is cast to
                // DTMComm; an invalid cast throws before the base write runs.
                case VAR.ButtonUpload:
                    ((DTMComm)this.CommModule).PerformUpload();
                    break;
                case VAR.ButtonDownload:
                    ((DTMComm)this.CommModule).PerformDownload();
                    break;
                case VAR.FactorySetting:
                    // Asks for confirmation with No preselected; any answer other than Yes leaves
                    // the switch without sending anything.
                    strText = ((ModDtmMain)this.DTMModule).GetLangStringMsg("MsgResetToDefaults", "");
                    if (this.DTMModule.Dialog.FdtMessageBox(strText, MSGBOXTYPE.MSGBOXTYPE_QUESTION, MSGBOXBTNGROUP.MSGBOXBTNGROUP_YES_NO, MSGBOXBTN.MSGBOXBTN_NO) != MSGBOXBTN.MSGBOXBTN_YES)
                    {
                        break;
                    }
                    // Writes the single byte 130 to the system command index with this object as
                    // callback; OnTransactionResponse recognises exactly that byte and then queues
                    // a full upload.
                    this.CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(this.CommModule.CommunicationReference, (ushort)VDM28_IOLINK.ADR_SYSTEM_COMMAND, 0, new byte[] { 130 }, null), this);
                    break;
                case VAR.ApplicationReset:
                    // Sends byte 129 without asking; no follow-up upload happens because
                    // OnTransactionResponse only reacts to 130.
                    this.CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(this.CommModule.CommunicationReference, (ushort)VDM28_IOLINK.ADR_SYSTEM_COMMAND, 0, new byte[] { 129 }, null), this);
                    break;
                case VAR.DtmDefaultSetting:
                    strText = ((ModDtmMain)this.DTMModule).GetLangStringMsg("MsgResetDtmToDefaults", "");
                    if (this.DTMModule.Dialog.FdtMessageBox(strText, MSGBOXTYPE.MSGBOXTYPE_QUESTION, MSGBOXBTNGROUP.MSGBOXBTNGROUP_YES_NO, MSGBOXBTN.MSGBOXBTN_NO) != MSGBOXBTN.MSGBOXBTN_YES)
                    {
                        break;
                    }
                    // After confirmation each parameter gets its value back from the defaults
                    // table and is marked SELECTED; names missing from the table receive null.
                    for (int i = 0; i < this.ParameterList.Count; i++)
                    {
                        obj = this.GetObject(DATASET.PARAMETER, this.GetIdByName(DATASET.PARAMETER, this.ParameterList[i]));
                        obj.Value = this.m_DefValueList[this.ParameterList[i]];
                        obj.Status = OBJECT_STATUS.SELECTED;
                    }
                    break;
                case VAR.LocatorIndication:
                    // Convert.ToByte throws for a value outside 0 to 255 or one that cannot be
                    // converted, so such a value never reaches the device.
                    Value8 = Convert.ToByte(Value);
                    this.CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(this.CommModule.CommunicationReference, (ushort)VDM28_IOLINK.ADR_DEVICE_LED_OPERATION, 0, new byte[] { Value8 }, null), this);
                    break;
                case VAR.SensorOperation:
                    Value8 = Convert.ToByte(Value);
                    this.CommModule.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(this.CommModule.CommunicationReference, (ushort)VDM28_IOLINK.ADR_SENSOR_OPERATION, 0, new byte[] { Value8 }, null), this);
                    break;
                case VAR.Q1SwitchPointAnalogNDetermine:
                case VAR.Q1SwitchPointAnalogFDetermine:
                case VAR.Q1SwitchPointNDetermine:
                case VAR.Q1SwitchPointFDetermine:
                case VAR.Q2SwitchPointAnalogNDetermine:
                case VAR.Q2SwitchPointAnalogFDetermine:
                case VAR.Q2SwitchPointNDetermine:
                case VAR.Q2SwitchPointFDetermine:
                    // Maps each teach button to the switch point it teaches; DtmName serves only
                    // as a marker that the outer cases never produce.
                    switch ((VAR)ObjectId)
                    {
                        case VAR.Q1SwitchPointNDetermine:
                            var = VAR.Q1SwitchPointN;
                            break;
                        case VAR.Q1SwitchPointFDetermine:
                            var = VAR.Q1SwitchPointF;
                            break;
                        case VAR.Q1SwitchPointAnalogNDetermine:
                            var = VAR.Q1SwitchPointAnalogN;
                            break;
                        case VAR.Q1SwitchPointAnalogFDetermine:
                            var = VAR.Q1SwitchPointAnalogF;
                            break;
                        case VAR.Q2SwitchPointNDetermine:
                            var = VAR.Q2SwitchPointN;
                            break;
                        case VAR.Q2SwitchPointFDetermine:
                            var = VAR.Q2SwitchPointF;
                            break;
                        case VAR.Q2SwitchPointAnalogNDetermine:
                            var = VAR.Q2SwitchPointAnalogN;
                            break;
                        case VAR.Q2SwitchPointAnalogFDetermine:
                            var = VAR.Q2SwitchPointAnalogF;
                            break;
                        default:
                            var = VAR.DtmName;
                            break;
                    }

                    if (var != VAR.DtmName)
                    {
                        // The teach helper gets the module and the target variable; no reference
                        // to it is kept here.
                        new CValueTeachHelper((ModDtmMain)this.DTMModule, var);
                    }
                    break;
                default:
                    // Any other variable is only marked SELECTED; sending it to the device is left
                    // to the download path.
                    this.GetObject(enDataSet, ObjectId).Status = OBJECT_STATUS.SELECTED;
                    break;
            }

            retVal = base.WriteGUIValue(enDataSet, ObjectId, Value);

            Tracer.TraceOut();
            return retVal;
        }
#region "Variable handling functions"
        /// <summary>
        /// Stores the online or offline handling state and applies it at once, so callers need no
        /// separate update call.
        /// </summary>
        internal void SetVariableHandling(HANDLING handling)
        {
            Tracer.TraceIn();
            this.m_Handling = handling;

            UpdateVariableHandling();

            Tracer.TraceOut();
        }
        /// <summary>
        /// globalHandling follows m_Handling: after SetVariableHandling(ACCESSIBLE) (online) the
        /// service controls and teach buttons below are ACCESSIBLE, after NOT_ACCESSIBLE (offline)
        /// they are locked. The switch point fields themselves are not touched here.
        /// </summary>
        private void UpdateVariableHandling()
        {
            HANDLING globalHandling = HANDLING.NOT_ACCESSIBLE;
            if (m_Handling == HANDLING.ACCESSIBLE)
            {
                globalHandling = HANDLING.ACCESSIBLE;
            }
            else
            {
                globalHandling = HANDLING.NOT_ACCESSIBLE;
            }

            // Local control, current loop and event support are forced back to their start values
            // only in the offline (NOT_ACCESSIBLE) branch.
            if (globalHandling == HANDLING.NOT_ACCESSIBLE)
            {
                // set default values
                FillBoValue(VAR.LocalControl, false, 0);
                FillBoValue(VAR.DeviceCurrentLoop, false, 1);
                FillBoValue(VAR.DeviceEventSupport, false, 1);
            }

            // Buttons Parameter
            this.GetObject(DATASET.PARAMETER, (int)VAR.SensorOperation).Handling = globalHandling;
            // Operating and reset buttons follow the global state; the DTM default button and the
            // upload and download buttons are not changed here.
            this.GetObject(DATASET.PARAMETER, (int)VAR.LocatorIndication).Handling = globalHandling;
            // Buttons reset
            this.GetObject(DATASET.PARAMETER, (int)VAR.ApplicationReset).Handling = globalHandling;
            this.GetObject(DATASET.PARAMETER, (int)VAR.FactorySetting).Handling = globalHandling;

            // teach switch points
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointFDetermine).Handling = globalHandling;
            // The digital teach buttons follow the global state directly, unlike the analog ones
            // below.
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointNDetermine).Handling = globalHandling;
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointFDetermine).Handling = globalHandling;
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointNDetermine).Handling = globalHandling;
            // Online, the analog teach buttons follow the current loop flag instead: 0 makes them
            // accessible, anything else does not.
            if (globalHandling == HANDLING.ACCESSIBLE)
            {
                globalHandling = (this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceCurrentLoop).Int == 0) ? HANDLING.ACCESSIBLE : HANDLING.NOT_ACCESSIBLE;
            }
            // teach analog switch points
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointAnalogFDetermine).Handling = globalHandling;
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q1SwitchPointAnalogNDetermine).Handling = globalHandling;
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointAnalogFDetermine).Handling = globalHandling;
            this.GetObject(DATASET.PARAMETER, (int)VAR.Q2SwitchPointAnalogNDetermine).Handling = globalHandling;
        }

        /// <summary>
        /// Writes either the initial value or the current value and then marks the object CHANGED
        /// in both cases; every call in this file passes false, so it always writes Value.
        /// </summary>
        internal void FillBoValue(CWGenericDataType gobj, bool initialdataflag, object datavalue)
        {
            if (initialdataflag)
            {
                gobj.InitValue = datavalue;
            }
            else
            {
                gobj.Value = datavalue;
            }
            gobj.Status = OBJECT_STATUS.CHANGED;
        }
        /// <summary>
        /// Looks the variable up in the parameter dataset and forwards to the object overload.
        /// </summary>
        internal void FillBoValue(VAR variable, bool initialdataflag, object datavalue)
        {
            CWGenericDataType gobj = this.GetObject(DATASET.PARAMETER, (int)variable);
            FillBoValue(gobj, initialdataflag, datavalue);
        }

        /// <summary>
        /// Marks a variable CHANGED without touching its value; OnTransactionResponse calls it for
        /// each variable a confirmed write covered.
        /// </summary>
        private void ResetBoValueToBeWrittenState(VAR variable)
        {
            CWGenericDataType gobj = this.GetObject(DATASET.PARAMETER, (int)variable);
            gobj.Status = OBJECT_STATUS.CHANGED;
        }
        /// <summary>
        /// Restores placeholders and zeros for everything that only has meaning while connected; it
        /// runs at initialization and on every OnOffline call.
        /// </summary>
        private void ResetOnlineVariables()
        {
            Tracer.TraceIn();

            //initiale anzeige der variablen
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceOrder).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceFunction).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceSerial).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.FirmwareVersion).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.HardwareVersion).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.VendorId).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.VendorIdHex).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceId).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceIdHex).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.FunctionId).Value = "-/-";

            this.GetObject(DATASET.PARAMETER, (int)VAR.SimulationActive).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.UsrSimHwFwIoDetected).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.UsrSimTagIo).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.IOLinkQualityOfError).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.IOLinkInputData).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputValueBin).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputValueHex).Value = "-/-";

            // The cycle time goes back to an empty string, its initial value, instead of "-/-".
            this.GetObject(DATASET.PARAMETER, (int)VAR.IOLinkMinCylceTime).Value = "";
            this.GetObject(DATASET.PARAMETER, (int)VAR.IOLinkProtocolVersion).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.IOLinkDataInput).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.IOLinkDataOutput).Value = "-/-";

            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputStateQ2).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputStateProcessQ1).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputStateQ1).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputStateProcessQ2).Value = 0;

            this.GetObject(DATASET.PARAMETER, (int)VAR.OutputValueDec).Value = 0;

            this.GetObject(DATASET.PARAMETER, (int)VAR.DetailedDeviceStatus1).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DetailedDeviceStatus2).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DetailedDeviceStatus3).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DetailedDeviceStatus4).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceStatus).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.SetButtonState).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.LocalControl).Value = 0;
            this.GetObject(DATASET.PARAMETER, (int)VAR.DeviceStatusText).Value = "-/-";
            this.GetObject(DATASET.PARAMETER, (int)VAR.ErrorCount).Value = "-/-";

            // LED and output state values are written through FillBoValue, so besides being zeroed
            // they are marked CHANGED, unlike the plain assignments above.
            FillBoValue(VAR.EmitterColor, false, 0);
            FillBoValue(VAR.DeviceGreenLED, false, 0);
            FillBoValue(VAR.DeviceYellowLED, false, 0);

            FillBoValue(VAR.OutputStateQ1, false, 0);
            FillBoValue(VAR.OutputStateQ2, false, 0);
            FillBoValue(VAR.OutputStateProcessQ1, false, 0);
            FillBoValue(VAR.OutputStateProcessQ2, false, 0);
            Tracer.TraceOut();
        }
        #endregion

        #region ITransactionCallback Members

        /// <summary>
        /// Ends the download for every write block that closed, failed or was aborted; read blocks
        /// and all other states are ignored.
        /// </summary>
        void ITransactionCallback.OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
        {
            switch (TBlock.Type)
            {
                case TRANSACTION_TYPE.WRITE:
                    switch (blockState)
                    {
                        case TBLOCK_STATE.CLOSED:
                        case TBLOCK_STATE.FAILED:
                        case TBLOCK_STATE.ABORTED:
                            ((DTMComm)this.CommModule).DownloadDone();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Routes one finished transaction: errors show a message and cancel the whole block,
        /// successful reads are decoded into variables, and successful writes mark the written
        /// variables CHANGED.
        /// </summary>
        void ITransactionCallback.OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            Tracer.TraceIn();

            // The message key depends on the block type, download error for writes and upload
            // error for reads; cancelling by InvokeId stops the remaining transactions of that
            // block.
            if (TInfo.CommError != COMMUNICATION_ERROR.NONE)
            {
                switch (TInfo.TBlock.Type)
                {
                    case TRANSACTION_TYPE.WRITE:
                        CToolFunctions.ShowErrorMessage(this.DTMModule, "MsgDownloadError", TInfo.CommError.ToString());
                        this.CommModule.TransactionBlockCancel(TInfo.TBlock.InvokeId);
                        break;
                    case TRANSACTION_TYPE.READ:
                        CToolFunctions.ShowErrorMessage(this.DTMModule, "MsgUploadError", TInfo.CommError.ToString());
                        this.CommModule.TransactionBlockCancel(TInfo.TBlock.InvokeId);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Successful reads go through FillParameterData, which dispatches on the read
                // index.
                if (TInfo is CWIoLinkCommunication.IOLinkReadTransactionInfo)
                {
                    CWIoLinkCommunication.IOLinkReadTransactionInfo rInfo = (CWIoLinkCommunication.IOLinkReadTransactionInfo)TInfo;
                    FillParameterData(rInfo);
                }
                else if (TInfo is CWIoLinkCommunication.IOLinkWriteTransactionInfo)
                {
                    CWIoLinkCommunication.IOLinkWriteTransactionInfo rInfo = (CWIoLinkCommunication.IOLinkWriteTransactionInfo)TInfo;
                    // Each write index marks the variables encoded in that block; input options
                    // and outputs cover several variables, one per field of the block.
                    switch (rInfo.WriteIndex)
                    {
                        case (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_1:
                            ResetBoValueToBeWrittenState(VAR.UserCode1);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_2:
                            ResetBoValueToBeWrittenState(VAR.UserCode2);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_DEVICE_LED_STATE:
                            ResetBoValueToBeWrittenState(VAR.IOLed);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_TAG:
                            ResetBoValueToBeWrittenState(VAR.Tag);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_MEASUREMENT_AVERAGING:
                            ResetBoValueToBeWrittenState(VAR.MeasurementAveraging);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_MEASUREMENT_OFFSET:
                            ResetBoValueToBeWrittenState(VAR.MeasurementOffset);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_INPUT_DATA_OPTIONS:
                            ResetBoValueToBeWrittenState(VAR.DistanceFormat);
                            ResetBoValueToBeWrittenState(VAR.DistanceIO);
                            ResetBoValueToBeWrittenState(VAR.DistanceSignaLevel);
                            ResetBoValueToBeWrittenState(VAR.ProcessDataResolution);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_EVENT:
                            ResetBoValueToBeWrittenState(VAR.EventNoSignal);
                            ResetBoValueToBeWrittenState(VAR.EventCriticalTemperature);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_NORM_DISTANCE:
                            ResetBoValueToBeWrittenState(VAR.NormalizationDistance);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_LOCAL_OP:
                            ResetBoValueToBeWrittenState(VAR.LocalOperation);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_OUTPUTS:
                            ResetBoValueToBeWrittenState(VAR.Q1Polarity);
                            ResetBoValueToBeWrittenState(VAR.Q1Functionality);
                            ResetBoValueToBeWrittenState(VAR.Q1PulseExtension);
                            ResetBoValueToBeWrittenState(VAR.Q2Polarity);
                            ResetBoValueToBeWrittenState(VAR.Q2Functionality);
                            ResetBoValueToBeWrittenState(VAR.Q2PulseExtension);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N1:
                            ResetBoValueToBeWrittenState(VAR.Q1SwitchPointN);
                            ResetBoValueToBeWrittenState(VAR.Q1SwitchPointF);
                            ResetBoValueToBeWrittenState(VAR.Q1Hysteresis);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N2:
                            ResetBoValueToBeWrittenState(VAR.Q2SwitchPointN);
                            ResetBoValueToBeWrittenState(VAR.Q2SwitchPointF);
                            ResetBoValueToBeWrittenState(VAR.Q2Hysteresis);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_A1:
                            ResetBoValueToBeWrittenState(VAR.Q2SwitchPointAnalogN);
                            ResetBoValueToBeWrittenState(VAR.Q2SwitchPointAnalogF);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_OUTPUTS_DETAIL:
                            ResetBoValueToBeWrittenState(VAR.Q1Mode);
                            ResetBoValueToBeWrittenState(VAR.Q2Mode);
                            ResetBoValueToBeWrittenState(VAR.Q1ModeAnalog);
                            ResetBoValueToBeWrittenState(VAR.Q2ModeAnalog);
                            ResetBoValueToBeWrittenState(VAR.Q2ModeAnalogSubstitution);
                            break;
                        case (ushort)VDM28_IOLINK.ADR_SYSTEM_COMMAND:
                            // Only a one-byte write equal to 130 triggers this. The upload queue
                            // from DTMComm is sent as a new high-priority asynchronous READ block
                            // named "Upload" with a fresh GUID and this object as callback, so its
                            // responses come back through this method.
                            if ((rInfo.DataRequest != null) && (rInfo.DataRequest.Length == 1) && (rInfo.DataRequest[0] == 130))
                            {
                                TransactionQueue trQueue = null;
                                trQueue = ((DTMComm)this.CommModule).GetUploadTransactions();
                                this.CommModule.TransactionRequest(new TransactionBlock(trQueue, this, TRANSACTION_TYPE.READ, TRANSACTION_PRIORITY.PRIORITY_HIGH_ASYNC, TBLOCK_ATTRIBUTES.NONE, System.Guid.NewGuid().ToString(), "Upload"));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            Tracer.TraceOut();
        }
        #endregion
    }
}

/*
 * Declares the identifiers shared across the CYLEVIO namespace: the VAR enumeration, a three-state
 * context enumeration, the IActionServer interface for stepping through transactions, and a
 * READ/WRITE action enumeration. Container controls pass VAR member names as strings (for example
 * VAR.MenuService.ToString()), so VAR's names matter as well as its values. VAR starts at 1 and is
 * numbered mostly by declaration order. All types but the internal VAR are marked
 * ComVisible(false), which keeps them out of COM exposure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DTMCommon;

namespace CYLEVIO
{
    /// <summary>
    /// Values are consecutive integers. An assignment of the form X = Y + 1 gives the same number
    /// that implicit counting would, but pins X to Y. A member inserted between Y and X would
    /// therefore share X's value and compare equal to it. Renaming a member changes the string
    /// callers get from ToString(), not only the identifier.
    /// </summary>
    internal enum VAR {
		// XML PARAM NAMES

		//DTM
		DtmName = 1,
		DeviceCurrentLoop,
		DeviceEventSupport,
		DeviceMeasurementDistance,

		VariableValidate,
		LastValidationFailVariable,

		MenuDtmInformation, DeviceGroup, DtmVersion, DtmBuildDate, 
		ButtonClose, ButtonApply, ButtonDefault, ButtonDiscard,

		// Device Description
		MenuIdentification, 
			MenuSensorInfo, 
			DeviceManufacturer,	DeviceType, DeviceFunction, DeviceOrder, DeviceSerial,

		// Vendor and IO-Link specific
		MenuIOLinkDeviceInfo = DeviceSerial + 1, 
			MenuIOLinkDeviceInfoService = MenuIOLinkDeviceInfo + 1, 
			ProtocolRevision, VendorId, DeviceId, FunctionId,
			VendorIdHex, DeviceIdHex, FunctionIdHex, Decimal, HexaDecimal,
	
		// User Specific
		MenuUserSpecificInfo = HexaDecimal + 1, 
			Tag, UserCode1, UserCode2,
	
		// Parameter
		MenuParameter = UserCode2 + 1, 
			MenuJobParameter = MenuParameter + 1,
			MenuEvaluation, MenuOperation,

			// Teach-In
			MenuTeachInParameter = MenuOperation + 1,

				// Measurement Configuration
			MenuConfiguration = MenuTeachInParameter + 1, 
			MenuConfigurationMeasurement = MenuConfiguration + 1, 
			MenuConfigurationMeasurementHeadline = MenuConfigurationMeasurement + 1, 
			MeasurementAveraging, MeasurementOffset,
	
				// Communication Configuration
			MenuConfigurationIOLInputData = MeasurementOffset + 1, 
				
				// Communication Configuration
			MenuConfigurationIOLInputDataHeadline = MenuConfigurationIOLInputData + 1, 
			InputDataOptionsHeadline, DistanceFormat, DistanceSignaLevel, DistanceIO,
			DistanceDataFormat, DistanceOutputRange, ProcessDataResolution,

				// Event Information
			EventNoSignal, EventCriticalTemperature,

				// Sensor Configuration
			NormalizationDistance,

				// User Interface Configuration
			MenuConfigurationUserInterface = NormalizationDistance + 1,
			MenuConfigurationUserInterfaceHeadline = MenuConfigurationUserInterface + 1, 
			LocalOperation, IOLed, LabelSwitchPointP,

				// Output Q1
			LabelOutputIOConfiguration = LabelSwitchPointP + 1, 
			LabelOutputIOParameters = LabelOutputIOConfiguration + 1, 
			LabelOutputIOAnalogParameters, 
			/// <summary>
			/// These menu members each anchor to the one before, forming a chain, so reordering
			/// them without updating the expressions can give two members the same value.
			/// </summary>
			MenuQ1OutputIOAnalogParameters = LabelOutputIOAnalogParameters + 1, 
			MenuQ2OutputIOAnalogParameters = MenuQ1OutputIOAnalogParameters + 1, 
			MenuQ1OutputIOParameters = MenuQ2OutputIOAnalogParameters + 1, 
			MenuQ2OutputIOParameters = MenuQ1OutputIOParameters + 1,
			MenuOutputQ1 = MenuQ2OutputIOParameters + 1,
			Q1Functionality, Q1PulseExtension, Q1Polarity, Q1Mode,
			Q1SwitchPointN, Q1SwitchPointF, Q1SwitchPointNDetermine, Q1SwitchPointFDetermine, Q1Hysteresis,
			Q1ModeAnalog, Q1SwitchPointAnalogN, Q1SwitchPointAnalogF, Q1SwitchPointAnalogNDetermine,
            Q1SwitchPointAnalogFDetermine, Q1ModeAnalogSubstitution,
				
				// Output Q2
			MenuOutputQ2,
			Q2Functionality, Q2PulseExtension, Q2Polarity, Q2Mode,
			Q2SwitchPointN, Q2SwitchPointF, Q2SwitchPointNDetermine, Q2SwitchPointFDetermine, Q2Hysteresis,
			Q2ModeAnalog, Q2SwitchPointAnalogN, 
			/// <summary>
			/// Q2 has three extra members after each analog switch point that Q1 lacks.
			/// Q2Functionality is Q1Functionality plus 16, but Q2SwitchPointAnalogF is
			/// Q1SwitchPointAnalogF plus 19, so no fixed offset maps Q1 members to Q2.
			/// </summary>
			Q2SwitchPointAnalogN0, Q2SwitchPointAnalogN1, Q2SwitchPointAnalogN2,
			Q2SwitchPointAnalogF, 
			Q2SwitchPointAnalogF0, Q2SwitchPointAnalogF1, Q2SwitchPointAnalogF2,
			Q2SwitchPointAnalogNDetermine, Q2SwitchPointAnalogFDetermine, Q2ModeAnalogSubstitution,

				// Local Control
			MenuLocalControlStatus = Q2ModeAnalogSubstitution + 1,
			UpdateLocalControlStatus, LocalControl, SwitchSetting, SetButtonState, SetButtonStateLed,

				// Diagnostic States
			MenuDiagnosis = SetButtonStateLed + 1, MenuProcessData = MenuDiagnosis + 1, 
			LabelOutputStatusDiag = MenuProcessData + 1,
			LabelOutputStatusMeasure, 
			OutputValue, OutputValueHex, OutputValueBin, OutputValueDec,
			OutputStateQ1, OutputStateQ2, OutputStateProcessQ1, OutputStateProcessQ2,
	
				// Diagnostic Functions
			MenuDiagnosticFunctions = OutputStateProcessQ2 + 1, 
			MenuLastEventCode = MenuDiagnosticFunctions + 1, LastEventInstance,
			LastEventCategory, LastEventMode, LastEventCode,
			DeviceStatus, ErrorCount, SignalLevel, DeviceTemperature,

				// Device Administration
			MenuService = DeviceTemperature + 1, 
			LabelInitialization = MenuService + 1, ApplicationReset,
			FactorySetting, DtmDefaultSetting, ButtonShowHeader, ButtonDownload, ButtonUpload,
				
				// Test Function
			MenuTestFunction = ButtonUpload + 1, SensorOperation,
			MenuLocatorIndication = SensorOperation + 1,
			LocatorIndication, EmitterColor, DeviceYellowLED, DeviceGreenLED,
			
				// Factory Settings
			MenuFactorySetting = DeviceGreenLED + 1,
			MenuDeviceVersion = MenuFactorySetting + 1,
			FirmwareVersion, HardwareVersion, IOLinkProtocolVersion, IOLinkMinCylceTime, 
			IOLinkDataInput, IOLinkDataOutput, IOLinkSIOSupport,
			
			MenuMeasurement = IOLinkSIOSupport + 1, 
			MenuTrend = MenuMeasurement + 1, 
			TrendDIST = MenuTrend + 1, TrendQ1, TrendQ2, TrendSIGNAL,
			TrendData, TrendSave, TrendLoad, 
			TrendFollowMode, TrendCycleTime,
			
			DeviceName, DeviceDescription, DataSource,

			// Help Menu
			MenuHelp = DataSource + 1, MenuExport, MenuAbout,

			// variables of the business object
			DtmNumber, DtmDeviceName, CreationTime, QuickTag, ParameterChecksum,
			SimulationHeadline, SimulationTagText, SimulationHwFwText, InputDataOptions, EventHeadline,
			Q1PnpPnp, Q2PnpPnp, IOLinkInfoHeadline, IOLinkMSequence, IOLinkProfile, IOLinkRevision, IOLinkPortMode,
			SimulationActive, UsrSimHwFwIoDetected, UsrSimTagIo, IOLinkQualityOfError, IOLinkInputData,
			LocalControlHeadline, DeviceStatusText, DetailedDeviceStatus1, DetailedDeviceStatus2,
			DetailedDeviceStatus3, DetailedDeviceStatus4, ProcessDataInput, ProcessDataOutput, TeachMode,
			/// <summary>
			/// Appending after RangeExtension leaves every existing value unchanged. Inserting
			/// earlier shifts each implicitly numbered member that follows, up to the next anchor.
			/// </summary>
			LedHeadline, ProcessTransferMode, SignalStrength, LastEventQualifier, RangeExtension
	};

	/// <summary>
	/// NEW is 0, so a field of this type reads as NEW until assigned; CMD0SEND is 1 and ONLINE is
	/// 2.
	/// </summary>
	[ComVisible( false )]
	public enum DTMCONTEXT_STATE : int 
	{
		NEW,
		CMD0SEND,
		ONLINE
	};      	

	#region ActionServer

	/// <summary>
	/// Because it extends IDisposable, every implementer must also provide Dispose. NextTransaction
	/// hands out a DTMTransactionInfo, TransactionResponse takes the reply and returns a bool, and
	/// IsDone reports completion. The interface itself enforces no call order.
	/// </summary>
	[ComVisible( false )]
	internal interface IActionServer : IDisposable
	{
		// read-only 
        string InvokeId { get; }
        bool TransactionResponse(DTMTransactionInfo info);

        DTMTransactionInfo NextTransaction();
        bool IsDone();
	}

    /// <summary>
    /// READ is 0 and WRITE is 1, so an unassigned ACTION reads as READ.
    /// </summary>
    [ComVisible(false)]
	public enum ACTION : int 
	{
		READ,
		WRITE
	};      	

	#endregion
}

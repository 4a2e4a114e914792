// Stand-in for the FDT frame application (no window): creates the DTM by its ProgId, hands it the frame's
// services and runs its functions. FrameForm shows it; tests drive it directly.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.DataTypes;

namespace Frame
{
    public partial class FdtFrame
    {
        /// <summary>The ProgId the frame creates the DTM by.</summary>
        public const string DtmProgId = "CyleVio.ModDtmMain";
        /// <summary>The assembly the DTM and its controls are installed in.</summary>
        public const string DtmAssembly = "CYLEVIO";

        /// <summary>The DTM the frame created and initialised.</summary>
        public CWBaseDTM Dtm { get; private set; }

        /// <summary>Error messages the DTM asked the frame to show, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>How the user answers a DTM message box (default: the default button).</summary>
        public Func<string, MSGBOXBTN, MSGBOXBTN> AnswerMessageBox = (text, defaultButton) => defaultButton;

        /// <summary>Results of InvokeFunctionRequest the DTM reported (OnInvokedFunctionFinished): invoke id → result.</summary>
        public Dictionary<string, bool> FinishedFunctions { get; } = new Dictionary<string, bool>();

        /// <summary>Told of each error message of the DTM.</summary>
        public event Action<string> ErrorMessage;

        /// <summary>Told when the DTM's function menu changed (after a language switch).</summary>
        public event Action FunctionsChanged;

        /// <summary>Creates the DTM by ProgId and initialises it as a new instance of the given device type
        /// (null: the first type of the DTM's device list).</summary>
        public static FdtFrame Create(string deviceTypeName = null)
        {
            FdtFrame frame = new FdtFrame();
            frame.Dtm = (CWBaseDTM)Activator.CreateInstance(FindProgId(DtmProgId));
            frame.Dtm.Environment("DTM1");
            frame.Dtm.Events.ErrorMessage += message => { frame.Messages.Add(message); frame.ErrorMessage?.Invoke(message); };
            frame.Dtm.Events.InvokedFunctionFinished += (invokeId, result) => frame.FinishedFunctions[invokeId] = result;
            frame.Dtm.Events.FunctionChanged += () => frame.FunctionsChanged?.Invoke();
            frame.Dtm.Dialog.Answer = (text, defaultButton) => frame.AnswerMessageBox(text, defaultButton);
            if (deviceTypeName == null)
                deviceTypeName = frame.Dtm.GetInformation().DeviceTypes[0].Name;
            frame.Dtm.InitNew(deviceTypeName);
            return frame;
        }

        /// <summary>Opens a GUI function: creates its control by ProgId and initialises it with the DTM.</summary>
        public Control CreateGui(FunctionEntry function)
        {
            Control control = (Control)Activator.CreateInstance(FindProgId(function.GuiProgId));
            ((SELBERO.BaseUI.Container.FDTBaseContainerControl)control).InitializeGui(Dtm);
            return control;
        }

        /// <summary>Runs a function without GUI; the invoke id is the function id.</summary>
        public bool Invoke(FunctionEntry function)
        {
            return Dtm.InvokeFunctionRequest(function.FunctionId.ToString(), function.FunctionId);
        }

        /// <summary>The frame's request for the identification of a device type (IDtmInformation2).</summary>
        public string GetDeviceIdentification(string deviceTypeName)
        {
            string request = "<FDT xmlns=\"x-schema:FDTIOLinkDeviceTypeIdentSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">"
                + "<fdt:DtmDeviceType><fdt:VersionInformation name=\"" + System.Security.SecurityElement.Escape(deviceTypeName) + "\"/></fdt:DtmDeviceType></FDT>";
            return ((Jigfdt.Fdt100.IDtmInformation2)Dtm).GetDeviceIdentificationInformation(request, "2C4CD8B8-D509-4ECB-94A7-019F12569C8B");
        }

        /// <summary>Writes a new tag to the DTM (IDtmParameter.SetParameters).</summary>
        public bool SetTag(string tag)
        {
            return Dtm.SetParameters("", "<FDT xmlns=\"x-schema:FDTParameterSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">"
                + "<DtmDevice fdt:tag=\"" + System.Security.SecurityElement.Escape(tag) + "\"/></FDT>");
        }

        /// <summary>The class with the given ProgId attribute in the loaded assemblies. The DTM's assembly
        /// (where a COM registration would point) is loaded first.</summary>
        public static Type FindProgId(string progId)
        {
            Assembly.Load(DtmAssembly);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type type in types)
                {
                    ProgIdAttribute attr = type == null ? null : (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute), false);
                    if (attr != null && attr.Value == progId)
                        return type;
                }
            }
            throw new TypeLoadException("No class with ProgId " + progId);
        }
    }
}

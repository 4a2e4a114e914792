// Stand-in for the FDT frame application (no window): creates the DTM by its ProgId, hands it the frame's
// services and runs its functions. FrameForm shows it; tests drive it directly.
using System;
using System.Collections.Generic;
using CWBaseDefinitions;
using CWGenericBase;

namespace Frame
{
    public partial class FdtFrame
    {
        /// <summary>The DTM the frame created and initialised.</summary>
        public CWBaseDTM Dtm { get; private set; }

        /// <summary>Error messages the DTM asked the frame to show, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>How the user answers a DTM message box (default: the default button).</summary>
        public Func<string, MSGBOXBTN, MSGBOXBTN> AnswerMessageBox = (text, defaultButton) => defaultButton;

        /// <summary>Creates the DTM by ProgId and initialises it as a new instance of the given device type
        /// (null: the first type of the DTM's device list).</summary>
        public static FdtFrame Create(string deviceTypeName = null)
        {
            throw new NotImplementedException();
        }
    }
}

// Stand-in for the DTM SDK's CWBaseDefinitions: enums and helpers shared by the SDK and the DTM.
using System;

// ------------------------------------------------------------------ CWBaseDefinitions
namespace CWBaseDefinitions
{
    // All four names address the one data set the stand-in keeps.
    public enum DATASET
    {
        WORKING,
        PARAMETER,
        DS_LOCAL,
        Online,
    }
    public enum FDT_STATE
    {
        STATE_INITIAL,
        STATE_OFFLINE,
        STATE_ONLINE,
        UPLOADED,
        RECEIVED,
    }
    // (COMMUNICATION_ERROR)(-1) must not be a named member: IOLinkXMLConverter.cs:360 uses it for "no error element".
    // ToString() of a value is shown to users.
    public enum COMMUNICATION_ERROR
    {
        NONE,
        Error,
        abort,
        busy,
        invalidCommunicationReference,
        noConnection,
        noParallelServices,
        noPendingRequest,
        timeout,
        dtmSpecific,
    }
    public enum STATUS
    {
        ALL,
    }
    public enum TRANSACTION_PRIORITY
    {
        PRIORITY_HIGHEST,
        PRIORITY_HIGH_ASYNC,
        High,
    }
    public static class BaseFunctions
    {
        /// <summary>FDT byteArray text: the bytes as decimal numbers separated by commas ("1,2,255").</summary>
        public static string ConvertByteArrayToString(byte[] data)
        {
            return data == null ? "" : string.Join(",", Array.ConvertAll(data, b => b.ToString()));
        }
        /// <summary>Reads an FDT byteArray text (numbers separated by commas or blanks) back into bytes.</summary>
        public static byte[] ConvertStringToByteArray(string text)
        {
            string[] parts = (text ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return Array.ConvertAll(parts, p => byte.Parse(p, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
    public enum HANDLING
    {
        NOT_ACCESSIBLE,
        ACCESSIBLE,
        READONLY,
        WRITEONLINE,
    }
    public enum EXPORT
    {
        DEVICE,
    }
    public enum OBJECT_STATUS
    {
        NORMAL,
        SELECTED,
        CHANGED,
    }
    public enum PERSISTENT
    {
        ALWAYS,
        NEVER,
    }
    public enum TRANSACTION_TYPE
    {
        READ,
        WRITE,
    }
    public enum TBLOCK_STATE
    {
        CLOSED,
        FAILED,
        ABORTED,
    }
    public enum TBLOCK_ATTRIBUTES
    {
        NONE,
    }
    public enum MSGBOXTYPE
    {
        MSGBOXTYPE_QUESTION,
        ERROR,
    }
    public enum MSGBOXBTNGROUP
    {
        MSGBOXBTNGROUP_YES_NO,
        ABORT_RETRY_IGNORE,
    }
    public enum MSGBOXBTN
    {
        MSGBOXBTN_YES,
        MSGBOXBTN_NO,
        ABORT,
        RETRY,
        IGNORE,
    }
    public enum DTMACCESS
    {
        DTMACCESS_STANDARD,
        FULLVERSION,
    }
    public enum COMMTYPE
    {
        IO_LINK,
    }
    public enum LANGUAGE_ID
    {
        LANGUAGE_EN,
        LANGUAGE_DE,
    }
    public enum APPLIDS
    {
        DBAPP,
        USER2,
        DIAGNOSIS,
    }
    // Values matter: combined with | (distinct bits).
    [Flags]
    public enum FEATURE
    {
        NONE = 0,
        GUI = 1,
        DOCUMENTATION = 2,
    }
    public enum enumReadOnlyHandling
    {
        IgnoreReadOnly,
    }
}


using System;
using System.IO;
using System.Collections;
using System.Collections.ObjectModel;
using CWGenericBase;
using DTMCommon;

namespace CYLEVIO
{
    #region CExportImportDeviceData Class        

    /// <summary>
    /// Represents an exporter/importer for device data
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class CExportImportDeviceData : SELBERO.DTM.General.BaseClass
    {

        #region Fields
        private const string CLNG_SCOPE = "frmExport";
        private const string CLNG_FILTERCSV = "FilterCsv";
        private const string CLNG_FILTERTXT = "FilterTxt";
        private const string CDEVICE = "#DEVICE#";
        private const string CTIME = "#TIME#";

        private ModDtmMain m_Dtm = null;

        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Creates a new exporter using the provided tracer and dtm
        /// </summary>
        public CExportImportDeviceData(CWTracer tracer, ModDtmMain dtm)
            : base(tracer)
        {
            m_Dtm = dtm;
        } // CExportImportDeviceData
        /// <summary>
        /// Only managed disposal is guarded by a try block; both paths end with retVal true, so the
        /// DTM reference is always dropped.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            bool retVal = false;
            if (disposing)
            {
                try
                {
                    retVal = true;
                }
                catch { }
            }
            else
                retVal = true;

            if (retVal)
            {
                // dispose objects                                
                m_Dtm = null;
            }

            return retVal;
        } // Dispose
        #endregion

        #region Methods
        /// <summary>
        ///  exports the measured values to a file.
        /// </summary>
        /// <returns>true on success</returns>
        internal bool ExportToFile()
        {
            // Stays false when the user cancels the dialog or the opened stream cannot be written.
            bool ok = false;
            Tracer.TraceIn();

            // The dialog is not disposed here; it is only used for its chosen path and opened
            // stream.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            // Filter index 1 selects the CSV entry, which matches the default extension "csv" set
            // below.
            saveFileDialog1.Filter = (CToolFunctions.GetLabel(m_Dtm.Resource, CLNG_SCOPE, CLNG_FILTERCSV, "CSV Files", "", false)) + "(*.csv)|*.csv"
                + "|" + (CToolFunctions.GetLabel(m_Dtm.Resource, CLNG_SCOPE, CLNG_FILTERTXT, "Text Files", "", false)) + "(*.txt)|*.txt";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.ValidateNames = true;
            saveFileDialog1.RestoreDirectory = true;

            ok = (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK);

            if (ok)
            {
                Stream myStream;
                // OpenFile creates or truncates the chosen file; the overwrite prompt above is the
                // only guard against replacing an existing file.
                myStream = saveFileDialog1.OpenFile();
                if (myStream.CanWrite)
                {
                    // The writer is closed before the raw stream, so buffered lines are flushed
                    // while the stream is still open.
                    StreamWriter Sw = new StreamWriter(myStream);

                    DTMBO myBo = (DTMBO)m_Dtm.BOModule; // cast BO object to specific one
                    int i;
                    CWGenericDataType ot;

                    // Header lines use the #DEVICE# and #TIME# keys; both importers skip these
                    // keys so a saved file can be read back.
                    Sw.WriteLine(CDEVICE + "=" + m_Dtm.DtmDeviceName);
                    Sw.WriteLine(CTIME + "=" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                    // loop over all data objects available
                    ReadOnlyCollection<string> s = myBo.ParameterList;
                    // One "name=value" line is written per entry of ParameterList, in list order,
                    // taken from the Online data set.
                    for (i = 0; i < s.Count; i++)
                    {
                        // Each name is resolved back to an id, so every entry of ParameterList
                        // must be a known name in the Online data set.
                        ot = myBo.GetObject(CWBaseDefinitions.DATASET.Online, myBo.GetIdByName(CWBaseDefinitions.DATASET.Online, s[i]));
                        Sw.WriteLine(s[i] + "=" + ot.String);
                    } // for
                    Sw.Close();
                }
                else
                {
                    ok = false;
                } // if
                myStream.Close();
            } // if

            Tracer.TraceOut();
            return ok;
        } // ExportToFile

        /// <summary>
        /// imports the measured values from a file.
        /// </summary>
        /// <param name="filename">the file to import from</param>
        /// <returns>true on success</returns>
        internal bool ImportFromFile(string filename)
        {
            // Returns false only when the file does not exist; once the file is read the result is
            // true even if no line matched.
            bool ok = false;
            CWGenericDataType ot;
            string dataname, line, line2;
            int i;
            string scanitem = "";

            Tracer.TraceIn();

            ok = System.IO.File.Exists(filename);
            if (ok)
            {
                DTMBO myBo = (DTMBO)m_Dtm.BOModule; // cast BO object to specific one
                ok = false;

                // loop over all data objects available
                ReadOnlyCollection<string> s = myBo.ParameterList;
                // open
                using (StreamReader sr = new StreamReader(filename))
                {
                    // Lines without a known parameter name, including blank lines, are silently
                    // ignored.
                    while (((line = sr.ReadLine()) != null))
                    {
                        // NextString takes the text before "=" from the copy and leaves the rest
                        // in line2, which then holds the value text.
                        line2 = line;
                        dataname = CToolFunctions.NextString(ref line2, "=");

                        if ((dataname != CTIME) && (dataname != CDEVICE))
                        {
                            // A linear search per line; with duplicate names in the file, the last
                            // matching line wins because each one overwrites the value.
                            for (i = 0; i < s.Count; i++)
                            {
                                scanitem = s[i];

                                if (scanitem == dataname)
                                {
                                    ot = myBo.GetObject(CWBaseDefinitions.DATASET.Online, myBo.GetIdByName(CWBaseDefinitions.DATASET.Online, scanitem));
                                    // The value text is written into the Online data set as read,
                                    // without further checks here.
                                    myBo.FillBoValue(ot, true, line2);

                                    break;
                                } // if
                            } // for
                        } // if                    
                    } // while
                } // using
                ok = true;
            } // if

            Tracer.TraceOut();
            return ok;
        } // ImportFromFile


        /// <summary>
        /// imports the measured values from a file to a hashtable
        /// </summary>
        /// <param name="filename">the file to import from</param>
        /// <param name="defvaluelist">the hashtable to write to</param>
        /// <returns>true on success</returns>
        internal bool ImportFromFile(string filename, Hashtable defvaluelist)
        {
            // Same parsing as the other overload, but values go into the supplied table instead of
            // the data objects.
            bool ok = false;
            string dataname;
            string line, line2;
            int i;
            string scanitem = "";

            Tracer.TraceIn();

            ok = System.IO.File.Exists(filename);
            if (ok)
            {
                DTMBO myBo = (DTMBO)m_Dtm.BOModule; // cast BO object to specific one
                ok = false;

                // loop over all data objects available
                ReadOnlyCollection<string> s = myBo.ParameterList;
                // open
                using (StreamReader sr = new StreamReader(filename))
                {
                    while (((line = sr.ReadLine()) != null))
                    {
                        line2 = line;
                        dataname = CToolFunctions.NextString(ref line2, "=");

                        if ((dataname != CTIME) && (dataname != CDEVICE))
                        {
                            for (i = 0; i < s.Count; i++)
                            {
                                scanitem = s[i];

                                if (scanitem == dataname)
                                {
                                    // A parameter named twice, or already in the table, takes the
                                    // last value read.
                                    defvaluelist[scanitem] = line2;
                                    break;
                                } // if
                            } // for
                        } // if                    
                    } // while
                } // using
                ok = true;
            } // if

            Tracer.TraceOut();
            return ok;
        } // API_Import

        #endregion
    } // CExportImportDeviceData

    #endregion
}
// namespace

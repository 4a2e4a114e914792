// Stand-in for the VDM28 laser distance sensor on the IO-Link master's port: its ISDU index table (identity, strings,
// settings), the writes it stores, its system commands (129 application reset, 130 factory settings, 0xB0 teach),
// the locator (0x7F) and sensor operation (0x72), and the monitoring block 0xED computed from a simulated distance
// and its own switch-point settings.
using System;
using System.Collections.Generic;
using System.Text;

namespace Frame
{
    public class Sensor
    {
        readonly object m_Lock = new object();
        readonly Dictionary<ushort, byte[]> m_Factory = new Dictionary<ushort, byte[]>();
        readonly Dictionary<ushort, byte[]> m_Settings = new Dictionary<ushort, byte[]>();
        readonly Dictionary<ushort, string> m_Strings = new Dictionary<ushort, string>();
        readonly byte[] m_Ids = { 0x00, 0x01, 0x10, 0x03, 0x00 };
        readonly bool[] m_Output = new bool[2];
        byte m_TeachStatus;
        bool m_TeachPending;
        uint m_TeachValue;
        double m_Distance = 1000.0;

        public Sensor()
        {
            m_Strings[0x10] = "Dordevel+Quadalio GmbH";
            m_Strings[0x12] = "VDM28-8-L-IO";
            m_Strings[0x13] = "267075-100001";
            m_Strings[0x14] = "Laser distance sensor";
            m_Strings[0x15] = "40000000012345";
            m_Strings[0x16] = "1.0";
            m_Strings[0x17] = "1.2.0";
            m_Factory[0x18] = Encoding.ASCII.GetBytes("***");
            m_Factory[0x40] = Block(500.0, 5.0, 1000.0, 5.0);
            m_Factory[0x41] = Block(1500.0, 5.0, 3000.0, 5.0);
            m_Factory[0x42] = Block(200.0, 8000.0);
            m_Factory[0x43] = Block(0.0);
            m_Factory[0x44] = Block(8000.0);
            m_Factory[0x60] = new byte[] { 1, 1, 0 };
            m_Factory[0x62] = new byte[] { 2 };
            m_Factory[0x63] = new byte[] { 0, 1, 0 };
            m_Factory[0x70] = new byte[6];
            m_Factory[0x71] = new byte[] { 0 };
            m_Factory[0x72] = new byte[] { 1 };
            m_Factory[0x73] = new byte[] { 0 };
            m_Factory[0x74] = new byte[] { 0x05 };
            m_Factory[0x7E] = new byte[] { 0 };
            m_Factory[0x7F] = new byte[] { 1 };
            m_Factory[0xC0] = new byte[4];
            m_Factory[0xC1] = new byte[2];
            RestoreFactorySettings();
        }

        /// <summary>Measuring range in mm: a distance beyond it is out of range.</summary>
        public double Range { get; } = 8000.0;
        /// <summary>Whether the sensor has the current-loop output (0xEF byte 1 bit 0).</summary>
        public bool CurrentLoopSupported { get; }
        /// <summary>Whether the sensor takes the minimum values for unused switch points (0xEF byte 1 bit 1).</summary>
        public bool EventSupport { get; } = true;
        public byte Temperature { get; } = 35;
        public ushort ErrorCount { get; }
        /// <summary>The simulated distance of the target in mm.</summary>
        public double Distance
        {
            get { lock (m_Lock) return m_Distance; }
            set { lock (m_Lock) m_Distance = value; }
        }
        /// <summary>Vendor id (2 bytes) and device id (3 bytes) reported in index 0.</summary>
        public void SetIds(byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3)
        {
            lock (m_Lock) { m_Ids[0] = vendorId1; m_Ids[1] = vendorId2; m_Ids[2] = deviceId1; m_Ids[3] = deviceId2; m_Ids[4] = deviceId3; }
        }
        /// <summary>The stored value of a setting index (a copy), for looking at the sensor from outside.</summary>
        public byte[] Setting(ushort index)
        {
            lock (m_Lock) return (byte[])m_Settings[index].Clone();
        }

        /// <summary>ISDU read; null with an FDT communication error text when the index does not exist.</summary>
        public byte[] Read(ushort index, out string error)
        {
            error = null;
            lock (m_Lock)
            {
                string text;
                byte[] value;
                if (index == 0x00) return IdentityPage();
                if (m_Strings.TryGetValue(index, out text)) return Encoding.ASCII.GetBytes(text);
                if (m_Settings.TryGetValue(index, out value)) return (byte[])value.Clone();
                switch (index)
                {
                    case 0x49: return Teach();
                    case 0xED: return Monitoring();
                    case 0xEF: return new byte[] { 0, (byte)((CurrentLoopSupported ? 1 : 0) | (EventSupport ? 2 : 0)) };
                }
            }
            error = "abort";
            return null;
        }

        /// <summary>ISDU write: stores a setting or performs a system command; false with an error text otherwise.</summary>
        public bool Write(ushort index, byte[] data, out string error)
        {
            error = null;
            lock (m_Lock)
            {
                byte[] value;
                if (index == 0x02 && data.Length == 1)
                {
                    switch (data[0])
                    {
                        case 129: ApplicationReset(); return true;
                        case 130: RestoreFactorySettings(); return true;
                        case 0xB0: m_TeachPending = true; m_TeachStatus = 1; return true;
                    }
                }
                else if (index == 0x18 && data.Length <= 32)
                {
                    m_Settings[index] = (byte[])data.Clone();
                    return true;
                }
                else if (index != 0x73 && m_Settings.TryGetValue(index, out value) && value.Length == data.Length)
                {
                    m_Settings[index] = (byte[])data.Clone();
                    return true;
                }
            }
            error = "abort";
            return false;
        }

        void ApplicationReset()
        {
            m_Output[0] = m_Output[1] = false;
            m_TeachPending = false;
            m_TeachStatus = 0;
        }

        void RestoreFactorySettings()
        {
            foreach (KeyValuePair<ushort, byte[]> entry in m_Factory)
                m_Settings[entry.Key] = (byte[])entry.Value.Clone();
            ApplicationReset();
        }

        byte[] IdentityPage()
        {
            byte[] page = new byte[16];
            page[1] = 0x1E;       // master cycle time
            page[2] = 0x1E;       // min cycle time 3.0 ms
            page[3] = 0x2B;       // M-sequence capability
            page[4] = 0x11;       // IO-Link revision 1.1
            page[5] = 0x50;       // 16 bit process data in, SIO supported
            page[6] = 0x00;       // no process data out
            Array.Copy(m_Ids, 0, page, 7, 5);
            page[12] = 0x00; page[13] = 0x01;   // function id
            return page;
        }

        /// <summary>Teach result: busy on the first read after the command, then done with the distance
        /// (0.1 mm), or 2 when there is nothing to measure.</summary>
        byte[] Teach()
        {
            if (m_TeachPending && m_TeachStatus == 1)
            {
                m_TeachPending = false;
                return TeachResult();
            }
            if (m_TeachStatus == 1)
            {
                double measured = Measured();
                if (IsValid(measured)) { m_TeachStatus = 0; m_TeachValue = (uint)Math.Round(measured * 10); }
                else m_TeachStatus = 2;
            }
            return TeachResult();
        }

        byte[] TeachResult()
        {
            return new byte[] { m_TeachStatus, 0, (byte)(m_TeachValue >> 24), (byte)(m_TeachValue >> 16), (byte)(m_TeachValue >> 8), (byte)m_TeachValue };
        }

        static byte[] Block(params double[] tenths)
        {
            byte[] data = new byte[tenths.Length * 4];
            for (int i = 0; i < tenths.Length; i++)
            {
                int value = (int)Math.Round(tenths[i] * 10);
                data[i * 4] = (byte)(value >> 24); data[i * 4 + 1] = (byte)(value >> 16);
                data[i * 4 + 2] = (byte)(value >> 8); data[i * 4 + 3] = (byte)value;
            }
            return data;
        }

        double Tenths(ushort index, int offset)
        {
            byte[] d = m_Settings[index];
            return ((d[offset] << 24) | (d[offset + 1] << 16) | (d[offset + 2] << 8) | d[offset + 3]) / 10.0;
        }

        /// <summary>The measured distance (with the offset), or NaN while the emitter is off.</summary>
        double Measured()
        {
            if (m_Settings[0x72][0] == 0) return double.NaN;
            return m_Distance + Tenths(0x43, 0);
        }

        bool IsValid(double measured)
        {
            return !double.IsNaN(measured) && measured > 0 && measured <= Range;
        }

        int SignalLevel(double measured)
        {
            if (!IsValid(measured)) return 0;
            return measured < Range * 0.5 ? 3 : measured < Range * 0.8 ? 2 : 1;
        }

        /// <summary>Switching output q (0: Q1, 1: Q2) from its mode and switch points, with hysteresis and polarity.</summary>
        bool Output(int q, double measured)
        {
            ushort index = (ushort)(q == 0 ? 0x40 : 0x41);
            double n = Tenths(index, 0), hysteresis = Tenths(index, 4), f = Tenths(index, 8);
            bool on = m_Output[q];
            if (!IsValid(measured)) on = false;
            else
            {
                switch (m_Settings[0x60][q])
                {
                    case 1: if (measured <= f) on = true; else if (measured > f + hysteresis) on = false; break;
                    case 2:
                        if (measured >= n && measured <= f) on = true;
                        else if (measured < n - hysteresis || measured > f + hysteresis) on = false;
                        break;
                    case 3: if (measured <= n) on = true; else if (measured >= f) on = false; break;
                    default: on = false; break;
                }
            }
            m_Output[q] = on;
            if (q == 1 && m_Settings[0x70][3] == 4) return false;
            return on ^ (m_Settings[0x70][q] != 0);
        }

        /// <summary>The monitoring block 0xED (21 bytes).</summary>
        byte[] Monitoring()
        {
            byte[] block = new byte[21];
            byte[] options = m_Settings[0x63];
            double measured = Measured();
            bool valid = IsValid(measured);
            int level = SignalLevel(measured);
            bool q1 = Output(0, measured), q2 = Output(1, measured);
            bool io = (options[1] & 1) != 0, signal = (options[1] & 2) != 0;
            int shift = (io ? 2 : 0) + (signal ? 2 : 0);
            int max = 0xFFFF >> shift;
            uint norm = (uint)Math.Round(Tenths(0x44, 0) * 10);
            int value = max;
            if (valid)
            {
                double unit = options[0] == 0 ? new[] { 1, 2, 5, 10 }[options[2] & 3] : (norm / 10.0) / (65534 >> shift);
                value = Math.Min((int)(measured / unit), max - 1);
            }
            int pd = value;
            if (signal) pd = (pd << 2) | level;
            if (io) pd = (pd << 2) | (q1 ? 1 : 0) | (q2 ? 2 : 0);
            block[0] = (byte)(pd >> 8); block[1] = (byte)pd;
            block[2] = options[0]; block[3] = options[1]; block[4] = options[2];
            block[5] = (byte)(norm >> 16); block[6] = (byte)(norm >> 8); block[7] = (byte)norm;
            uint distance = valid ? (uint)Math.Round(measured * 10) : 0xFFFFFF;
            block[8] = (byte)distance; block[9] = (byte)(distance >> 8); block[10] = (byte)(distance >> 16);
            block[11] = (byte)((q1 ? 1 : 0) | (q2 ? 2 : 0) | (level << 2));
            block[12] = (byte)((m_Settings[0x71][0] & 1) | (m_Settings[0x72][0] == 0 ? 2 : 0) | (m_Settings[0x7F][0] == 0 ? 4 : 0));
            block[13] = m_Settings[0x73][0];
            block[17] = (byte)(ErrorCount >> 8); block[18] = (byte)ErrorCount;
            block[19] = 0;
            block[20] = Temperature;
            return block;
        }
    }
}

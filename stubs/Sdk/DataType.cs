// Stand-in for the DTM SDK's variable type (CWGenericBase): one business-object variable with its value,
// handling, validity and status. Setting Value fires the variable's change handlers and then its observers
// (the UI); InitValue sets the reset value without firing the change handlers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CWGenericBase
{
    using CWBaseDefinitions;
    public delegate void ObjectChanged(CWGenericDataType Changed);

    /// <summary>Which attribute of a variable changed, as told to its observers.</summary>
    public enum VariableAttribute { Value, Validity, Handling }

    public class CWGenericDataType
    {
        private object m_Value;
        private HANDLING m_Handling = HANDLING.ACCESSIBLE;
        private bool m_Validity = true;
        private readonly List<ObjectChanged> m_Handlers = new List<ObjectChanged>();

        public CWGenericDataType(int id, string name, object initValue, string unit, PERSISTENT persistent, bool isParameter)
        {
            Id = id;
            Name = name;
            Unit = unit ?? "";
            Persistent = persistent;
            ValueType = initValue == null ? typeof(string) : initValue.GetType();
            m_Value = initValue;
            InitialValue = initValue;
        }

        public int Id { get; }
        public string Name { get; }
        public string Unit { get; }
        public PERSISTENT Persistent { get; }
        public Type ValueType { get; }
        public object InitialValue { get; private set; }

        /// <summary>Observers of the UI: told of every change of value, validity or handling.</summary>
        public event Action<CWGenericDataType, VariableAttribute> AttributeChanged;

        public object Value
        {
            get { return m_Value; }
            set
            {
                m_Value = Convert(value);
                foreach (ObjectChanged handler in m_Handlers.ToArray())
                    handler(this);
                AttributeChanged?.Invoke(this, VariableAttribute.Value);
            }
        }

        public object InitValue
        {
            get { return InitialValue; }
            set
            {
                InitialValue = Convert(value);
                m_Value = InitialValue;
                AttributeChanged?.Invoke(this, VariableAttribute.Value);
            }
        }

        public int Int { get { return (int)ToDouble(m_Value); } }
        public float Float { get { return (float)ToDouble(m_Value); } }
        public byte Byte { get { return (byte)ToDouble(m_Value); } }
        public string String
        {
            get { return m_Value == null ? "" : System.Convert.ToString(m_Value, CultureInfo.InvariantCulture); }
        }

        public HANDLING Handling
        {
            get { return m_Handling; }
            set { m_Handling = value; AttributeChanged?.Invoke(this, VariableAttribute.Handling); }
        }

        public OBJECT_STATUS Status { get; set; }

        public bool Validity
        {
            get { return m_Validity; }
            set { m_Validity = value; AttributeChanged?.Invoke(this, VariableAttribute.Validity); }
        }

        public void AddDelegate(ObjectChanged handler)
        {
            if (handler != null)
                m_Handlers.Add(handler);
        }

        /// <summary>Stores a value in the variable's own type where it converts; anything else is kept as given.</summary>
        private object Convert(object value)
        {
            if (value == null || value is Array || value.GetType() == ValueType)
                return value;
            if (ValueType == typeof(string))
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            try
            {
                string text = value as string;
                if (text != null)
                    value = double.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                return System.Convert.ChangeType(value, ValueType, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return value;
            }
        }

        private static double ToDouble(object value)
        {
            if (value == null) return 0;
            if (value is string text)
            {
                double d;
                return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
            if (value is Array) return 0;
            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public abstract class CWBaseBusinessObject
    {
        private readonly Dictionary<int, CWGenericDataType> m_Objects = new Dictionary<int, CWGenericDataType>();

        /// <summary>Called by CWBaseDTM.InitializeComponents: hands the DTM and its comm module on.</summary>
        internal virtual void Attach(CWBaseDTM dtm, CWBaseDeviceComm comm) { }

        /// <summary>The stand-in keeps one data set: every DATASET name addresses the same variables.</summary>
        public CWGenericDataType GetObject(DATASET dataset, int objectId)
        {
            CWGenericDataType obj;
            return m_Objects.TryGetValue(objectId, out obj) ? obj : null;
        }

        /// <summary>All variables in the order they were created.</summary>
        public IEnumerable<CWGenericDataType> Objects { get { return m_Objects.Values; } }

        /// <summary>Called by CWBaseDTM.ReleaseComponents: the business object lets go of its data.</summary>
        internal virtual void Release() { }

        /// <summary>Called by CWBaseDTM.InitNew: builds the data set for the device type.</summary>
        internal virtual bool InitializeDataset(string deviceTypeName) { return false; }

        /// <summary>The PERSISTENT.ALWAYS variables, name → value text (what the DTM saves).</summary>
        internal System.Collections.Hashtable SavePersistent()
        {
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            foreach (CWGenericDataType obj in m_Objects.Values)
                if (obj.Persistent == PERSISTENT.ALWAYS)
                    values[obj.Name] = obj.String;
            return values;
        }

        /// <summary>Restores the PERSISTENT.ALWAYS variables found in values (name → value) without firing their handlers.</summary>
        internal void LoadPersistent(System.Collections.Hashtable values)
        {
            foreach (CWGenericDataType obj in m_Objects.Values)
                if (obj.Persistent == PERSISTENT.ALWAYS && values.ContainsKey(obj.Name))
                    obj.InitValue = values[obj.Name];
        }

        protected CWGenericDataType AddObject(CWGenericDataType obj)
        {
            m_Objects[obj.Id] = obj;
            return obj;
        }
    }
}

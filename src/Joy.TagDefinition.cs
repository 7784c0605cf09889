/*
 * Defines the tag value model. The abstract TagVariable holds a name, unit, UTC and local times,
 * tag type and output flag. TagVariable<T> adds a typed Value and DefaultValue, and TagParam<T>
 * adds a parameter id, group, type, method, owner and CAN message id. Each concrete tag class
 * fixes T and sets TagType in its constructor, and some also seed Value. GetKnownTypes lists the
 * derived classes, so a serializer that meets a member declared as a base type can write and read
 * the actual subclass; a new tag class must be added to those lists.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Joy.TagDefinition
{
	/// <summary>
	/// Describes one event occurrence: id, text, table name, timestamp, alarm state and severity.
	/// EventId is UInt16 (0 to 65535) and Severity is a byte (0 to 255).
	/// </summary>
	[DataContract]
	public class TagEventData
	{
        private ushort m_EventId;
        private string m_EventText;
        private string m_EventTable;
        /// <summary>
        /// This field backs EventTimestamp. Only the property name appears in the contract.
        /// </summary>
        private DateTime m_EventTimstamp;
        private Boolean m_EventAlarmStatus;
        private byte m_Severity;
        [DataMember]
        public UInt16 EventId
        {
            get { return m_EventId; }
            set { m_EventId = value; }
        }

        [DataMember]
        public string EventText
        {
            get { return m_EventText; }
            set { m_EventText = value; }
        }

        [DataMember]
        public string EventTable
        {
            get { return m_EventTable; }
            set { m_EventTable = value; }
        }

        [DataMember]
        public DateTime EventTimestamp
        {
            get { return m_EventTimstamp; }
            set { m_EventTimstamp = value; }
        }

        [DataMember]
        public bool EventAlarmStatus
        {
            get { return m_EventAlarmStatus; }
            set { m_EventAlarmStatus = value; }
        }

        [DataMember]
        public byte Severity
        {
            get { return m_Severity; }
            set { m_Severity = value; }
        }

	}

    /// <summary>
    /// Holds one Wi-Fi sample: channel, MAC address text, a signed signal strength that can be
    /// negative, and the access point record. WifiAP is null until assigned.
    /// </summary>
    [DataContract]
    public class TagWiFiLogData
    {
        private UInt16 m_WifiChannelNo;
        private string m_WifiMacAddress;
        private Int16 m_WifiSignalStrength;
        private Joy.TagDefinition.Client.data.WifiAPClass m_WifiAP;

        [DataMember]
        public UInt16 WifiChannelNo
        {
            get { return m_WifiChannelNo; }
            set { m_WifiChannelNo = value; }
        }

        [DataMember]
        public string WifiMacAddress
        {
            get { return m_WifiMacAddress; }
            set { m_WifiMacAddress = value; }
        }

        [DataMember]
        public Int16 WifiSignalStrength
        {
            get { return m_WifiSignalStrength; }
            set { m_WifiSignalStrength = value; }
        }

        [DataMember]
        public Joy.TagDefinition.Client.data.WifiAPClass WifiAP
        {
            get { return m_WifiAP; }
            set { m_WifiAP = value; }
        }
    }

	/// <summary>
	/// [KnownType] names a static method that the data contract serializer calls to learn which
	/// derived types may appear where TagVariable is declared. A subclass missing from that list
	/// cannot be carried through a TagVariable-typed member.
	/// </summary>
	[KnownType("GetKnownTypes")]
	[DataContract]
	public abstract class TagVariable
	{
		protected string _DislpayUnit;
		protected string _TagVariableName;
		/// <summary>
		/// UTC and local time are stored independently, and nothing here converts one into the
		/// other. Whoever sets one must set the other to keep them consistent.
		/// </summary>
		protected DateTime _TagUTCTime;
		protected DateTime _TagLocalTime;
        protected Joy.TagDefinition.Client.data.ETagType _TagType;
		protected bool _TagIsOutput;

		[DataMember]
		public string DisplayUnit
		{
			get { return _DislpayUnit; }
			set { _DislpayUnit = value; }
		}

		[DataMember]
		public string TagVariableName
		{
			get { return _TagVariableName; }
			set { _TagVariableName = value; }
		}
		[DataMember]
		public DateTime TagUTCTime
		{
			get { return _TagUTCTime; }
			set { _TagUTCTime = value; }
		}
		[DataMember]
		public DateTime TagLocalTime
		{
			get { return _TagLocalTime; }
			set { _TagLocalTime = value; }
		}
		/// <summary>
		/// The setter is protected, so only subclasses can assign TagType; each concrete class sets
		/// it once in its constructor.
		/// </summary>
		[DataMember]
        public Joy.TagDefinition.Client.data.ETagType TagType
		{
			get { return _TagType; }
			protected set { _TagType = value; }
		}

		/// <summary>
		/// IsOutputTag is also protected-set, and no class in this file sets it, so on these
		/// classes it reads false.
		/// </summary>
		[DataMember]
		public bool IsOutputTag
		{
			get { return _TagIsOutput; }
			protected set { _TagIsOutput = value; }
		}

		/// <summary>
		/// The method can stay private because the attribute refers to it by name. Its list must be
		/// kept the same as the one in TagVariable&lt;T&gt; whenever a class is added.
		/// </summary>
		private static Type[] GetKnownTypes()
		{
			return new Type[] {
						typeof(TagBoolean),
						typeof(TagUint8),
						typeof(TagUint16),
						typeof(TagUint32),
						typeof(TagInt8),
						typeof(TagInt16),
						typeof(TagInt32),
						typeof(TagFloat32),
						typeof(TagString),
						typeof(TagLookup),
                        typeof(TagNull),
                        typeof(TagParamDate),
                        typeof(TagParamTime),
                        typeof(TagParamUInt32),
                        typeof(TagParamInt32),
                        typeof(TagParamFloat32),
                        typeof(TagEvent),
                        typeof(TagEventData),
                        typeof(TagMACAddress),
                        typeof(TagWifiLog),
                        typeof(TagWiFiLogData)
                       };
		}
	}

	/// <summary>
	/// Value and DefaultValue start as default(T), for example 0, false or null, unless a subclass
	/// constructor seeds Value. DefaultValue is never seeded here.
	/// </summary>
	[KnownType("GetKnownTypes")]
	[DataContract]
    public class TagVariable<T> : TagVariable
    {
		private T _Value;
        private T _DefaultValue;

		[DataMember]
		public T Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

        [DataMember]
        public T DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

		/// <summary>
		/// Each closed generic type resolves its own known types through this copy of the list. It
		/// names the same classes, in the same order, as the base list.
		/// </summary>
		private static Type[] GetKnownTypes()
		{
            return new Type[] {
                        typeof(TagBoolean),
						typeof(TagUint8),
						typeof(TagUint16),
						typeof(TagUint32),
						typeof(TagInt8),
						typeof(TagInt16),
						typeof(TagInt32),
						typeof(TagFloat32),
						typeof(TagString),
						typeof(TagLookup),
                        typeof(TagNull),
                        typeof(TagParamDate),
                        typeof(TagParamTime),
                        typeof(TagParamUInt32),
                        typeof(TagParamInt32),
                        typeof(TagParamFloat32),
                        typeof(TagEvent),
                        typeof(TagEventData),
                        typeof(TagMACAddress),
                        typeof(TagWifiLog),
                        typeof(TagWiFiLogData)
                       };
		}
	}

    /// <summary>
    /// Adds parameter identity and routing to a typed tag. All six members start at their defaults
    /// (0, or the enums' zero value) until assigned.
    /// </summary>
    [KnownType("GetKnownTypes")]
    [DataContract]
    public class TagParam<T> : TagVariable<T>, IParameter
    {
        private int _ParamId;
        private int _GroupId;
        private Joy.TagDefinition.Client.data.ParamType _ParamType;
        private Joy.TagDefinition.Client.data.ParamMethod _ParamMethod;
        private Joy.TagDefinition.Client.data.ParamOwnerType _ParamOwner;
        private Int32 _CANId;


        /// <summary>
        /// Only the five parameter subclasses are listed here, so a plain tag such as TagUint8 is
        /// not among the known types resolved through this attribute.
        /// </summary>
        private static Type[] GetKnownTypes()
        {
            return new Type[] { typeof(TagParamDate),
                                typeof(TagParamTime), 
                                typeof(TagParamUInt32), 
                                typeof(TagParamInt32), 
                                typeof(TagParamFloat32)
            };
        }

        [DataMember]
        public int ParamId
        {
            get { return _ParamId; }
            set { _ParamId = value; }
        }

        [DataMember]
        public int GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        [DataMember]
        public Joy.TagDefinition.Client.data.ParamType ParameterType
        {
            get { return _ParamType; }
            set { _ParamType = value; }
        }

        [DataMember]
        public Joy.TagDefinition.Client.data.ParamMethod ParameterMethod
        {
            get { return _ParamMethod; }
            set { _ParamMethod = value; }
        }

        [DataMember]
        public Joy.TagDefinition.Client.data.ParamOwnerType OwnerType
        {
            get { return _ParamOwner; }
            set { _ParamOwner = value; }
        }

        [DataMember]
        public Int32 CANMessageId
        {
            get { return _CANId; }
            set { _CANId = value; }
        }
    }

	[DataContract]
	public class TagNull : TagVariable<object>
	{
        /// <summary>
        /// Value is typed object and set to null, so this tag carries only its metadata.
        /// </summary>
        public TagNull()
        {
            TagType = Joy.TagDefinition.Client.data.ETagType.NULL;
            Value = null;
        }
	}

    [DataContract]
    public class TagEvent : TagVariable<TagEventData>
    {
        /// <summary>
        /// A fresh TagEventData is created, so Value is not null on a new instance. Its fields hold
        /// their defaults until filled.
        /// </summary>
        public TagEvent()
        {
            TagType = Joy.TagDefinition.Client.data.ETagType.EVENT;
            this.Value = new TagEventData();
        }
    }
	[DataContract]
	public class TagMACAddress : TagVariable<byte[]>
	{
		/// <summary>
		/// Value starts as a six-byte array of zeros, which prints as 00:00:00:00:00:00.
		/// </summary>
		public TagMACAddress()
			: base()
		{
			this.TagType = Joy.TagDefinition.Client.data.ETagType.MACADDR;
			this.Value = new byte[6];
		}
		/// <summary>
		/// Formats the first six bytes as uppercase two-digit hex joined by colons; for example,
		/// bytes 0x00 0x1A 0x2B 0x3C 0x4D 0x5E give "00:1A:2B:3C:4D:5E". A Value shorter than six
		/// bytes throws IndexOutOfRangeException, a null Value throws NullReferenceException, and
		/// any bytes past the sixth are ignored.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", Value[0], Value[1], Value[2], Value[3], Value[4], Value[5]);
		}
	}

    [DataContract]
    public class TagWifiLog : TagVariable<TagWiFiLogData>
    {
        /// <summary>
        /// Value starts as an empty TagWiFiLogData, so its fields can be set directly. Its WifiAP
        /// is still null.
        /// </summary>
        public TagWifiLog()
        {
            TagType = Joy.TagDefinition.Client.data.ETagType.WIFILOG;
            Value = new TagWiFiLogData();
        }
    }

	[DataContract]
    public class TagParamUInt32 : TagParam<UInt32>
    {
        public TagParamUInt32()
        {
            TagType = Joy.TagDefinition.Client.data.ETagType.PARAM_UINT32;
            Value = 0;
        }
    }
	[DataContract]
	public class TagParamDate : TagParam<DateTime>
	{
		public TagParamDate()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.PARAM_DATE;
			// DateTime.Now is local time taken at construction, so every new instance starts with
			// a different timestamp.
			Value = DateTime.Now;
		}
	}
	[DataContract]
    public class TagParamTime : TagParam<TimeSpan>
	{
		public TagParamTime()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.PARAM_TIME;
			// TimeSpan.Zero gives a zero-length starting value.
			Value = TimeSpan.Zero;
		}
	}
	[DataContract]
    public class TagParamInt32 : TagParam<Int32>
    {
        public TagParamInt32()
        {
            TagType = Joy.TagDefinition.Client.data.ETagType.PARAM_INT32;
            Value = 0;
        }
    }
	[DataContract]
    public class TagParamFloat32 : TagParam<float>
    {
        public TagParamFloat32()
        {
            TagType = Joy.TagDefinition.Client.data.ETagType.PARAM_FLOAT32;
            // The integer literal 0 converts implicitly to 0f.
            Value = 0;
        }
    }

	/// <summary>
	/// Value is not assigned here, so it starts false. The numeric tags below likewise start at 0.
	/// </summary>
	[DataContract]
	public class TagBoolean : TagVariable<bool>
	{
		public TagBoolean()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.BOOLEAN;
		}
	}
	
	[DataContract]
	public class TagUint8 : TagVariable<byte>
	{
		public TagUint8()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.UINT8;
		}
	}

	[DataContract]
	public class TagUint16 : TagVariable<UInt16>
	{
		public TagUint16()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.UINT16;
		}
	}

	[DataContract]
	public class TagUint32 : TagVariable<UInt32>
	{
		public TagUint32()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.UINT32;
		}
	}

	/// <summary>
	/// SByte ranges from -128 to 127, while TagUint8's byte ranges from 0 to 255.
	/// </summary>
	[DataContract]
	public class TagInt8 : TagVariable<SByte>
	{
		public TagInt8()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.INT8;
		}
	}

	[DataContract]
	public class TagInt16 : TagVariable<Int16>
	{
		public TagInt16()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.INT16;
		}
	}

	[DataContract]
	public class TagInt32 : TagVariable<Int32>
	{
		public TagInt32()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.INT32;
		}
	}

	[DataContract]
	public class TagFloat32 : TagVariable<float>
	{
		public TagFloat32()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.FLOAT32;
		}
	}
	[DataContract]
	public class TagString : TagVariable<string>
	{
		public TagString()
			: base()
		{
			this.TagType = Joy.TagDefinition.Client.data.ETagType.STRING;
		}

		/// <summary>
		/// Trim removes leading and trailing whitespace, so "  Pump A " becomes "Pump A". The
		/// constructor leaves Value null, so Value must be set before this is called or it throws
		/// NullReferenceException.
		/// </summary>
		public override string ToString()
		{
			return this.Value.Trim();
		}
	}

	/// <summary>
	/// Holds the lookup text as a string Value together with a numeric code and a severity.
	/// LookupSeverity is Int32, a wider range than the byte Severity in TagEventData.
	/// </summary>
	[DataContract]
	public class TagLookup : TagVariable<string>
	{
		public TagLookup()
		{
			TagType = Joy.TagDefinition.Client.data.ETagType.LOOKUP;
		}

		[DataMember]
		public UInt32 LookupCode { get; set; }

		[DataMember]
		public Int32 LookupSeverity { get; set; }
	}
	[DataContract]
	public class TaggedVariable
	{
		/// <summary>
		/// The property holds any object and has no [DataMember], so it is not part of this type's
		/// data contract.
		/// </summary>
		public object TagVariable { get; set; }	
	}

	[DataContract]
	public class User
	{
		/// <summary>
		/// Name is the only member, and it stays null until assigned.
		/// </summary>
		[DataMember]
		public string Name { get; set; }
	}
}

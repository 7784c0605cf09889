/*
 * Holds plain data records, most marked [DataContract] so that their [DataMember] properties form
 * the serialized shape. None of them has behaviour beyond storing values, apart from
 * EventLanguage.ToString. WifiAPClass is the access point carried by a Wi-Fi log entry in the tag
 * model, EventTable groups EventLanguage entries, and EventTag and EventLogText key event text by
 * type, model and serial. Nothing here validates input: strings may be null or empty, and most
 * MachineConfig settings are kept as text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Joy.TagDefinition.Client.data
{
    /// <summary>
    /// Identifies an access point by base id and type, together with the type and serial of the
    /// equipment hosting it. The only constructor takes all four values, so code creating one
    /// directly must supply them, though each property can still be changed afterwards.
    /// </summary>
    [DataContract]
    public class WifiAPClass {
        /// <summary>
        /// Only the properties below carry [DataMember], so the serialized form uses the property
        /// names and these field names never appear in it.
        /// </summary>
        private string _BaseID;
        private string _Type;
        private string _HostEquipType;
        private string _HostEquipSerial;

        public WifiAPClass(string BaseID, string Type, string HostEquipType, string HostEquipSerial) {
            _BaseID = BaseID;
            _Type = Type;
            _HostEquipType = HostEquipType;
            _HostEquipSerial = HostEquipSerial;
        }

        [DataMember]
        public string BaseID {
            get { return _BaseID; }
            set { _BaseID = value; }
        }

        [DataMember]
        public string Type {
            get { return _Type; }
            set { _Type = value; }
        }

        [DataMember]
        public string HostEquipType {
            get { return _HostEquipType; }
            set { _HostEquipType = value; }
        }

        [DataMember]
        public string HostEquipSerial {
            get { return _HostEquipSerial; }
            set { _HostEquipSerial = value; }
        }

    }
	class dbDetails
	{
	}

    /// <summary>
    /// Carries the same four values as EventTag, but as public fields and without data contract
    /// attributes. Neither type derives from the other, so one cannot be passed where the other is
    /// expected.
    /// </summary>
    public class EventTag2
    {
        public string type;
        public string model;
        public string serial;
        public string tag;

        public EventTag2(string type,string model,string serial,string tag)
        {
            this.type = type;
            this.model = model;
            this.serial = serial;
            this.tag = tag;
        }
    }
    
    /// <summary>
    /// Holds one machine's settings: Wi-Fi (W_) and Ethernet (E_) addressing, CAN speeds, time
    /// zone, FTP and NTP endpoints, and groups of Active, CANID and Port entries for parameters, DL
    /// and RTC. id and MachineId are two separate Guids, and nothing here ties them together.
    /// </summary>
    [DataContract]
    public class MachineConfig
    {
        /// <summary>
        /// Apart from the two Guids, Isdeleted and EntryVersion, every member is a string. Flags
        /// such as Allow_Network_Adjust or the *_Active entries, and numbers such as ports and
        /// speeds, are therefore neither typed nor range-checked, so "true", "1" and "" are all
        /// accepted as given.
        /// </summary>
        [DataMember] public Guid id {get; set;}
        [DataMember] public string W_SSID {get; set;}
        [DataMember] public string W_Security_Type {get; set;}
        [DataMember] public string W_Encryption_Key {get; set;}
        [DataMember] public string W_Encryption_Type {get; set;}
        [DataMember] public string W_EAP_Timeout {get; set;}
        [DataMember] public string W_EAP_ServerIP {get; set;}
        [DataMember] public string W_EAP_Port {get; set;}
        [DataMember] public string W_Key {get; set;}
        [DataMember] public string W_IP_Address {get; set;}
        [DataMember] public string W_Subnet_mask {get; set;}
        [DataMember] public string W_Gateway {get; set;}
        [DataMember] public string W_Min_Speed {get; set;}
        [DataMember] public string E_IP_Address {get; set;}
        [DataMember]  public string E_Subnet_mask {get; set;}
        [DataMember] public string E_Gateway {get; set;}
        [DataMember] public string E_Link_Speed {get; set;}
        [DataMember] public string E_Link_Duplex {get; set;}
        [DataMember] public string CAN1_Speed {get; set;}
        [DataMember] public string CAN2_Speed {get; set;}
        [DataMember] public string Allow_Network_Adjust {get; set;}
        [DataMember] public string TimeZone {get; set;}
        [DataMember] public string TimeZone_id {get; set;}
        [DataMember] public string FTP_IP {get; set;}
        [DataMember] public string NTP_IP {get; set;}
        [DataMember] public string NTP_DNS {get; set;}
        [DataMember] public string FTP_DNS {get; set;}
        [DataMember] public string E_DNS {get; set;}
        [DataMember] public string W_DNS {get; set;}
        [DataMember] public string FTPuser {get; set;}
        /// <summary>
        /// FTPpassword, W_Key and W_Encryption_Key are ordinary data members, so they are
        /// serialized together with every other setting in the record.
        /// </summary>
        [DataMember] public string FTPpassword {get; set;}
        [DataMember] public string FTPmode {get; set;}
        [DataMember] public string FTPPort {get; set;}
        [DataMember] public string ServerIP {get; set;}
        [DataMember] public string Parameter_Active {get; set;}
        [DataMember] public string Parameter_DL_CANID {get; set;}
        [DataMember] public string Parameter_Time_CANID {get; set;}
        [DataMember] public string Parameter_Time_ID {get; set;}
        [DataMember] public string Parameter_Date_ID {get; set;}
        [DataMember] public string Parameter_TZ_ID {get; set;}
        [DataMember] public string Parameter_SN_Active {get; set;}
        [DataMember] public string Parameter_SN_CANID {get; set;}
        [DataMember] public string Parameter_SN_ID {get; set;}
        [DataMember] public string DL_Status_Active {get; set;}
        [DataMember] public string DL_Status_CANID {get; set;}
        [DataMember] public string DL_PN_Active {get; set;}
        [DataMember] public string DL_PN_CANID {get; set;}
        [DataMember] public string RTC_Local_RX_Active {get; set;}
        [DataMember] public string RTC_Local_RX_Port {get; set;}
        [DataMember] public string RTC_Local_RX_CANID {get; set;}
        [DataMember] public string RTC_Local_TX_Active {get; set;}
        [DataMember] public string RTC_Local_TX_Port {get; set;}
        [DataMember] public string RTC_Local_TX_CANID {get; set;}
        [DataMember] public string RTC_UTC_RX_Active {get; set;}
        [DataMember] public string RTC_UTC_RX_Port {get; set;}
        [DataMember] public string RTC_UTC_RX_CANID {get; set;}
        [DataMember] public string RTC_UTC_TX_Active {get; set;}
        [DataMember] public string RTC_UTC_TX_Port {get; set;}
        [DataMember] public string RTC_UTC_TX_CANID {get; set;}
        [DataMember] public string LMPort {get; set;}
        /// <summary>
        /// Isdeleted starts false and EntryVersion starts 0 until they are assigned.
        /// </summary>
        [DataMember] public bool Isdeleted {get; set;}
        [DataMember] public Guid MachineId {get; set;}
        [DataMember] public int EntryVersion {get; set;}
        [DataMember] public string DL_Accelerometer_Bus {get; set;}
        [DataMember] public string DL_Accelerometer_CAN_ID {get; set;}
        [DataMember] public string DL_Temperature_Bus {get; set;}
        [DataMember] public string DL_Temperature_CAN_ID {get; set;}
        [DataMember] public string DL_Min_Streamrate {get; set;}
        [DataMember] public string DL_Min_Lograte {get; set;}
        [DataMember]  public string Wifi_Transmit { get; set; }
        [DataMember]  public string Wifi_Transmit_Enabled { get; set; }
        [DataMember]  public string Wifi_Sample { get; set; }
        [DataMember]  public string Wifi_Sample_Enabled { get; set; }
    }

    [DataContract]
    public class EventLanguage
    {
        /// <summary>
        /// Serialized names come from the property names, so renaming LangugeId would change the
        /// contract that the other side expects.
        /// </summary>
        [DataMember]
        public string LangugeId { get; set; }
        [DataMember]
        public string LanguageName { get; set; }
        /// <summary>
        /// Anything that shows this object through ToString displays the language name; the result
        /// is null if LanguageName was never set.
        /// </summary>
        public override string ToString()
        {
            return LanguageName;
        }

    }

    /// <summary>
    /// Pairs a file name with a sequence number and a date. The constructor sets all three, and the
    /// properties stay writable.
    /// </summary>
    [DataContract]
    public class SeqFile
    {
        [DataMember]
        public string filename { get; set; }
        [DataMember]
        public int seq { get; set; }
        [DataMember]
        public DateTime Date { get; set; }

        public SeqFile(string filename, int seq, DateTime Date)
        {
            this.filename = filename;
            this.seq = seq;
            this.Date = Date;
        }
    }
    /// <summary>
    /// Data-contract form of a type, model, serial and tag quadruple, set all at once by the
    /// constructor.
    /// </summary>
    [DataContract]
    public class EventTag
    {
        [DataMember]
        public string type { get; set; }
        [DataMember]
        public string model { get; set; }
        [DataMember]
        public string serial { get; set; }
        [DataMember]
        public string tag { get; set; }
        public EventTag(string type,string model,string serial,string tag)
        {
            this.type = type;
            this.model = model;
            this.serial = serial;
            this.tag = tag;
        }
    }
    
    /// <summary>
    /// Holds the text of one event id in one language, keyed by equipment type, model and serial,
    /// along with a language description and a tag file name. EventId is uint here but UInt16 in
    /// TagEventData, so every TagEventData id fits but not every id here fits back.
    /// </summary>
    [DataContract]
    public class EventLogText
    {
        [DataMember]
        public string type { get; set; }
        [DataMember]
        public string model { get; set; }
        [DataMember]
        public string serial { get; set; }        
        [DataMember]
        public uint EventId { get; set;}        
        [DataMember]
        public string LangId { get; set; }
        [DataMember]
        public string LangDesc { get; set; }
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string TagFile { get; set; }
        public EventLogText(string type, string model, string serial, uint EventId, string LangId, string LangDesc, string Text, string TagFile)
        {
            this.type = type;
            this.model = model;
            this.serial = serial;
            this.EventId = EventId;
            this.LangId = LangId;
            this.LangDesc = LangDesc;
            this.Text = Text;
            this.TagFile = TagFile;
        }
    }


    /// <summary>
    /// Disk and memory figures are Int64 values. CPU usage and available RAM are strings, so those
    /// two carry whatever formatting the sender applied.
    /// </summary>
    [DataContract]
    public class ServerDetail
    {
        [DataMember]
        public Int64 DiskTotalFreeSpace { get; set; }
        [DataMember]
        public Int64 DiskTotalSize { get; set; }
        [DataMember]
        public DateTime ProcessStartTime { get; set; }
        [DataMember]
        public string curentCPUUsage { get; set; }
        [DataMember]
        public string AvailableRam { get; set; }
        [DataMember]
        public Int64 PrivateMemorySize { get; set; }
        [DataMember]
        public Int64 PeakVirtualMemorySize { get; set; }
        [DataMember]
        public Int64 PeakPagedMemorySize { get; set; }
        [DataMember]
        public Int64 PagedSystemMemorySize { get; set; }
        [DataMember]
        public Int64 PagedMemorySize { get; set; }
        [DataMember]
        public Int64 NonpagedSystemMemorySize { get; set; }

    }
    /// <summary>
    /// TableLanguages has no initializer, so it stays null until it is assigned; check it before
    /// iterating.
    /// </summary>
    [DataContract]
    public class EventTable
    {
        [DataMember]
        public string TableName { get; set; }
        [DataMember]
        public List<EventLanguage> TableLanguages { get; set; }
    }

    public class ClientConfiguration
    {
        /// <summary>
        /// The first member has value 0, so an unset field of this type reads as UTC.
        /// </summary>
        public enum TimeZoneType
        {
            UTC,
            SYSTEM,
            DEFINED
        }
    }

    /// <summary>
    /// Class to contain the Id and logged date time of the log file
    /// </summary>
    [Serializable]
    [DataContract]
    public class LogFileDetails
    {
        /// <summary>
        /// Until they are set, FileId is Guid.Empty, LoggedDateTime is DateTime.MinValue and
        /// SequenceNo is 0. SequenceNo is unsigned, so it ranges from 0 to 4,294,967,295.
        /// </summary>
        private Guid _FileId;
        private DateTime _LoggedDateTime;
        private UInt32 _SequenceNo;
        private Boolean _IsLogFileValid;

        /// <summary>
        /// IsLogFileValid has only a private setter, so callers cannot change validity after
        /// construction: false from this constructor, the given flag from the other. A received
        /// copy carries the sender's flag.
        /// </summary>
        public LogFileDetails()
        {
            _IsLogFileValid = false;
        }

        public LogFileDetails(bool valid)
        {
            _IsLogFileValid = valid;
        }
        
        [DataMember]
        public Guid FileId
        {
            get { return _FileId; }
            set { _FileId = value; }
        }

        [DataMember]
        public DateTime LoggedDateTime
        {
            get { return _LoggedDateTime; }
            set { _LoggedDateTime = value; }
        }

        [DataMember]
        public UInt32 SequenceNo
        {
            get { return _SequenceNo; }
            set { _SequenceNo = value; }
        }

        [DataMember]
        public Boolean IsLogFileValid
        {
            get { return _IsLogFileValid; }
            private set { _IsLogFileValid = value; }
        }

    }
}

/*
 * Holds a machine's identity, description, connection status and logging time range as a data
 * contract. Each property reads and writes a private backing field, and the three dates are
 * exposed as nullable while stored as plain DateTime values.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
    [DataContract]
    public class Machine
    {

        /// <summary>
        /// Only the properties carry DataMember, so these fields are serialized through them rather
        /// than directly.
        /// </summary>
        private Guid _MachineId;
        private string _Serial;
        private string _Type;
        private string _Model;
        /// <summary>
        /// Until set, each date field holds DateTime.MinValue, the same value the setters store for
        /// null.
        /// </summary>
        private DateTime _LastOnline;
        /// <summary>
        /// Defaults to Communicating, the zero member of MachineStatus, until set.
        /// </summary>
        private MachineStatus _Status;
        private DateTime _LogDataFirstEntry;
        private DateTime _LogDataLastEntry;

        [DataMember] 
        public Guid MachineId
        {
            get { return _MachineId; }
            set { _MachineId = value; }
        }
        [DataMember] 
        public string Serial
        {
            get { return _Serial; }
            set { _Serial = value; }
        }
        [DataMember] 
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        [DataMember] 
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        /// <summary>
        /// The getters never return null. A date that was never set, or was set to null, reads as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] 
        public DateTime? LastOnline
        {
            get { return _LastOnline; }
            // A client that sends null and one that sends DateTime.MinValue leave the same state
            // and cannot be told apart.
            set { _LastOnline = value ?? DateTime.MinValue; }
        }
        [DataMember] 
        public DateTime? LogDataFirstEntry
        {
            get { return _LogDataFirstEntry; }
            set { _LogDataFirstEntry = value ?? DateTime.MinValue; }
        }
        [DataMember] 
        public DateTime? LogDataLastEntry
        {
            get { return _LogDataLastEntry; }
            set { _LogDataLastEntry = value ?? DateTime.MinValue; }
        }
        
        [DataMember] 
        public MachineStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

	}
}

/*
 * Filters tag events by optional event id, alarm status and severity, and combines the field
 * checks through the base class. CompareTo resets Equal, then for each set field compares the
 * filter value with the event's value and passes the sign to the base CompareTo, which updates
 * Equal and says whether to go on. The final Equal is the result.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
    [DataContract]
    public class FilterTagEvent : TagVariableFilter
    {
        [DataMember]
        public ushort? EventId {get;set;}
        [DataMember]
        public bool? EventAlarmStatus {get;set;}
        [DataMember]
        public byte? Severity {get;set;}

        /// <summary>
        /// Throws ArgumentException for anything that is not a TagEvent, and NullReferenceException
        /// when the event has no Value.
        /// </summary>
        public bool CompareTo(object obj)
        {
            // The reset keeps an earlier call from leaking in, since the base OR logic reads
            // Equal.
            Equal = false;

            TagEvent te = obj as TagEvent;

            if (te != null)
            {
                if (te.Value == null)
                {
                    throw new NullReferenceException();
                }

                int cmp = 0;

                if (this.EventId != null)
                {
                    cmp = ((ushort)this.EventId).CompareTo(te.Value.EventId);
                    if (base.CompareTo(cmp) == false)
                    {
                        return Equal;
                    }
                }

                if (this.EventAlarmStatus != null)
                {
                    cmp = ((bool)this.EventAlarmStatus).CompareTo(te.Value.EventAlarmStatus);

                    if (base.CompareTo(cmp) == false)
                    {
                        return Equal;
                    }
                }

                if (this.Severity != null)
                {
                    cmp = ((byte)this.Severity).CompareTo(te.Value.Severity);
                    // Severity is the last check, so its continue flag is ignored.
                    base.CompareTo(cmp);
                    return Equal;
                }

                // With no field set, no check runs and the result stays false.
                return Equal;
            }
            else
            {
                throw new ArgumentException("Object is not a Temperature");
            }
        }

    }
}

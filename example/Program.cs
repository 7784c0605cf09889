/*
 * Builds five tags, writes them as one List<TagVariable> through DataContractSerializer and prints
 * the XML, then reads the same stream back. Each received tag is printed from its Value property,
 * found by reflection, except events and MAC addresses, which get readable text. Last, an OR
 * filter runs over the received events only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Joy.TagDefinition;
using Joy.TagDefinition.Client.data;

namespace Joy.TagDefinition.Example
{
    /// <summary>
    /// Sends a few tags through DataContractSerializer as a WCF peer would, reads them back and
    /// runs an event filter over the events that arrived.
    /// </summary>
    class Program
    {
        static TagEvent Event(ushort eventId, byte severity, string text)
        {
            // The helper writes into Value without creating it, so it relies on a new TagEvent
            // already holding one.
            var tagEvent = new TagEvent { TagVariableName = "Event " + eventId };
            tagEvent.Value.EventId = eventId;
            tagEvent.Value.Severity = severity;
            tagEvent.Value.EventText = text;
            return tagEvent;
        }

        static void Main()
        {
            var tags = new List<TagVariable>
            {
                new TagFloat32 { TagVariableName = "Oil pressure", Value = 12.5f, DisplayUnit = "bar" },
                Event(3, 1, "Door open"),
                Event(5, 2, "Motor overload"),
                new TagMACAddress { TagVariableName = "Modem", Value = new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E } },
                new TagParamUInt32 { TagVariableName = "Log rate", Value = 500, ParamId = 7, CANMessageId = 0x18FF }
            };

            var serializer = new DataContractSerializer(typeof(List<TagVariable>));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, tags);
            Console.WriteLine(Encoding.UTF8.GetString(stream.ToArray()));
            Console.WriteLine();

            // WriteObject leaves the position at the end, so without rewinding ReadObject would
            // find no XML to read.
            stream.Position = 0;
            var received = (List<TagVariable>)serializer.ReadObject(stream);
            foreach (var tag in received)
            {
                // Each tag in the list needs a public property named Value, or GetProperty returns
                // null and GetValue throws.
                object value = tag.GetType().GetProperty("Value").GetValue(tag);
                if (tag is TagEvent)
                {
                    value = ((TagEvent)tag).Value.EventText;
                }
                else if (tag is TagMACAddress)
                {
                    // The raw byte array would print as System.Byte[], so the tag itself is
                    // printed; the tests show its text form as 00:1A:2B:3C:4D:5E.
                    value = tag;
                }
                Console.WriteLine("{0} {1} {2}: {3} {4}", tag.GetType().Name, tag.TagType, tag.TagVariableName, value, tag.DisplayUnit);
            }

            // Read as the heading states, Event 3 with severity 1 meets neither bound, while Event
            // 5 with severity 2 meets both.
            var filter = new FilterTagEvent { EventId = 4, Severity = 2, FilterType = EFilterType.OR, FilterOperation = EFilterOperation.GE };
            Console.WriteLine();
            Console.WriteLine("Filter EventId >= 4 OR Severity >= 2:");
            foreach (var tag in received)
            {
                // Other tags are skipped because the tests show CompareTo throwing
                // ArgumentException for a non-event tag.
                if (tag is TagEvent)
                {
                    Console.WriteLine("{0}: {1}", tag.TagVariableName, filter.CompareTo(tag) ? "passes" : "does not pass");
                }
            }
        }
    }
}

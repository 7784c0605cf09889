/*
 * Builds one instance of each of nineteen tag classes, gives each a name and both timestamps, and
 * fills parameter fields on those implementing IParameter. Each tag is round-tripped inside a
 * List<TagVariable> and again alone, and must come back as the same subclass with equal members. A
 * second test pins the text form of several types.
 */
using System;
using System.Collections.Generic;
using Joy.TagDefinition.Client.data;
using Xunit;

namespace Joy.TagDefinition.Tests
{
    public class TagTests
    {
        static List<TagVariable> BuildTags()
        {
            // A new TagEvent already holds a Value object, so its fields are filled in place, and
            // TagWifiLog below relies on the same.
            var tagEvent = new TagEvent();
            tagEvent.Value.EventId = 17;
            tagEvent.Value.EventText = "Motor overload";
            tagEvent.Value.EventTable = "Drive";
            tagEvent.Value.EventTimestamp = new DateTime(2026, 12, 13, 8, 30, 0, DateTimeKind.Utc);
            tagEvent.Value.EventAlarmStatus = true;
            tagEvent.Value.Severity = 3;

            var wifiLog = new TagWifiLog();
            wifiLog.Value.WifiChannelNo = 11;
            wifiLog.Value.WifiMacAddress = "00:1A:2B:3C:4D:5E";
            wifiLog.Value.WifiSignalStrength = -67;
            wifiLog.Value.WifiAP = new WifiAPClass("B-01", "AP", "Shearer", "SN-42");

            // Values lie outside the range of a smaller or opposite-signed type, such as 60000
            // above Int16 and 4000000000 above Int32, so a narrowed member would fail the
            // comparison. The spaces around Pump A must also survive.
            var tags = new List<TagVariable>
            {
                new TagBoolean { Value = true },
                new TagUint8 { Value = 200 },
                new TagUint16 { Value = 60000 },
                new TagUint32 { Value = 4000000000 },
                new TagInt8 { Value = -100 },
                new TagInt16 { Value = -30000 },
                new TagInt32 { Value = -2000000000 },
                new TagFloat32 { Value = 12.5f, DisplayUnit = "bar" },
                new TagString { Value = " Pump A " },
                new TagLookup { Value = "Overheat", LookupCode = 7, LookupSeverity = -2 },
                new TagNull(),
                tagEvent,
                new TagMACAddress { Value = new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E } },
                wifiLog,
                new TagParamUInt32 { Value = 42 },
                new TagParamInt32 { Value = -42 },
                new TagParamFloat32 { Value = 1.5f },
                new TagParamDate { Value = new DateTime(2026, 12, 1, 6, 0, 0, DateTimeKind.Utc) },
                new TagParamTime { Value = new TimeSpan(1, 2, 3) }
            };
            foreach (var tag in tags)
            {
                tag.TagVariableName = tag.GetType().Name;
                tag.TagUTCTime = new DateTime(2026, 12, 13, 9, 0, 0, DateTimeKind.Utc);
                // The local time has unspecified kind, unlike the UTC stamp, so both kinds are
                // exercised.
                tag.TagLocalTime = new DateTime(2026, 12, 13, 10, 0, 0);
                // The cast yields null for tags that do not implement IParameter, and those get no
                // parameter fields.
                var parameter = tag as IParameter;
                if (parameter != null)
                {
                    parameter.ParamId = 5;
                    parameter.GroupId = 2;
                    parameter.ParameterType = ParamType.SET;
                    parameter.ParameterMethod = ParamMethod.RESPONSE;
                    parameter.OwnerType = ParamOwnerType.SLAVE;
                    parameter.CANMessageId = 0x18FF;
                }
            }
            return tags;
        }

        [Fact]
        public void EveryTagTravelsAloneAndInAList()
        {
            var sent = BuildTags();
            var list = Wire.RoundTrip(sent);

            // 19 is the number of entries in BuildTags, so adding a tag class there means raising
            // it.
            Assert.Equal(19, list.Count);
            for (int i = 0; i < sent.Count; i++)
            {
                // sent[i] is typed TagVariable, so the lone round trip also serializes under the
                // base type, just as the list does.
                foreach (var received in new[] { list[i], Wire.RoundTrip(sent[i]) })
                {
                    // An exact type match shows the concrete subclass was rebuilt and not just its
                    // base.
                    Assert.IsType(sent[i].GetType(), received);
                    Assert.Equivalent(sent[i], received, strict: true);
                }
            }
        }

        [Fact]
        public void TagTextForms()
        {
            var mac = new TagMACAddress { Value = new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E } };
            Assert.Equal("00:1A:2B:3C:4D:5E", mac.ToString());
            // ToString drops the two leading spaces and the one trailing space.
            Assert.Equal("Pump A", new TagString { Value = "  Pump A " }.ToString());
            Assert.Equal("Oil pressure", new TagDetails { TagName = "Oil pressure" }.ToString());
            // EventLanguage prints its LanguageName, not its LangugeId.
            Assert.Equal("English", new EventLanguage { LangugeId = "en", LanguageName = "English" }.ToString());
        }
    }
}

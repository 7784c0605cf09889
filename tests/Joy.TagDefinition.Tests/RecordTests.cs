/*
 * Sends each record class through Wire and asserts that the copy received equals the one sent,
 * member by member. Times are fixed UTC values so expected results stay deterministic. Null dates
 * are checked separately, because null does not come back as null.
 */
using System;
using System.Collections.Generic;
using Joy.TagDefinition.Client.data;
using Xunit;

namespace Joy.TagDefinition.Tests
{
    public class RecordTests
    {
        static void AssertTravels<T>(T sent)
        {
            // Strict equivalence also fails when the received object has members the sent one
            // lacks.
            Assert.Equivalent(sent, Wire.RoundTrip(sent), strict: true);
        }

        [Fact]
        public void RecordsTravel()
        {
            AssertTravels(new Machine
            {
                MachineId = Guid.NewGuid(),
                Serial = "SN-42",
                Type = "Shearer",
                Model = "7LS",
                LastOnline = new DateTime(2026, 12, 13, 9, 0, 0, DateTimeKind.Utc),
                LogDataFirstEntry = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                LogDataLastEntry = new DateTime(2026, 12, 12, 0, 0, 0, DateTimeKind.Utc),
                Status = MachineStatus.Out_of_range
            });
            // Null dates cannot go through AssertTravels, because the received LastOnline comes
            // back as DateTime.MinValue, which the next line pins.
            var undated = Wire.RoundTrip(new Machine { LastOnline = null, LogDataFirstEntry = null, LogDataLastEntry = null });
            Assert.Equal(DateTime.MinValue, undated.LastOnline);
            AssertTravels(new MachineConfig
            {
                id = Guid.NewGuid(),
                MachineId = Guid.NewGuid(),
                W_SSID = "mine-net",
                CAN1_Speed = "250",
                Isdeleted = true,
                EntryVersion = 3,
                Wifi_Sample_Enabled = "1"
            });
            // DataContractSerializer builds the received object without running its constructor.
            // Whatever a constructor sets must therefore travel as data for the check to pass, and
            // this holds for each constructor-built record below.
            AssertTravels(new UserClass("operator", "secret", UserRoles.JoyService, true));
            // The negative signal strength checks that the sign survives, and the nested
            // WifiAPClass must come back as an equivalent object.
            AssertTravels(new TagWiFiLogData
            {
                WifiChannelNo = 6,
                WifiMacAddress = "00:1A:2B:3C:4D:5E",
                WifiSignalStrength = -70,
                WifiAP = new WifiAPClass("B-01", "AP", "Shearer", "SN-42")
            });
            AssertTravels(new EventTable
            {
                TableName = "Drive",
                TableLanguages = new List<EventLanguage>
                {
                    new EventLanguage { LangugeId = "en", LanguageName = "English" },
                    new EventLanguage { LangugeId = "de", LanguageName = "Deutsch" }
                }
            });
            AssertTravels(new EventLogText("Shearer", "7LS", "SN-42", 17, "en", "English", "Motor overload", "drive.tag"));
            AssertTravels(new EventTag("Shearer", "7LS", "SN-42", "drive.tag"));
            AssertTravels(new SeqFile("log_0001.dat", 1, new DateTime(2026, 12, 13, 0, 0, 0, DateTimeKind.Utc)));
            // 1L << 35 is 34359738368 and 1L << 40 is 1099511627776, both beyond Int32, so a
            // narrowed member would not round-trip.
            AssertTravels(new ServerDetail
            {
                DiskTotalFreeSpace = 1L << 35,
                DiskTotalSize = 1L << 40,
                ProcessStartTime = new DateTime(2026, 12, 13, 7, 0, 0, DateTimeKind.Utc),
                curentCPUUsage = "12 %",
                AvailableRam = "2048 MB",
                PrivateMemorySize = 1,
                PeakVirtualMemorySize = 2,
                PeakPagedMemorySize = 3,
                PagedSystemMemorySize = 4,
                PagedMemorySize = 5,
                NonpagedSystemMemorySize = 6
            });
            AssertTravels(new TagDetails { TagName = "Oil pressure", TagType = ETagType.FLOAT32, TagDisplayUnit = "bar", InternalOnly = true });
            // Only Name is set, so the default of every other member must also come back
            // unchanged.
            AssertTravels(new User { Name = "operator" });
            AssertTravels(new LogFileDetails(true)
            {
                FileId = Guid.NewGuid(),
                LoggedDateTime = new DateTime(2026, 12, 13, 8, 0, 0, DateTimeKind.Utc),
                SequenceNo = 9
            });
        }
    }
}

/*
 * Checks how FilterTagEvent.CompareTo judges an event. Criteria left unset are skipped, AND and OR
 * join the ones that are set, and a filter with none answers false. A non-event tag or an event
 * with no Value throws, and the filter must survive the wire when sent as its base type.
 */
using System;
using Joy.TagDefinition.Client.data;
using Xunit;

namespace Joy.TagDefinition.Tests
{
    public class FilterTagEventTests
    {
        static TagEvent Event(ushort eventId, bool alarm, byte severity)
        {
            var tagEvent = new TagEvent();
            tagEvent.Value.EventId = eventId;
            tagEvent.Value.EventAlarmStatus = alarm;
            tagEvent.Value.Severity = severity;
            return tagEvent;
        }

        [Fact]
        public void AndAndOrCombineTheCriteriaThatAreSet()
        {
            // Severity is left null here and skipped.
            var and = new FilterTagEvent { EventId = 3, EventAlarmStatus = true, FilterType = EFilterType.AND };
            Assert.True(and.CompareTo(Event(3, true, 9)));
            // Under AND, the alarm mismatch fails the whole filter even though EventId matches.
            Assert.False(and.CompareTo(Event(3, false, 9)));

            // EventAlarmStatus is left null here and skipped.
            var or = new FilterTagEvent { EventId = 3, Severity = 2, FilterType = EFilterType.OR };
            // With no operation set, these cases behave as equality: EventId 5 misses 3, so only
            // severity 2 matching 2 lets this pass under OR.
            Assert.True(or.CompareTo(Event(5, false, 2)));
            Assert.False(or.CompareTo(Event(5, false, 1)));
        }

        [Fact]
        public void NoCriterionSetAnswersFalse()
        {
            Assert.False(new FilterTagEvent().CompareTo(Event(0, false, 0)));
        }

        [Fact]
        public void GreaterThanHoldsWhenTheEventIsGreater()
        {
            var filter = new FilterTagEvent { EventId = 3, FilterOperation = EFilterOperation.GT };
            Assert.True(filter.CompareTo(Event(5, false, 0)));
            // The event value is compared against the filter value: 5 > 3 passes, and 1 > 3 does
            // not.
            Assert.False(filter.CompareTo(Event(1, false, 0)));
        }

        [Fact]
        public void OnlyATagEventWithAValueIsCompared()
        {
            var filter = new FilterTagEvent { EventId = 3 };
            Assert.Throws<ArgumentException>(() => filter.CompareTo(new TagBoolean()));
            Assert.Throws<NullReferenceException>(() => filter.CompareTo(new TagEvent { Value = null }));
        }

        [Fact]
        public void FilterTravelsAsTagVariableFilter()
        {
            TagVariableFilter sent = new FilterTagEvent
            {
                EventId = 12,
                EventAlarmStatus = false,
                Severity = 4,
                FilterType = EFilterType.AND,
                FilterOperation = EFilterOperation.LE
            };
            // Wire serializes under the declared base type TagVariableFilter, so the next check
            // proves the subclass is rebuilt from the XML.
            var received = Wire.RoundTrip(sent);

            Assert.IsType<FilterTagEvent>(received);
            Assert.Equivalent(sent, received, strict: true);
        }
    }
}

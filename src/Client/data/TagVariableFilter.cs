/*
 * Base for tag filters that join several field comparisons under AND or OR. A subclass compares
 * each field and passes the sign of filter value compared with tag value to the protected
 * CompareTo. That method applies FilterOperation, updates the shared Equal flag and returns
 * whether to check more fields. The KnownType method lists the types the serializer may meet where
 * a TagVariableFilter is declared.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
    [DataContract]
    [KnownType("GetKnownTypes")]
    public abstract class TagVariableFilter
    {
        [DataMember]
        public EFilterType FilterType { get; set; }
        [DataMember]
        public EFilterOperation FilterOperation { get; set; }

        /// <summary>
        /// Not a data member, so it is not serialized; it carries the running result between field
        /// checks within one evaluation.
        /// </summary>
        protected bool Equal { get; set; }

        /// <summary>
        /// Named by the KnownType attribute; a new subclass sent as a TagVariableFilter has to be
        /// listed here to deserialize.
        /// </summary>
        private static Type[] GetKnownTypes()
        {
            return new Type[] { typeof(TagVariableFilter), typeof(FilterTagEvent) };
        }

        protected bool CompareTo(int cmp)
        {
            bool filterCondition = false;

            // The sign reads reversed: with a filter of 5 and a tag of 7, cmp is negative, so GT
            // and GE match because the tag is greater.
            switch (FilterOperation)
            {
                case EFilterOperation.EQ:
                    filterCondition = cmp == 0 ? true : false;
                    break;
                case EFilterOperation.GE:
                    filterCondition = cmp <= 0 ? true : false;
                    break;
                case EFilterOperation.GT:
                    filterCondition = cmp < 0 ? true : false;
                    break;
                case EFilterOperation.LE:
                    filterCondition = cmp >= 0 ? true : false;
                    break;
                case EFilterOperation.LT:
                    filterCondition = cmp > 0 ? true : false;
                    break;
                case EFilterOperation.NE:
                    filterCondition = cmp == 0 ? false : true;
                    break;
            }

            bool continueCompare = false;

            // Under AND, Equal follows the latest condition, and a miss stops evaluation with
            // false.
            if (FilterType == EFilterType.AND)
            {
                if (filterCondition == false)
                {
                    Equal = false;
                    continueCompare = false;
                }
                else
                {
                    continueCompare = true;
                    Equal = true;
                }
            }
            else
            {
                // With OR, a match sets Equal true and ends evaluation. A miss asks the caller to
                // continue while nothing has matched yet.
                if (filterCondition == true)
                {
                    Equal = true;
                    continueCompare = false;
                }
                else
                {
                    continueCompare = true;
                    // Once Equal is true, a later miss stops evaluation without clearing it.
                    if (Equal == true)
                    {
                        continueCompare = false;
                    }

                }
            }

            return continueCompare;
        }

    }
}

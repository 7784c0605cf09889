/*
 * Describes a tag's name, value type, display unit and whether it is internal only, for exchange
 * as a data contract.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
    [DataContract]
    public class TagDetails
    {
        [DataMember]
        public string TagName { get; set; }
        [DataMember]
        public ETagType TagType { get; set; }
        [DataMember]
        public string TagDisplayUnit { get; set; }
        [DataMember]
        public bool InternalOnly { get; set; }

        /// <summary>
        /// Lists and bindings that call ToString show the name; a null name gives null.
        /// </summary>
        public override string ToString()
        {
            return TagName;
        }
    }
}

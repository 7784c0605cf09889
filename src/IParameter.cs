/*
 * Declares what a parameter exposes: its id, group, get or set type, request or response method,
 * master or slave owner and CAN message id.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition
{
    public interface IParameter
    {
        /// <summary>
        /// The data contract serializer reads attributes on the concrete class, so implementers
        /// need their own DataMember marks.
        /// </summary>
        [DataMember]
        int ParamId { get; set; }
        [DataMember]		
        int GroupId { get; set;}
        [DataMember]
        Joy.TagDefinition.Client.data.ParamType  ParameterType  { get; set;}

        [DataMember]		
        Joy.TagDefinition.Client.data.ParamMethod  ParameterMethod  { get; set;}
        [DataMember]		
        Joy.TagDefinition.Client.data.ParamOwnerType OwnerType { get; set;}
        [DataMember]		
        int CANMessageId  { get; set;}
    }
}

/*
 * Declares the enumerations that the service's data contracts exchange: tag value types, filter
 * combination and comparison modes, parameter direction, owner and access type, machine connection
 * status and user roles. Each is a data contract with every member marked as an enum member, so
 * the serializer sends members by name.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
	/// <summary>
	/// Members here have no explicit values, so they are numbered from zero in declaration order
	/// and inserting a member shifts the number of every later one.
	/// </summary>
	[DataContract()]
	public enum ETagType
	{
		[EnumMember]
		BOOLEAN,
		[EnumMember]
		INT8,
		[EnumMember]
		INT16,
		[EnumMember]
		INT32,
        [EnumMember]
        UINT8,
        [EnumMember]
        UINT16,
		[EnumMember]
		UINT32,
		[EnumMember]
		FLOAT32,
		[EnumMember]
		STRING,
        [EnumMember]
        LOOKUP,
		[EnumMember]
		NULL,
        [EnumMember]
        PARAM_UINT32,
        [EnumMember]
        PARAM_INT32,
        [EnumMember]
        PARAM_FLOAT32,
        [EnumMember]
        PARAM_DATE,
        [EnumMember]
        PARAM_TIME,
        [EnumMember]
        EVENT,
        [EnumMember]
        MACADDR,
        [EnumMember]
        WIFILOG
	};
	
	[DataContract()]
	public enum EFilterType
	{
		[EnumMember]
		OR,
		[EnumMember]
		AND
	};

	/// <summary>
	/// TagVariableFilter.CompareTo applies these to the sign of the filter value compared with the
	/// tag value, so GE matches when that sign is zero or negative.
	/// </summary>
	[DataContract()]
	public enum EFilterOperation
	{
		[EnumMember]
		EQ,
		[EnumMember]
		LE,
		[EnumMember]
		GE,
		[EnumMember]
		NE,
		[EnumMember]
		GT,
		[EnumMember]
		LT
	};
	
	/// <summary>
	/// These three enums pin their values to 0 and 1, so their numbers do not depend on member
	/// order.
	/// </summary>
	[DataContract()]
	public enum ParamMethod
	{
		[EnumMember]
		REQUEST=0,
		[EnumMember]		
		RESPONSE=1
	}
	
	[DataContract()]
	public enum ParamOwnerType
	{
		[EnumMember]
		MASTER=0,
		[EnumMember]		
		SLAVE=1
	}
	
	[DataContract()]
	public enum ParamType
	{
		[EnumMember]
		GET=0,
		[EnumMember]		
		SET=1
	}

    [DataContract()]
    public enum MachineStatus
    {
        [EnumMember]
        Communicating,
        [EnumMember]
        Out_of_range,
        [EnumMember]
        No_Communication,
        [EnumMember]
        Disabled
    }

    [DataContract()]
    public enum UserRoles
    {
        [EnumMember]
        Admin,
        [EnumMember]
        JoyEngineering,
        [EnumMember]
        JoyService,
        [EnumMember]
        Joy,
        [EnumMember]
        Customer,
        [EnumMember]
        LinkMonitorUser,
        [EnumMember]
        FTPUser
    }
    
}

/*
 * Defines a DSS update message whose request body carries a type string and a name string, with a
 * response port that takes either a default update response or a fault.
 */
using System;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
	public class GET_CONF_CMD : Update<GetConfCMDRequest,PortSet<DefaultUpdateResponseType, Fault>>
	{
		/// <summary>
		/// The parameterless constructor wraps an empty request, so Type and Name stay null until
		/// they are set.
		/// </summary>
		public GET_CONF_CMD() :		base(new GetConfCMDRequest())
		{
		}
		
		public GET_CONF_CMD(String Type, String Name) :
			base(new GetConfCMDRequest(Type, Name))
		{
		}
	}

	[DataContract]
	public class GetConfCMDRequest
	{
		private String _type;
		private String _name;

		public GetConfCMDRequest()
		{
		}

		public GetConfCMDRequest(String type, String name)
		{
                    this._type = type;
                    this._name=name;
		}

                [DataMember]
		public String Type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[DataMember]
		public String Name
		{
			get { return _name; }
			set { _name = value; }
		}
	}
}

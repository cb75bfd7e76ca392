/*
 * Holds one point of a MAP message, which RobotConnector reads from the stream as a float Prob and
 * two doubles. The values start at zero, and the data-contract attributes let points travel in
 * message bodies.
 */
using Microsoft.Dss.Services;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
	[DataContract]
	public class MOASTMapInfo
	{
		private float _prob;
		private double _xPos;
		private double _yPos;

		public MOASTMapInfo()
		{
			_prob = 0;
			_xPos = 0;
			_yPos = 0;
		}
		#region CMs
		[DataMember]
		public float Prob
		{
			get { return _prob; }
			set { _prob = value; }
		}
		[DataMember]
		public double xPos
		{
			get { return _xPos; }
			set { _xPos = value; }
		}
		[DataMember]
		public double yPos
		{
			get { return _yPos; }
			set { _yPos = value; }
		}
		#endregion
	}




}

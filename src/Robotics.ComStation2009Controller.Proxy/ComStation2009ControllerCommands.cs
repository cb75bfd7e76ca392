/*
 * Defines six message types that a client sends to a controller service as Update operations. Each
 * one pairs a single request body type with a response port that carries either a
 * DefaultUpdateResponseType on success or a Fault. None holds state or logic of its own, and every
 * constructor only forwards to the Update base. A sender fills in the body and then receives one
 * of the two outcomes on the response port, so handlers should cover both branches of the PortSet.
 */
using W3C.Soap;
using Microsoft.Robotics.Services.RoboCupGUI.Proxy;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;

namespace Robotics.ComStation2009Controller.Proxy
{
	/// <summary>
	/// XmlTypeAttribute with IncludeInSchema=false keeps this operation wrapper out of generated
	/// XML schemas, so only the InitCMDRequest body is described there. Use the two-argument
	/// constructor to supply an existing response port when the reply must arrive where you already
	/// listen.
	/// </summary>
	[XmlTypeAttribute(IncludeInSchema=false)]
	public class INIT_CMD : Update<InitCMDRequest,
		PortSet<DefaultUpdateResponseType, Fault>> 
	{

		/// <summary>
		/// INIT_CMD Constructor
		/// </summary>
		public INIT_CMD()
			:
			base()
		{
		}
        /// <summary>
		/// INIT_CMD Constructor
		/// </summary>
		public INIT_CMD(InitCMDRequest body)
			:
			base(body)
		{
		}
        /// <summary>
		/// INIT_CMD Constructor
		/// </summary>
		public INIT_CMD(InitCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
			:
			base(body, responsePort)
		{
		}
	}
    /// <summary>
    /// Same shape as INIT_CMD but carries a GetConfCMDRequest. Although the name reads like a
    /// query, it is typed as an Update, so its reply is only a DefaultUpdateResponseType or a Fault
    /// and returns no data.
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
	public class GET_CONF_CMD : Update<GetConfCMDRequest,
		PortSet<DefaultUpdateResponseType, Fault>> 
	{

		/// <summary>
		/// GET_CONF_CMD Constructor
		/// </summary>
		public GET_CONF_CMD()
			:
			base()
		{
		}
        /// <summary>
		/// GET_CONF_CMD Constructor
		/// </summary>
		public GET_CONF_CMD(GetConfCMDRequest body)
			:
			base(body)
		{
		}
        /// <summary>
		/// GET_CONF_CMD Constructor
		/// </summary>
		public GET_CONF_CMD(GetConfCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
			:
			base(body, responsePort)
		{
		}
	}
	/// <summary>
	/// Carries a DriveAerialCMDRequest. The parameterless constructor passes no body, so assign one
	/// before sending.
	/// </summary>
	[XmlTypeAttribute(IncludeInSchema=false)]
	public class DRIVE_AERIAL_CMD : Update<DriveAerialCMDRequest,
		PortSet<DefaultUpdateResponseType, Fault>> 
	{

		/// <summary>
		/// DRIVE_AERIAL_CMD Constructor
		/// </summary>
		public DRIVE_AERIAL_CMD()
			:
			base()
		{
		}
        /// <summary>
		/// DRIVE_AERIAL_CMD Constructor
		/// </summary>
		public DRIVE_AERIAL_CMD(DriveAerialCMDRequest body)
			:
			base(body)
		{
		}
        /// <summary>
		/// DRIVE_AERIAL_CMD Constructor
		/// </summary>
		public DRIVE_AERIAL_CMD(DriveAerialCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
			:
			base(body, responsePort)
		{
		}
	}
	/// <summary>
	/// Carries a MisPkgCMDRequest and shares the same success-or-Fault reply contract as the other
	/// commands here.
	/// </summary>
	[XmlTypeAttribute(IncludeInSchema=false)]
	public class MIS_PKG_CMD : Update<MisPkgCMDRequest,
		PortSet<DefaultUpdateResponseType, Fault>> 
	{

		/// <summary>
		/// MIS_PKG_CMD Constructor
		/// </summary>
		public MIS_PKG_CMD()
			:
			base()
		{
		}
        /// <summary>
		/// MIS_PKG_CMD Constructor
		/// </summary>
		public MIS_PKG_CMD(MisPkgCMDRequest body)
			:
			base(body)
		{
		}
        /// <summary>
		/// MIS_PKG_CMD Constructor
		/// </summary>
		public MIS_PKG_CMD(MisPkgCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
			:
			base(body, responsePort)
		{
		}
	}
    /// <summary>
    /// Carries an ImgSvrCamCMDRequest. Changing the response PortSet types here would break every
    /// caller that matches on DefaultUpdateResponseType or Fault.
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
	public class IMG_SVR_CAM_CMD : Update<ImgSvrCamCMDRequest,
		PortSet<DefaultUpdateResponseType, Fault>> 
	{

		/// <summary>
		/// IMG_SVR_CAM_CMD Constructor
		/// </summary>
		public IMG_SVR_CAM_CMD()
			:
			base()
		{
		}
        /// <summary>
		/// IMG_SVR_CAM_CMD Constructor
		/// </summary>
		public IMG_SVR_CAM_CMD(ImgSvrCamCMDRequest body)
			:
			base(body)
		{
		}
        /// <summary>
		/// IMG_SVR_CAM_CMD Constructor
		/// </summary>
		public IMG_SVR_CAM_CMD(ImgSvrCamCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
			:
			base(body, responsePort)
		{
		}
	}
    /// <summary>
    /// Carries an ImgSvrOKCMDRequest. As with the rest, only the body type distinguishes it, so the
    /// request class, not this wrapper, defines what data is sent.
    /// </summary>
    [XmlTypeAttribute(IncludeInSchema=false)]
	public class IMG_SVR_OK_CMD : Update<ImgSvrOKCMDRequest,
		PortSet<DefaultUpdateResponseType, Fault>> 
	{

		/// <summary>
		/// IMG_SVR_OK_CMD Constructor
		/// </summary>
		public IMG_SVR_OK_CMD()
			:
			base()
		{
		}
        /// <summary>
		/// IMG_SVR_OK_CMD Constructor
		/// </summary>
		public IMG_SVR_OK_CMD(ImgSvrOKCMDRequest body)
			:
			base(body)
		{
		}
        /// <summary>
		/// IMG_SVR_OK_CMD Constructor
		/// </summary>
		public IMG_SVR_OK_CMD(ImgSvrOKCMDRequest body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
			:
			base(body, responsePort)
		{
		}
	}
}

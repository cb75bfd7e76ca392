/*
 * Holds the service's contract identifier and two helpers that ask a constructor service to start
 * this service. Each helper builds a response port and a ServiceInfoType from Identifier, copies
 * any partners into a list, and posts a Create message carrying both. It returns the response port
 * at once, so the caller gets the create outcome there later. The two overloads differ only in
 * passing the caller's service string or null as the second ServiceInfoType argument.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using W3C.Soap;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Core.DsspHttp;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using Microsoft.Dss.Core;

namespace Robotics.ComStation2009Controller.Proxy
{
    #region Contract class

    /// <summary>
    /// ComStation2009Controller Contract
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    [DisplayName("ComStation2009Controller")]
    [Description("The ComStation2009Controller Service")]
    public class Contract
    {
        /// <summary>
        /// DSS Service URI
        /// </summary>
        public const string Identifier = "http://schemas.tempuri.org/2008/04/comstation2009controller.html";

        #region Helper Methods
        
        /// <summary>
		/// Create ComStation2009Controller service
		/// </summary>
		/// <param name="constructorServicePort">Constructor Service Port</param>
		/// <param name="service">Service state</param>
		/// <param name="partners">Service partners</param>
		/// <returns>Response Port</returns>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, string service, params PartnerType[] partners)
        {
			// Created first because the same port goes into the Create message and back to the
			// caller, linking the request to its reply.
			DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, service);
            // With params, a call that gives no partners yields an empty array, not null, so
            // PartnerList becomes an empty list. Null only comes from passing null explicitly, and
            // then PartnerList is left as is.
            if (partners != null)
            {
                // Copies the array into a new list, so later changes to the caller's array do not
                // alter the request.
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
			Create create = new Create(serviceInfo, response);
			// Post only queues the message, so this method does not wait for the service to be
			// created.
			constructorServicePort.Post(create);
			return response;
        }

	
		/// <summary>
		/// Create ComStation2009Controller service
		/// </summary>
		/// <param name="constructorServicePort">Constructor Service Port</param>
		/// <param name="partners">Service partners</param>
		/// <returns>Response port</returns>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners)
        {
			DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            // Passes null where the other overload passes the caller's service string.
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
			Create create = new Create(serviceInfo, response);
			constructorServicePort.Post(create);
			return response;
        }

		#endregion		

    }
    #endregion		
}

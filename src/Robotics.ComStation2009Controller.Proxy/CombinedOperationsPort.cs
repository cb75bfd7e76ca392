/*
 * Bundles this controller's operations port into a DSS combined operations port. The constructor
 * creates one ComStation2009ControllerOperations instance, wraps it in a single metadata entry
 * keyed by the contract identifier, and passes that one-entry array to the base class.
 */
namespace Robotics.ComStation2009Controller.Proxy
{
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;
    using Microsoft.Ccr.Core;
    

    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        public ComStation2009ControllerOperations ComStation2009ControllerOperations;
        
        public CombinedOperationsPort()
        {        
            ComStation2009ControllerOperations = new ComStation2009ControllerOperations();
            // The metadata entry refers to the same port instance held by the public field, so
            // both paths reach one port.
            DssOperationsPortMetadata[] serviceContracts = new DssOperationsPortMetadata[1]{
                new DssOperationsPortMetadata(
                    ComStation2009ControllerOperations,
                    Robotics.ComStation2009Controller.Proxy.Contract.Identifier,
                    "ComStation2009ControllerOperations",
                    ""
                ),
            };
            
            // Runs last, after the field and metadata array are filled in.
            base.Initialize(serviceContracts);
        }
    }

}

/*
 * Declares an update message that carries an image, the request body it wraps, and a service state
 * holding a timestamp and a field position. Constructing IMAGE_MSG builds an ImageMSGRequest,
 * whose Valid flag records which constructor produced it.
 */
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Ccr.Core;
using W3C.Soap;
using System.Drawing;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// The response port yields either a default update response or a W3C.Soap Fault.
    /// </summary>
    public class IMAGE_MSG : Microsoft.Dss.ServiceModel.Dssp.Update<ImageMSGRequest, Microsoft.Ccr.Core.PortSet<Microsoft.Dss.ServiceModel.Dssp.DefaultUpdateResponseType, W3C.Soap.Fault>>
    {
        /// <summary>
        /// Produces a request with no image and Valid left false.
        /// </summary>
        public IMAGE_MSG() : base(new ImageMSGRequest()) { }
        /// <summary>
        /// Produces a request with Valid set true for the given image.
        /// </summary>
        public IMAGE_MSG(Image jpeg) : base(new ImageMSGRequest(jpeg)) { }
    }

    [DataContract]
    public class ImageMSGRequest
    {
        // JPEG
        private Image _jpeg;
        [DataMember]
        public Image JPEG
        {
            get { return _jpeg; }
            set { _jpeg = value; }
        }

        // flag valid: true if JPEG valid
        private bool _valid;
        [DataMember]
        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        // constructors
        public ImageMSGRequest() { _valid = false; }
        public ImageMSGRequest(Image jpeg)
        {
            _jpeg = jpeg;
            _valid = true;
        }
    }



    [DataContract]
    public class RoboCupGUIState
    {
	       [DataMember]
           public float TimeStamp;
           // Position on field
           [DataMember]
           public float xPos;
           [DataMember]
           public float yPos;
    }
}

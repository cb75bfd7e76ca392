/*
 * Converts every request, message and state type of the RoboCup2009GUI service between its
 * service-side class and the class of the same name in the Proxy namespace, in both directions.
 * The static constructor runs Register, which hands each type pair two converters to the DSS
 * transform tables. One converter is keyed on the proxy type and yields a service object, and the
 * other is keyed on the service type and yields a proxy object. Most converters build a new target
 * and copy fields across, with nested objects, lists and arrays going through further converters
 * or array copies. For four request types nothing is copied, and one shared instance is returned
 * instead.
 */
namespace Dss.Transforms.TransformRoboCup2009GUI
{

    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Has only static members: eight cached request objects, the registration routine, and one
    /// converter per direction for each of the 24 types. Each converter takes and returns object so
    /// that it fits the Transform delegate. Inside, it casts the argument to the expected source
    /// type. An argument of another type therefore throws InvalidCastException. A null argument
    /// passes the cast but makes a copying converter throw NullReferenceException at its first
    /// field read.
    /// </summary>
    public class Transforms : Microsoft.Dss.Core.Transforms.TransformBase
    {

        /// <summary>
        /// These eight fields are the results for the four request types whose converters copy
        /// nothing: DisconnectCMD, GetPosesCMD, ConnectedMSG and InitializedMSG, with one
        /// proxy-side and one service-side object each. They are created once, when the class is
        /// initialized. Every call of a matching converter returns the same object, whatever it is
        /// given. Any change made to a returned object therefore shows up in every later conversion
        /// of that type.
        /// </summary>
        private static Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.DisconnectCMDRequest _cachedProxyDisconnectCMDRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.DisconnectCMDRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.DisconnectCMDRequest _cachedDisconnectCMDRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.DisconnectCMDRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GetPosesCMDRequest _cachedProxyGetPosesCMDRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GetPosesCMDRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.GetPosesCMDRequest _cachedGetPosesCMDRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.GetPosesCMDRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectedMSGRequest _cachedProxyConnectedMSGRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectedMSGRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.ConnectedMSGRequest _cachedConnectedMSGRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.ConnectedMSGRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitializedMSGRequest _cachedProxyInitializedMSGRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitializedMSGRequest();
        private static Microsoft.Robotics.Services.RoboCup2009GUI.InitializedMSGRequest _cachedInitializedMSGRequest = new Microsoft.Robotics.Services.RoboCup2009GUI.InitializedMSGRequest();

        /// <summary>
        /// Runs once, before the first access to any static member of Transforms, so the converters
        /// are registered as soon as the class is first touched. Static field initializers run
        /// before this body. The cached request objects therefore already exist by the time
        /// Register hands out converters that return them.
        /// </summary>
        static Transforms()
        {
            // Registration happens here rather than in the field initializers. All static fields
            // are set before any converter can be looked up and called.
            Register();
        }


        /// <summary>
        /// Registers two converters for each of the 24 types, 48 calls in all. AddProxyTransform is
        /// keyed on the Proxy-namespace type and receives the converter that builds the
        /// service-side object. AddSourceTransform is keyed on the service-side type and receives
        /// the converter that builds the proxy object. Register is public, so it can also be called
        /// directly, and each call repeats all 48 registrations.
        /// </summary>
        public static void Register()
        {

            // State pair. Besides being registered here, both state converters are called directly
            // by the WaypointCMDRequest converters for their GPS field.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RoboCup2009GUIState), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RoboCup2009GUIState_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RoboCup2009GUIState));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_RoboCup2009GUIState_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RoboCup2009GUIState));



            // ConnectCMDRequest pair: its converters assign IP, gameBotPort and wssPort across.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ConnectCMDRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.ConnectCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_ConnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectCMDRequest));



            // DisconnectCMDRequest pair: both converters ignore their argument and return a cached
            // instance.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.DisconnectCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_DisconnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_DisconnectCMDRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.DisconnectCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_DisconnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_DisconnectCMDRequest));



            // GetPosesCMDRequest pair, also answered from the cached instances.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GetPosesCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GetPosesCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_GetPosesCMDRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.GetPosesCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_GetPosesCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GetPosesCMDRequest));



            // InitCMDRequest pair: Name, Location and Rotation are assigned across with no nested
            // converter call.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_InitCMDRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.InitCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_InitCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitCMDRequest));



            // ChViewCMDRequest pair: RobotName, CameraName and IP are assigned across.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ChViewCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ChViewCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ChViewCMDRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.ChViewCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_ChViewCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ChViewCMDRequest));



            // WaypointCMDRequest pair: its only field is converted through the state converters
            // registered first.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.WaypointCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_WaypointCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_WaypointCMDRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.WaypointCMDRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_WaypointCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_WaypointCMDRequest));



            // ConnectedMSGRequest pair, answered from cached instances like the Disconnect pair.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectedMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ConnectedMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.ConnectedMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_ConnectedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectedMSGRequest));



            // StartPosesMSGRequest pair. Its list converters call the StartPoses converters
            // registered next, once per list element.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPosesMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPosesMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_StartPosesMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.StartPosesMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_StartPosesMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPosesMSGRequest));



            // StartPoses element pair. It is used inside StartPosesMSGRequest conversion and can
            // also be looked up on its own through this registration.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPoses_TO_Microsoft_Robotics_Services_RoboCup2009GUI_StartPoses));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_StartPoses_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPoses));



            // InitializedMSGRequest pair, the last of the four answered from cached instances.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitializedMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitializedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_InitializedMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.InitializedMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_InitializedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitializedMSGRequest));



            // ImageMSGRequest pair: the byte buffer is copied into a new array rather than shared.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ImageMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ImageMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ImageMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.ImageMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_ImageMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ImageMSGRequest));



            // RTypeMSGRequest pair: RobotNumber and RobotType are assigned across.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RTypeMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RTypeMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RTypeMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.RTypeMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_RTypeMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RTypeMSGRequest));



            // RSSMSGRequest pair: the SignalStrength float array is copied byte-wise into a new
            // array.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RSSMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RSSMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RSSMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.RSSMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_RSSMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RSSMSGRequest));



            // MapUpdateMSGRequest pair. Its list converters call the MOASTMapInfo converters
            // registered next, once per mapInfo element.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MapUpdateMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MapUpdateMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MapUpdateMSGRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.MapUpdateMSGRequest), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_MapUpdateMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MapUpdateMSGRequest));



            // MOASTMapInfo element pair, used for each entry of mapInfo and also registered on its
            // own.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MOASTMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MOASTMapInfo));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_MOASTMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MOASTMapInfo));



            // The RobotMapInfo, GPS and GroundTruth pairs are not called by any other converter in
            // this class. They are reached only through these registrations.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RobotMapInfo), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RobotMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RobotMapInfo));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.RobotMapInfo), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_RobotMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RobotMapInfo));



            // GPS pair. This type is not the one held in WaypointCMDRequest.GPS, which is a
            // RoboCup2009GUIState and uses the state converters.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GPS), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GPS_TO_Microsoft_Robotics_Services_RoboCup2009GUI_GPS));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.GPS), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_GPS_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GPS));



            // GroundTruth pair: the timestamp, name, position and rotation are assigned across.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GroundTruth), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GroundTruth_TO_Microsoft_Robotics_Services_RoboCup2009GUI_GroundTruth));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.GroundTruth), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_GroundTruth_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GroundTruth));



            // LinkProperty element pair, used for each entry of MisStatus.Link and also registered
            // on its own.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_LinkProperty_TO_Microsoft_Robotics_Services_RoboCup2009GUI_LinkProperty));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_LinkProperty_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_LinkProperty));



            // MisStatus pair. Its list converters call the LinkProperty converters above, once per
            // element.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MisStatus), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MisStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MisStatus));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.MisStatus), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_MisStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MisStatus));



            // BotStatus pair. Like the VictimLoc and Point pairs below, it is reached only through
            // its registration.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.BotStatus), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_BotStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_BotStatus));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.BotStatus), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_BotStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_BotStatus));



            // VictimLoc pair: Row, Col, xPos and yPos are assigned across.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.VictimLoc), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_VictimLoc_TO_Microsoft_Robotics_Services_RoboCup2009GUI_VictimLoc));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.VictimLoc), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_VictimLoc_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_VictimLoc));



            // Point pair, the last registration: X and Y are assigned across.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.Point), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_Point_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Point));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Services.RoboCup2009GUI.Point), new Microsoft.Dss.Core.Attributes.Transform(Microsoft_Robotics_Services_RoboCup2009GUI_Point_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_Point));

        }



        /// <summary>
        /// Builds a new service-side state from a proxy state by assigning TimeStamp, xPos and
        /// yPos. The source object is only read, never changed. The proxy-to-service
        /// WaypointCMDRequest converter calls this for its GPS field.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RoboCup2009GUIState_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RoboCup2009GUIState(object transformFrom)
        {
            // A new target is created on every call, so two conversions of the same source never
            // return the same object.
            Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RoboCup2009GUIState transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RoboCup2009GUIState)(transformFrom));

            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;


            return transformTo;
        }

        /// <summary>
        /// Reverse of the converter above: it builds a new proxy state with the same three fields.
        /// The service-to-proxy WaypointCMDRequest converter calls it for GPS.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_RoboCup2009GUIState_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RoboCup2009GUIState(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RoboCup2009GUIState transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RoboCup2009GUIState();
            Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState)(transformFrom));

            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;


            return transformTo;
        }

        /// <summary>
        /// Assigns IP, gameBotPort and wssPort from the proxy request to a new service request. No
        /// value is checked or altered on the way, so an empty or out-of-range port passes through
        /// as it is.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ConnectCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.ConnectCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.ConnectCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectCMDRequest)(transformFrom));

            transformTo.IP = transformFromCasted.IP;
            transformTo.gameBotPort = transformFromCasted.gameBotPort;
            transformTo.wssPort = transformFromCasted.wssPort;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the ConnectCMDRequest copy, with the same three fields in the
        /// same order.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_ConnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ConnectCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.ConnectCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.ConnectCMDRequest)(transformFrom));

            transformTo.IP = transformFromCasted.IP;
            transformTo.gameBotPort = transformFromCasted.gameBotPort;
            transformTo.wssPort = transformFromCasted.wssPort;


            return transformTo;
        }

        /// <summary>
        /// Returns the shared service-side object held in _cachedDisconnectCMDRequest.
        /// transformFrom is never read or cast, so any argument, null included, gives the same
        /// object and cannot make this converter throw.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_DisconnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_DisconnectCMDRequest(object transformFrom)
        {

            return _cachedDisconnectCMDRequest;
        }

        /// <summary>
        /// Returns the shared proxy-side DisconnectCMDRequest, again without reading transformFrom.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_DisconnectCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_DisconnectCMDRequest(object transformFrom)
        {

            return _cachedProxyDisconnectCMDRequest;
        }

        /// <summary>
        /// Returns the shared service-side GetPosesCMDRequest. The argument is not inspected, and
        /// every call yields the same instance.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GetPosesCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_GetPosesCMDRequest(object transformFrom)
        {

            return _cachedGetPosesCMDRequest;
        }

        /// <summary>
        /// Returns the shared proxy-side GetPosesCMDRequest, whatever argument is passed.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_GetPosesCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GetPosesCMDRequest(object transformFrom)
        {

            return _cachedProxyGetPosesCMDRequest;
        }

        /// <summary>
        /// Assigns Name, Location and Rotation from the proxy request to a new service request.
        /// Each is a plain assignment, with no nested converter and no null test.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_InitCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.InitCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.InitCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitCMDRequest)(transformFrom));

            transformTo.Name = transformFromCasted.Name;
            transformTo.Location = transformFromCasted.Location;
            transformTo.Rotation = transformFromCasted.Rotation;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the InitCMDRequest copy. Like its counterpart, it does no null
        /// handling of its own.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_InitCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.InitCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.InitCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.InitCMDRequest)(transformFrom));

            transformTo.Name = transformFromCasted.Name;
            transformTo.Location = transformFromCasted.Location;
            transformTo.Rotation = transformFromCasted.Rotation;


            return transformTo;
        }

        /// <summary>
        /// Assigns RobotName, CameraName and IP from the proxy request to a new service request,
        /// without checking any of them.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ChViewCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ChViewCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.ChViewCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.ChViewCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ChViewCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ChViewCMDRequest)(transformFrom));

            transformTo.RobotName = transformFromCasted.RobotName;
            transformTo.CameraName = transformFromCasted.CameraName;
            transformTo.IP = transformFromCasted.IP;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the ChViewCMDRequest copy.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_ChViewCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ChViewCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ChViewCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ChViewCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.ChViewCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.ChViewCMDRequest)(transformFrom));

            transformTo.RobotName = transformFromCasted.RobotName;
            transformTo.CameraName = transformFromCasted.CameraName;
            transformTo.IP = transformFromCasted.IP;


            return transformTo;
        }

        /// <summary>
        /// Converts the GPS field, which holds a RoboCup2009GUIState, through the proxy-to-service
        /// state converter. The result therefore holds a new state object, not the proxy's one. A
        /// null GPS is written as null explicitly.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_WaypointCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_WaypointCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.WaypointCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.WaypointCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.WaypointCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.WaypointCMDRequest)(transformFrom));

            // Only a non-null value is handed on, because the state converter reads fields of its
            // argument and would throw on null.
            if ((transformFromCasted.GPS != null))
            {
                transformTo.GPS = ((Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState)(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RoboCup2009GUIState_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RoboCup2009GUIState(transformFromCasted.GPS)));
            }
            else
            {
                transformTo.GPS = null;
            }

            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy direction. Unlike the other direction, a null GPS is never written
        /// here: the field keeps whatever the new proxy object's constructor put there.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_WaypointCMDRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_WaypointCMDRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.WaypointCMDRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.WaypointCMDRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.WaypointCMDRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.WaypointCMDRequest)(transformFrom));

            // The field is read once into a local, so the null test and the conversion work on the
            // same value.
            Microsoft.Robotics.Services.RoboCup2009GUI.RoboCup2009GUIState GPSValue = transformFromCasted.GPS;
            if ((GPSValue != null))
            {
                transformTo.GPS = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RoboCup2009GUIState)(Microsoft_Robotics_Services_RoboCup2009GUI_RoboCup2009GUIState_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RoboCup2009GUIState(GPSValue)));
            }

            return transformTo;
        }

        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ConnectedMSGRequest(object transformFrom)
        {

            return _cachedConnectedMSGRequest;
        }

        public static object Microsoft_Robotics_Services_RoboCup2009GUI_ConnectedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ConnectedMSGRequest(object transformFrom)
        {

            return _cachedProxyConnectedMSGRequest;
        }

        /// <summary>
        /// Rebuilds startPoses element by element. The new list keeps the source count and order:
        /// each non-null entry is converted by the proxy-to-service StartPoses converter, and each
        /// null entry stays null at its index. For example, three entries with the middle one null
        /// give three entries: new StartPoses at 0 and 2, and null at 1. A null list is written as
        /// null, and an empty list gives a new empty list.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPosesMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_StartPosesMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.StartPosesMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.StartPosesMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPosesMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPosesMSGRequest)(transformFrom));

            if ((transformFromCasted.startPoses != null))
            {
                // The count is read once and used both as the capacity and as the loop bound. The
                // new list is therefore filled exactly to its capacity without growing.
                int capacity = transformFromCasted.startPoses.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses> arrayField = new System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses>(capacity);
                for (int i = 0; (i < capacity); i = (i + 1))
                {
                    Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses tmp;
                    // Null entries skip the element converter, which would throw on them, and are
                    // carried over as null.
                    if ((transformFromCasted.startPoses[i] != null))
                    {
                        tmp = ((Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses)(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPoses_TO_Microsoft_Robotics_Services_RoboCup2009GUI_StartPoses(transformFromCasted.startPoses[i])));
                    }
                    else
                    {
                        tmp = null;
                    }
                    // Null is added as well, so every later element keeps the same index as in the
                    // source.
                    arrayField.Add(tmp);
                }
                transformTo.startPoses = arrayField;
            }
            else
            {
                transformTo.startPoses = null;
            }

            return transformTo;
        }

        /// <summary>
        /// Same element-by-element rebuild in the service-to-proxy direction. Here tmp starts as
        /// null and is replaced only for non-null entries. A null source list is not written, so
        /// startPoses stays as the new proxy object's constructor set it.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_StartPosesMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPosesMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPosesMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPosesMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.StartPosesMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.StartPosesMSGRequest)(transformFrom));

            System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses> startPosesSrc = transformFromCasted.startPoses;
            if ((startPosesSrc != null))
            {
                int capacity = startPosesSrc.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses> arrayField = new System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses>(capacity);
                for (int i = 0; (i < capacity); i = (i + 1))
                {
                    Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses tmp = null;
                    // Each entry is read once into a local, so the null test and the conversion
                    // see the same element.
                    Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses startPosesElem = startPosesSrc[i];
                    if ((startPosesElem != null))
                    {
                        tmp = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses)(Microsoft_Robotics_Services_RoboCup2009GUI_StartPoses_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPoses(startPosesElem)));
                    }
                    arrayField.Add(tmp);
                }
                transformTo.startPoses = arrayField;
            }

            return transformTo;
        }

        /// <summary>
        /// Assigns Name, the three position fields and the three rotation fields to a new
        /// service-side StartPoses. StartPosesMSGRequest conversion calls it for each non-null list
        /// entry, and it is also registered on its own.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPoses_TO_Microsoft_Robotics_Services_RoboCup2009GUI_StartPoses(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses)(transformFrom));

            transformTo.Name = transformFromCasted.Name;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            transformTo.zPos = transformFromCasted.zPos;
            transformTo.xRot = transformFromCasted.xRot;
            transformTo.yRot = transformFromCasted.yRot;
            transformTo.zRot = transformFromCasted.zRot;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the StartPoses copy, with the same seven fields. It is called
        /// for each non-null entry when a StartPosesMSGRequest goes to the proxy side.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_StartPoses_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_StartPoses(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.StartPoses();
            Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.StartPoses)(transformFrom));

            transformTo.Name = transformFromCasted.Name;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            transformTo.zPos = transformFromCasted.zPos;
            transformTo.xRot = transformFromCasted.xRot;
            transformTo.yRot = transformFromCasted.yRot;
            transformTo.zRot = transformFromCasted.zRot;


            return transformTo;
        }

        /// <summary>
        /// Returns the shared service-side InitializedMSGRequest. The argument is not read, so null
        /// is accepted.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitializedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_InitializedMSGRequest(object transformFrom)
        {

            return _cachedInitializedMSGRequest;
        }

        /// <summary>
        /// Returns the shared proxy-side InitializedMSGRequest, whatever argument is given.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_InitializedMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_InitializedMSGRequest(object transformFrom)
        {

            return _cachedProxyInitializedMSGRequest;
        }

        /// <summary>
        /// Copies the ImgBuffer bytes into a newly allocated array of the same length, so the
        /// service object never shares its buffer with the proxy object. Later writes to one buffer
        /// do not show up in the other. Valid is assigned directly. A null buffer is written as
        /// null.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ImageMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_ImageMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.ImageMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.ImageMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ImageMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ImageMSGRequest)(transformFrom));

            if ((transformFromCasted.ImgBuffer != null))
            {
                int capacity = transformFromCasted.ImgBuffer.Length;
                byte[] destField = new byte[capacity];
                // For a byte array, Buffer.ByteLength equals Length, so the whole buffer is
                // copied. A 1000-byte buffer sends 1000 bytes from offset 0 to offset 0, and a
                // zero-length buffer gives a new empty array.
                System.Buffer.BlockCopy(transformFromCasted.ImgBuffer, 0, destField, 0, System.Buffer.ByteLength(transformFromCasted.ImgBuffer));
                transformTo.ImgBuffer = destField;
            }
            else
            {
                transformTo.ImgBuffer = null;
            }
            transformTo.Valid = transformFromCasted.Valid;

            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy image copy, using the same new-array BlockCopy. A null buffer is not
        /// written, so ImgBuffer keeps the value the new proxy object's constructor gave it.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_ImageMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_ImageMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ImageMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.ImageMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.ImageMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.ImageMSGRequest)(transformFrom));

            byte[] ImgBufferSrc = transformFromCasted.ImgBuffer;
            if ((ImgBufferSrc != null))
            {
                int capacity = ImgBufferSrc.Length;
                byte[] destField = new byte[capacity];
                // The destination was sized by element count, which equals the byte count for
                // bytes, so the copy fills it exactly.
                System.Buffer.BlockCopy(ImgBufferSrc, 0, destField, 0, System.Buffer.ByteLength(ImgBufferSrc));
                transformTo.ImgBuffer = destField;
            }
            transformTo.Valid = transformFromCasted.Valid;

            return transformTo;
        }

        /// <summary>
        /// Assigns RobotNumber and RobotType from the proxy message to a new service message,
        /// unchanged.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RTypeMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RTypeMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.RTypeMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.RTypeMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RTypeMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RTypeMSGRequest)(transformFrom));

            transformTo.RobotNumber = transformFromCasted.RobotNumber;
            transformTo.RobotType = transformFromCasted.RobotType;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the RTypeMSGRequest copy.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_RTypeMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RTypeMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RTypeMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RTypeMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.RTypeMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.RTypeMSGRequest)(transformFrom));

            transformTo.RobotNumber = transformFromCasted.RobotNumber;
            transformTo.RobotType = transformFromCasted.RobotType;


            return transformTo;
        }

        /// <summary>
        /// Assigns RobotNumber and BatteryLife directly and copies the SignalStrength floats into a
        /// new array, so the source and the result do not share storage. A null array is written as
        /// null.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RSSMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RSSMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.RSSMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.RSSMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RSSMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RSSMSGRequest)(transformFrom));

            transformTo.RobotNumber = transformFromCasted.RobotNumber;
            if ((transformFromCasted.SignalStrength != null))
            {
                int capacity = transformFromCasted.SignalStrength.Length;
                float[] destField = new float[capacity];
                // BlockCopy counts bytes, not elements, so the length comes from
                // Buffer.ByteLength. A four-element float array is 16 bytes, and copying all 16
                // from offset 0 moves all four values into the new four-element array.
                System.Buffer.BlockCopy(transformFromCasted.SignalStrength, 0, destField, 0, System.Buffer.ByteLength(transformFromCasted.SignalStrength));
                transformTo.SignalStrength = destField;
            }
            else
            {
                transformTo.SignalStrength = null;
            }
            transformTo.BatteryLife = transformFromCasted.BatteryLife;

            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the RSSMSGRequest copy. A null SignalStrength is not written,
        /// so it stays as the new proxy object's constructor set it.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_RSSMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RSSMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RSSMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RSSMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.RSSMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.RSSMSGRequest)(transformFrom));

            transformTo.RobotNumber = transformFromCasted.RobotNumber;
            float[] SignalStrengthSrc = transformFromCasted.SignalStrength;
            if ((SignalStrengthSrc != null))
            {
                int capacity = SignalStrengthSrc.Length;
                float[] destField = new float[capacity];
                // Passing ByteLength rather than Length matters here: passing 4 for a four-float
                // array would copy only the first value.
                System.Buffer.BlockCopy(SignalStrengthSrc, 0, destField, 0, System.Buffer.ByteLength(SignalStrengthSrc));
                transformTo.SignalStrength = destField;
            }
            transformTo.BatteryLife = transformFromCasted.BatteryLife;

            return transformTo;
        }

        /// <summary>
        /// Assigns robotNumber, xLow, yLow, resolution, xPos and yPos directly. It then rebuilds
        /// mapInfo element by element with the proxy-to-service MOASTMapInfo converter, keeping the
        /// count, the order and null entries in place. A null list is written as null.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MapUpdateMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MapUpdateMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.MapUpdateMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.MapUpdateMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MapUpdateMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MapUpdateMSGRequest)(transformFrom));

            transformTo.robotNumber = transformFromCasted.robotNumber;
            transformTo.xLow = transformFromCasted.xLow;
            transformTo.yLow = transformFromCasted.yLow;
            transformTo.resolution = transformFromCasted.resolution;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            if ((transformFromCasted.mapInfo != null))
            {
                // The element count fixes both the capacity and the loop bound. A list of 0
                // entries gives a new, empty list rather than null.
                int capacity = transformFromCasted.mapInfo.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo> arrayField = new System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo>(capacity);
                for (int i = 0; (i < capacity); i = (i + 1))
                {
                    Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo tmp;
                    // A null element bypasses the element converter, which would throw on it, and
                    // stays null at its index.
                    if ((transformFromCasted.mapInfo[i] != null))
                    {
                        tmp = ((Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo)(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MOASTMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MOASTMapInfo(transformFromCasted.mapInfo[i])));
                    }
                    else
                    {
                        tmp = null;
                    }
                    arrayField.Add(tmp);
                }
                transformTo.mapInfo = arrayField;
            }
            else
            {
                transformTo.mapInfo = null;
            }

            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy MapUpdateMSGRequest copy. The six scalar fields are assigned first,
        /// then mapInfo is rebuilt per element. A null source list is not written.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_MapUpdateMSGRequest_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MapUpdateMSGRequest(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MapUpdateMSGRequest transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MapUpdateMSGRequest();
            Microsoft.Robotics.Services.RoboCup2009GUI.MapUpdateMSGRequest transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.MapUpdateMSGRequest)(transformFrom));

            transformTo.robotNumber = transformFromCasted.robotNumber;
            transformTo.xLow = transformFromCasted.xLow;
            transformTo.yLow = transformFromCasted.yLow;
            transformTo.resolution = transformFromCasted.resolution;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;

            System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo> mapInfoSrc = transformFromCasted.mapInfo;
            if ((mapInfoSrc != null))
            {
                int capacity = mapInfoSrc.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo> arrayField = new System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo>(capacity);
                for (int i = 0; (i < capacity); i = (i + 1))
                {
                    Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo tmp = null;
                    // Reading each entry once keeps the null test and the conversion on the same
                    // element.
                    Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo mapInfoElem = mapInfoSrc[i];
                    if ((mapInfoElem != null))
                    {
                        tmp = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo)(Microsoft_Robotics_Services_RoboCup2009GUI_MOASTMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MOASTMapInfo(mapInfoElem)));
                    }
                    arrayField.Add(tmp);
                }
                transformTo.mapInfo = arrayField;
            }

            return transformTo;
        }

        /// <summary>
        /// Assigns Prob, xPos and yPos to a new service-side MOASTMapInfo. It is called for each
        /// non-null entry of mapInfo and is also registered on its own.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MOASTMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MOASTMapInfo(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo)(transformFrom));

            transformTo.Prob = transformFromCasted.Prob;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the MOASTMapInfo copy.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_MOASTMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MOASTMapInfo(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MOASTMapInfo();
            Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.MOASTMapInfo)(transformFrom));

            transformTo.Prob = transformFromCasted.Prob;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;


            return transformTo;
        }

        /// <summary>
        /// Assigns Initialized, xPos, yPos and the four MapRegion bounds to a new service object.
        /// No check is made that a low bound lies below its high bound, so the values pass through
        /// exactly as given.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RobotMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_RobotMapInfo(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.RobotMapInfo transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.RobotMapInfo();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RobotMapInfo transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RobotMapInfo)(transformFrom));

            transformTo.Initialized = transformFromCasted.Initialized;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            transformTo.MapRegionXlow = transformFromCasted.MapRegionXlow;
            transformTo.MapRegionYlow = transformFromCasted.MapRegionYlow;
            transformTo.MapRegionXhigh = transformFromCasted.MapRegionXhigh;
            transformTo.MapRegionYhigh = transformFromCasted.MapRegionYhigh;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the RobotMapInfo copy, with the same seven fields.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_RobotMapInfo_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_RobotMapInfo(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RobotMapInfo transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.RobotMapInfo();
            Microsoft.Robotics.Services.RoboCup2009GUI.RobotMapInfo transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.RobotMapInfo)(transformFrom));

            transformTo.Initialized = transformFromCasted.Initialized;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            transformTo.MapRegionXlow = transformFromCasted.MapRegionXlow;
            transformTo.MapRegionYlow = transformFromCasted.MapRegionYlow;
            transformTo.MapRegionXhigh = transformFromCasted.MapRegionXhigh;
            transformTo.MapRegionYhigh = transformFromCasted.MapRegionYhigh;


            return transformTo;
        }

        /// <summary>
        /// Assigns all ten GPS fields to a new service-side GPS: the latitude and longitude degree,
        /// minute and cardinal parts, plus TimeStamp, Name, Fix and Satellites. Nothing is
        /// normalized or recomputed, so the parts arrive exactly as the proxy held them.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GPS_TO_Microsoft_Robotics_Services_RoboCup2009GUI_GPS(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.GPS transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.GPS();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GPS transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GPS)(transformFrom));

            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.Name = transformFromCasted.Name;
            transformTo.LatitudeDegrees = transformFromCasted.LatitudeDegrees;
            transformTo.LatitudeMinutes = transformFromCasted.LatitudeMinutes;
            transformTo.LatitudeCardinal = transformFromCasted.LatitudeCardinal;
            transformTo.LongitudeDegrees = transformFromCasted.LongitudeDegrees;
            transformTo.LongitudeMinutes = transformFromCasted.LongitudeMinutes;
            transformTo.LongitudeCardinal = transformFromCasted.LongitudeCardinal;
            transformTo.Fix = transformFromCasted.Fix;
            transformTo.Satellites = transformFromCasted.Satellites;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the GPS copy, with the same ten fields in the same order.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_GPS_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GPS(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GPS transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GPS();
            Microsoft.Robotics.Services.RoboCup2009GUI.GPS transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.GPS)(transformFrom));

            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.Name = transformFromCasted.Name;
            transformTo.LatitudeDegrees = transformFromCasted.LatitudeDegrees;
            transformTo.LatitudeMinutes = transformFromCasted.LatitudeMinutes;
            transformTo.LatitudeCardinal = transformFromCasted.LatitudeCardinal;
            transformTo.LongitudeDegrees = transformFromCasted.LongitudeDegrees;
            transformTo.LongitudeMinutes = transformFromCasted.LongitudeMinutes;
            transformTo.LongitudeCardinal = transformFromCasted.LongitudeCardinal;
            transformTo.Fix = transformFromCasted.Fix;
            transformTo.Satellites = transformFromCasted.Satellites;


            return transformTo;
        }

        /// <summary>
        /// Assigns TimeStamp, Name, the three position fields and the three rotation fields to a
        /// new service-side GroundTruth.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GroundTruth_TO_Microsoft_Robotics_Services_RoboCup2009GUI_GroundTruth(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.GroundTruth transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.GroundTruth();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GroundTruth transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GroundTruth)(transformFrom));

            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.Name = transformFromCasted.Name;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            transformTo.zPos = transformFromCasted.zPos;
            transformTo.xRot = transformFromCasted.xRot;
            transformTo.yRot = transformFromCasted.yRot;
            transformTo.zRot = transformFromCasted.zRot;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the GroundTruth copy.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_GroundTruth_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_GroundTruth(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GroundTruth transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.GroundTruth();
            Microsoft.Robotics.Services.RoboCup2009GUI.GroundTruth transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.GroundTruth)(transformFrom));

            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.Name = transformFromCasted.Name;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;
            transformTo.zPos = transformFromCasted.zPos;
            transformTo.xRot = transformFromCasted.xRot;
            transformTo.yRot = transformFromCasted.yRot;
            transformTo.zRot = transformFromCasted.zRot;


            return transformTo;
        }

        /// <summary>
        /// Assigns the ten LinkProperty fields to a new service object: ID, Type, the speed and
        /// torque limits, the range bounds, and the current and desired values. MisStatus
        /// conversion calls this for each non-null entry of Link. No range or limit is enforced
        /// here.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_LinkProperty_TO_Microsoft_Robotics_Services_RoboCup2009GUI_LinkProperty(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty)(transformFrom));

            transformTo.ID = transformFromCasted.ID;
            transformTo.Type = transformFromCasted.Type;
            transformTo.MaxSpeed = transformFromCasted.MaxSpeed;
            transformTo.MaxTorque = transformFromCasted.MaxTorque;
            transformTo.MinRange = transformFromCasted.MinRange;
            transformTo.MaxRange = transformFromCasted.MaxRange;
            transformTo.CurrVal = transformFromCasted.CurrVal;
            transformTo.CurrTorque = transformFromCasted.CurrTorque;
            transformTo.DesiredVal = transformFromCasted.DesiredVal;
            transformTo.DesiredOrder = transformFromCasted.DesiredOrder;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the LinkProperty copy. It is called for each non-null Link
        /// entry when a MisStatus goes to the proxy side.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_LinkProperty_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_LinkProperty(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty();
            Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty)(transformFrom));

            transformTo.ID = transformFromCasted.ID;
            transformTo.Type = transformFromCasted.Type;
            transformTo.MaxSpeed = transformFromCasted.MaxSpeed;
            transformTo.MaxTorque = transformFromCasted.MaxTorque;
            transformTo.MinRange = transformFromCasted.MinRange;
            transformTo.MaxRange = transformFromCasted.MaxRange;
            transformTo.CurrVal = transformFromCasted.CurrVal;
            transformTo.CurrTorque = transformFromCasted.CurrTorque;
            transformTo.DesiredVal = transformFromCasted.DesiredVal;
            transformTo.DesiredOrder = transformFromCasted.DesiredOrder;


            return transformTo;
        }

        /// <summary>
        /// Assigns Name and TimeStamp, then rebuilds Link element by element with the
        /// proxy-to-service LinkProperty converter. The count, the order and null entries are kept,
        /// so a list of two entries with a null second one gives one new LinkProperty followed by
        /// null. A null Link is written as null.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MisStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_MisStatus(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.MisStatus transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.MisStatus();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MisStatus transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MisStatus)(transformFrom));

            transformTo.Name = transformFromCasted.Name;
            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            if ((transformFromCasted.Link != null))
            {
                // The count read here sets both the capacity and the loop bound, so the result has
                // exactly as many entries as the source.
                int capacity = transformFromCasted.Link.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty> arrayField = new System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty>(capacity);
                for (int i = 0; (i < capacity); i = (i + 1))
                {
                    Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty tmp;
                    if ((transformFromCasted.Link[i] != null))
                    {
                        tmp = ((Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty)(Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_LinkProperty_TO_Microsoft_Robotics_Services_RoboCup2009GUI_LinkProperty(transformFromCasted.Link[i])));
                    }
                    else
                    {
                        tmp = null;
                    }
                    arrayField.Add(tmp);
                }
                transformTo.Link = arrayField;
            }
            else
            {
                transformTo.Link = null;
            }

            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy MisStatus copy. Null entries stay null because tmp starts as null and
        /// is replaced only for non-null elements. A null Link list is not written, so it keeps the
        /// new proxy object's default.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_MisStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_MisStatus(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MisStatus transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.MisStatus();
            Microsoft.Robotics.Services.RoboCup2009GUI.MisStatus transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.MisStatus)(transformFrom));

            transformTo.Name = transformFromCasted.Name;
            transformTo.TimeStamp = transformFromCasted.TimeStamp;

            System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty> LinkSrc = transformFromCasted.Link;
            if ((LinkSrc != null))
            {
                int capacity = LinkSrc.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty> arrayField = new System.Collections.Generic.List<Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty>(capacity);
                for (int i = 0; (i < capacity); i = (i + 1))
                {
                    Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty tmp = null;
                    Microsoft.Robotics.Services.RoboCup2009GUI.LinkProperty LinkElem = LinkSrc[i];
                    if ((LinkElem != null))
                    {
                        tmp = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.LinkProperty)(Microsoft_Robotics_Services_RoboCup2009GUI_LinkProperty_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_LinkProperty(LinkElem)));
                    }
                    arrayField.Add(tmp);
                }
                transformTo.Link = arrayField;
            }

            return transformTo;
        }

        /// <summary>
        /// Assigns Type, TimeStamp, LightOn, LightIntensity, Battery and ViewNum to a new
        /// service-side BotStatus, unchanged.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_BotStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_BotStatus(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.BotStatus transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.BotStatus();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.BotStatus transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.BotStatus)(transformFrom));

            transformTo.Type = transformFromCasted.Type;
            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.LightOn = transformFromCasted.LightOn;
            transformTo.LightIntensity = transformFromCasted.LightIntensity;
            transformTo.Battery = transformFromCasted.Battery;
            transformTo.ViewNum = transformFromCasted.ViewNum;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the BotStatus copy.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_BotStatus_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_BotStatus(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.BotStatus transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.BotStatus();
            Microsoft.Robotics.Services.RoboCup2009GUI.BotStatus transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.BotStatus)(transformFrom));

            transformTo.Type = transformFromCasted.Type;
            transformTo.TimeStamp = transformFromCasted.TimeStamp;
            transformTo.LightOn = transformFromCasted.LightOn;
            transformTo.LightIntensity = transformFromCasted.LightIntensity;
            transformTo.Battery = transformFromCasted.Battery;
            transformTo.ViewNum = transformFromCasted.ViewNum;


            return transformTo;
        }

        /// <summary>
        /// Assigns Row, Col, xPos and yPos to a new service-side VictimLoc. Row and Col are copied
        /// independently of xPos and yPos, and no conversion between them happens here.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_VictimLoc_TO_Microsoft_Robotics_Services_RoboCup2009GUI_VictimLoc(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.VictimLoc transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.VictimLoc();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.VictimLoc transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.VictimLoc)(transformFrom));

            transformTo.Row = transformFromCasted.Row;
            transformTo.Col = transformFromCasted.Col;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the VictimLoc copy.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_VictimLoc_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_VictimLoc(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.VictimLoc transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.VictimLoc();
            Microsoft.Robotics.Services.RoboCup2009GUI.VictimLoc transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.VictimLoc)(transformFrom));

            transformTo.Row = transformFromCasted.Row;
            transformTo.Col = transformFromCasted.Col;
            transformTo.xPos = transformFromCasted.xPos;
            transformTo.yPos = transformFromCasted.yPos;


            return transformTo;
        }

        /// <summary>
        /// Assigns X and Y to a new service-side Point.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_Point_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Point(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Point transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Point();
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.Point transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.Point)(transformFrom));

            transformTo.X = transformFromCasted.X;
            transformTo.Y = transformFromCasted.Y;


            return transformTo;
        }

        /// <summary>
        /// Service-to-proxy form of the Point copy, the last converter registered by Register.
        /// </summary>
        public static object Microsoft_Robotics_Services_RoboCup2009GUI_Point_TO_Microsoft_Robotics_Services_RoboCup2009GUI_Proxy_Point(object transformFrom)
        {
            Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.Point transformTo = new Microsoft.Robotics.Services.RoboCup2009GUI.Proxy.Point();
            Microsoft.Robotics.Services.RoboCup2009GUI.Point transformFromCasted = ((Microsoft.Robotics.Services.RoboCup2009GUI.Point)(transformFrom));

            transformTo.X = transformFromCasted.X;
            transformTo.Y = transformFromCasted.Y;
        
            return transformTo;
        }
    }
}

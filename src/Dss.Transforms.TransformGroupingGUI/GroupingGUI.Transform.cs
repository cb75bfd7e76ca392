/*
 * Registers conversions in both directions between the proxy and source forms of GroupingGUIState
 * and Point with the transform base. The static constructor calls Register before the class is
 * first used. The two state conversions ignore their input and return a cached empty instance of
 * the target type. The two point conversions build a new object and copy X and Y.
 */
namespace Dss.Transforms.TransformGroupingGUI
{
    using Microsoft.Dss.Core.Transforms; // base class
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Robotics.Services.GroupingGUI.Proxy; // real messages
    using Source = Microsoft.Robotics.Services.GroupingGUI;

    public class Transforms : TransformBase
    {
        /// <summary>
        /// Created once when the type initializes; the same object is handed to every caller of its
        /// state transform, so a change made through one result shows up in all later results.
        /// </summary>
        private static GroupingGUIState _cachedProxyGroupingGUIState = new GroupingGUIState();
        private static Source.GroupingGUIState _cachedGroupingGUIState = new Source.GroupingGUIState();

        static Transforms()
        {
            Register();
        }

        public static void Register()
        {
            // Each type needs a proxy entry and a source entry so that conversion works in both
            // directions.
            AddProxyTransform(
                typeof(GroupingGUIState),
                new Transform(Microsoft_Robotics_Services_GroupingGUI_Proxy_GroupingGUIState_TO_Microsoft_Robotics_Services_GroupingGUI_GroupingGUIState));
            AddSourceTransform(
                typeof(Source.GroupingGUIState),
                new Transform(Microsoft_Robotics_Services_GroupingGUI_GroupingGUIState_TO_Microsoft_Robotics_Services_GroupingGUI_Proxy_GroupingGUIState));
            AddProxyTransform(
                typeof(Point),
                new Transform(Microsoft_Robotics_Services_GroupingGUI_Proxy_Point_TO_Microsoft_Robotics_Services_GroupingGUI_Point));
            AddSourceTransform(
                typeof(Source.Point),
                new Transform(Microsoft_Robotics_Services_GroupingGUI_Point_TO_Microsoft_Robotics_Services_GroupingGUI_Proxy_Point));
        }

        public static object Microsoft_Robotics_Services_GroupingGUI_Proxy_GroupingGUIState_TO_Microsoft_Robotics_Services_GroupingGUI_GroupingGUIState(object transformFrom)
        {
            // transformFrom is never read; the result is always the cached source state.
            return _cachedGroupingGUIState;
        }

        public static object Microsoft_Robotics_Services_GroupingGUI_GroupingGUIState_TO_Microsoft_Robotics_Services_GroupingGUI_Proxy_GroupingGUIState(object transformFrom)
        {
            return _cachedProxyGroupingGUIState;
        }

        public static object Microsoft_Robotics_Services_GroupingGUI_Proxy_Point_TO_Microsoft_Robotics_Services_GroupingGUI_Point(object transformFrom)
        {
            // A new Point is built on every call; an argument of the wrong type throws at the cast
            // below.
            Source.Point transformTo = new Source.Point();
            Point transformFromTyped = (Point)transformFrom;
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            return transformTo;
        }

        public static object Microsoft_Robotics_Services_GroupingGUI_Point_TO_Microsoft_Robotics_Services_GroupingGUI_Proxy_Point(object transformFrom)
        {
            // This mirrors the conversion above, copying X and Y into a new proxy Point.
            Point transformTo = new Point();
            Source.Point transformFromTyped = (Source.Point)transformFrom;
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            return transformTo;
        }
    }
}

// The tests reach the services' internal classes (operations ports, WSS, RobotConnector).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RoboCupGUI.Tests")]

/*
 * Declares an empty class whose constructor does nothing.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    class Sensors
    {
        public Sensors()
        {
        }  
    }
}

using System.Windows.Forms;

namespace thermograph
{
    class UpDateVersionCheck
    {
        public UpDateVersionCheck()
        {
            
        }
    }
}

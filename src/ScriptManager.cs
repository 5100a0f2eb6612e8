/*
 * Exposes a COM-visible class that holds a frmMap reference; its public methods show message
 * boxes, with MethodToCallFromScript going through DoSomething to show a fixed message.
 */
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DetectorThinClient
{
    [ComVisible(true)]
    public class ScriptManager
    {
        frmMap mForm;
        public ScriptManager(frmMap form1)
        {
            mForm = form1;
        }

        public void MethodToCallFromScript()
        {
            DoSomething();
        }
        public void AnotherMethod(string message)
        {
            MessageBox.Show(message);
        }
        public void DoSomething()
        {
            MessageBox.Show("It worked!");
        }
    }
}

/*
 * Shows a message box with the text stored under the "SeveralApplicationsErrorText" resource key,
 * in the current resource culture.
 */
using System.Windows.Forms;
using renritia.dmWindows.Properties;

namespace renritia.dmWindows.Controllers
{
    public static class ErrorController
    {
        //Methods

        public static void SeveralApplicationsStartError()
        {
            MessageBox.Show(ViewController.ResourceManager.GetString("SeveralApplicationsErrorText", Resources.Culture));
        }
    }
}

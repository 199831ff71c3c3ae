/*
 * A test host that puts both ActiveX wrappers on a form. Once the form is shown, it calls each
 * exposed method once, writes the return values to the console, and closes the form, which ends
 * the program.
 */
using System;
using System.Windows.Forms;
using AxWR930AcxLib;
using AxWRIpCameraLib;

namespace AxExample
{
    /// <summary>
    /// Hosts both ActiveX wrappers on a form, calls each method once, prints what comes back and
    /// closes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            AxWR930Acx axSip = new AxWR930Acx();
            AxWRIpCamera axCamera = new AxWRIpCamera();
            // Adding the wrappers to the form means their handles, and so their controls, exist by
            // the time Shown fires.
            form.Controls.Add(axSip);
            form.Controls.Add(axCamera);
            form.Shown += delegate
            {
                axSip.AboutBox();
                Console.WriteLine("AddFunc(2, 3) = " + axSip.AddFunc(2, 3));
                Console.WriteLine("InitSip = " + axSip.InitSip("127.0.0.1", "127.0.0.1", "30000001"));
                Console.WriteLine("CallDevice = " + axSip.CallDevice("10000002,8002@127.0.0.1"));
                // The form's window handle is passed as a 32-bit integer.
                Console.WriteLine("SetHwnd = " + axSip.SetHwnd(form.Handle.ToInt32()));
                axCamera.AboutBox();
                // Closing the only form ends Application.Run and so the program.
                form.Close();
            };
            Application.Run(form);
        }
    }
}

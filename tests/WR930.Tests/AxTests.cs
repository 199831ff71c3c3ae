/*
 * Checks that the Ax wrapper classes pass calls through to the controls they host. Once both
 * wrappers sit on a shown form, each call reaches its control, and the lines the control prints
 * are gathered by redirecting Console.Out. A wrapper whose control was never created throws
 * instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AxWR930AcxLib;
using AxWRIpCameraLib;
using Xunit;

namespace WR930.Tests
{
    public class AxTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter around the action and puts the old writer back in
        /// finally, so a throwing action cannot leave the console redirected; returns all text
        /// written meanwhile.
        /// </summary>
        static string ConsoleOut(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return writer.ToString();
        }

        [Fact]
        public void WrappersForwardEachCallToTheControl()
        {
            using (Form form = new Form())
            {
                AxWR930Acx axSip = new AxWR930Acx();
                AxWRIpCamera axCamera = new AxWRIpCamera();
                form.Controls.Add(axSip);
                form.Controls.Add(axCamera);
                // Showing the form creates the wrappers' handles; the second test shows that calls
                // on a wrapper never placed on a shown form throw.
                form.Show();
                Assert.Equal(5, axSip.AddFunc(2, 3));
                // Starting at 1 lets the later check prove that each call returned 0, not that the
                // variables kept a default.
                int nInit = 1, nCall = 1, nHwnd = 1;
                string strOut = ConsoleOut(() =>
                {
                    axSip.AboutBox();
                    nInit = axSip.InitSip("127.0.0.1", "127.0.0.2", "30000001");
                    nCall = axSip.CallDevice("8002@127.0.0.2");
                    nHwnd = axSip.SetHwnd(77);
                    axCamera.AboutBox();
                });
                Assert.Equal(new[] { 0, 0, 0 }, new[] { nInit, nCall, nHwnd });
                // Carriage returns are stripped so the expected text holds whether WriteLine ends
                // lines with \r\n or \n.
                Assert.Equal("WR930Acx control\nInitSip(127.0.0.1, 127.0.0.2, 30000001)\nCallDevice(8002@127.0.0.2)\nSetHwnd(77)\nWRIpCamera control\n",
                    strOut.Replace("\r", ""));
            }
        }

        [Fact]
        public void CallsBeforeTheControlExistsThrow()
        {
            // A wrapper that was never added to a shown form has no control yet; the exception
            // type is compared by name only.
            Exception ex = Record.Exception(() => new AxWR930Acx().CallDevice("8002@127.0.0.1"));
            Assert.Equal("InvalidActiveXStateException", ex.GetType().Name);
            ex = Record.Exception(() => new AxWRIpCamera().AboutBox());
            Assert.Equal("InvalidActiveXStateException", ex.GetType().Name);
        }
    }
}

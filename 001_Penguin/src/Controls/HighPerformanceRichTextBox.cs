using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Penguin.Controls
{    
    public class HighPerformanceRichTextBox : RichTextBox
    {
        //Need this for creating the MSFTEDIT_CLASS.
        [DllImport(@"kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string lpFileName);


        /// <summary>
        /// Uses the newer RICHEDIT50W class when msftedit.dll loads, otherwise the default class.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // This runs every time CreateParams is read, and the handle it returns is never
                // freed.
                // Where there is no kernel32 (Mono on Linux) the default class stays.
                try
                {
                    if (HighPerformanceRichTextBox.LoadLibrary("msftedit.dll") != IntPtr.Zero)
                    {
                        cp.ClassName = "RICHEDIT50W"; //Rich Text Box Control Class Name
                    }
                }
                catch (DllNotFoundException)
                {
                }
                catch (EntryPointNotFoundException)
                {
                }
                return cp; //Same Style as of Richtextbox Cotrol
            }
        }

    }
}

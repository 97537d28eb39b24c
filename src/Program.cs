namespace OFMapp
{
    using System;
    using System.Windows.Forms;

    using OFMapp.Properties;

    /// <summary>
    /// The program.
    /// </summary>
    static class Program
    {
        // variables
        public static string ShownError = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Only exceptions raised on the Windows Forms UI thread reach this handler.
            Application.ThreadException += OFM_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new OFMapp.HomeForm());
        }

        // we need this as a separete thread
        public static void RepErrorFormStart()
        {
            // Application.Run on this new thread starts a separate message loop, so the handler
            // has to be attached here too.
            Application.ThreadException += OFM_UnhandledException;

            Application.EnableVisualStyles();
            // The default can only be set before the process makes its first window; while the main
            // window is open, Main has already set it.
            if (Application.OpenForms.Count == 0)
            {
                Application.SetCompatibleTextRenderingDefault(false);
            }
            Application.Run(new ReportErrorForm(ShownError));
        }
        private static void OFM_UnhandledException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                Exception ex = e.Exception;
                DialogResult dr = ShowThreadExceptionDialog("Fatail Error Occurred", ex);
                if (dr == DialogResult.Yes)
                {
                    // The full ToString text, including the stack trace, is passed through the
                    // static field because the thread start method takes no argument.
                    ShownError = ex.ToString();
                    System.Threading.Thread reportThread = new System.Threading.Thread(RepErrorFormStart);
                    reportThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    // The report form runs on its own thread with its own message loop, apart from
                    // the thread that raised the error.
                    reportThread.Start();
                }
            }
            catch (Exception exc)
            {
                // fatal error condition
                try
                {
                    // When showing the dialog or starting the thread fails, the application shuts
                    // down after this message.
                    MessageBox.Show("Fatal Non-UI Error. Could not recover." + exc.Message, "Fatal Non-UI Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Application.Exit();
                }
            }
        }

        //Creates the error message and displays it.
        private static DialogResult ShowThreadExceptionDialog(string title, Exception e)
        {
            string errorMsg = "An application level error occurred. Would you like to report this error? The error is as follows:\n\n";   
            errorMsg = errorMsg + e.Message + "\n\nClicking 'Yes' will also show more detail about the error.";
            
            return MessageBox.Show(errorMsg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
        }
    }
}

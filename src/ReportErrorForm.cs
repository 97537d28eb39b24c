namespace OFMapp
{
    #region

    using System;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;

    using MetroFramework.Forms;

    #endregion

    /// <summary>
    ///     The report error form.
    /// </summary>
    public partial class ReportErrorForm : MetroForm
    {
        #region Fields

        /// <summary>
        /// The _appversion.
        /// </summary>
        private string _appversion = string.Empty;

        /// <summary>
        ///     The _err msg.
        /// </summary>
        private string _errMsg = string.Empty;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ReportErrorForm" /> class.
        /// </summary>
        public ReportErrorForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ReportErrorForm" /> class.
        /// </summary>
        /// <param name="ErrorMessage">
        ///     The error message.
        /// </param>
        public ReportErrorForm(string ErrorMessage)
        {
            // The message is stored before InitializeComponent; the Load handler copies it into
            // the error box, and only when it is not null or empty.
            this._errMsg = ErrorMessage;
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The report error form_ form closed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ReportErrorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // HomeForm is looked up by form name; when it is not open the indexer yields null
                // and the empty catch swallows the failure, so closing never throws.
                Application.OpenForms["HomeForm"].Activate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The report error form_ load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ReportErrorForm_Load(object sender, EventArgs e)
        {
            // put in previous error if passed in.
            if (!string.IsNullOrEmpty(this._errMsg))
            {
                // A form opened without a message leaves the box empty so the user can type the
                // error.
                this.errorMsgTextBox.Text = this._errMsg;
            }

            // clear in case this is a run time error.
            this._appversion = string.Empty;

            // get basic info
            string operatingsystemversion = string.Empty;
            var is64bit = false;
            string currentdir = string.Empty;
            // A fresh HomeForm is built only to read its title and version text; it is never
            // shown, and is disposed once read.
            OFMapp.HomeForm hf = new OFMapp.HomeForm();

            this._appversion = hf.Text + " " + hf.OFMversion;
            hf.Dispose();
            operatingsystemversion = Environment.OSVersion.VersionString;
            is64bit = Environment.Is64BitOperatingSystem;
            currentdir = Environment.CurrentDirectory;

            // get os version info
            ManagementObjectSearcher myOperativeSystemObject =
                new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            // First throws when the WMI query returns no rows, and the exception leaves the Load
            // handler.
            ManagementObject queryObj = myOperativeSystemObject.Get().Cast<ManagementObject>().First();

            // OS  Version            
            operatingsystemversion = (string)queryObj["Caption"];
            operatingsystemversion = operatingsystemversion.Trim();
            string osVersion = (string)queryObj["Version"];
            // The unboxing casts need the exact WMI types (uint32, uint64, string); a null or
            // differently typed property throws an InvalidCastException or NullReferenceException.
            uint numOfProc = (uint)queryObj["MaxNumberOfProcesses"];
            ulong maxRamSize = (ulong)queryObj["TotalVisibleMemorySize"];
            string OSArch = (string)queryObj["OSArchitecture"];
            string buildnum = (string)queryObj["BuildNumber"];

            // Only version, folder, OS caption, OS version, RAM and architecture reach the report;
            // numOfProc, buildnum and is64bit are read but not shown.
            this.otherInfoTextBox.Text = this._appversion + Environment.NewLine + currentdir + Environment.NewLine
                                         + operatingsystemversion + Environment.NewLine + "OS Version: " + osVersion
                                         + Environment.NewLine + "RAM " + maxRamSize / 1000000 + "GB"
                                         + Environment.NewLine + OSArch;

            // other stuff
            this.sendErrorSuccLabel.Visible = false;
            // Focus goes to the contact field since the error text is usually prefilled.
            this.emailFromTextBox.Focus();
        }

        /// <summary>
        /// The send error infobutton_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void sendErrorInfobutton_Click(object sender, EventArgs e)
        {
            // All three inputs are trimmed, so a message of only whitespace counts as empty and
            // nothing is sent.
            string sendfrom = this.emailFromTextBox.Text.Trim();
            string errormsg = this.errorMsgTextBox.Text.Trim();
            string otherinfo = this.otherInfoTextBox.Text.Trim();

            // something has to be entered
            if (string.IsNullOrEmpty(errormsg))
            {
                MetroFramework.MetroMessageBox.Show(
                    this,
                    "Nothing To Send. Please fill out an event or error that took place.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            else
            {
                // clean up inputs
                if (string.IsNullOrEmpty(sendfrom))
                {
                    // A blank contact field is replaced so the first line of the body is never
                    // empty.
                    sendfrom = "Anonymous";
                }

                // combine and send info
                string EmailBody = string.Empty;

                // Body layout: sender, blank line, error text, blank line, system details.
                EmailBody = sendfrom + Environment.NewLine + Environment.NewLine + errormsg + Environment.NewLine
                            + Environment.NewLine + otherinfo;

                try
                {
                    Email.sendEmail(EmailBody, this._appversion);
                    MetroFramework.MetroMessageBox.Show(
                        this, 
                        "Email Sent.", 
                        this.Text, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk);

                    // close the form
                    this.Close();
                }
                catch (Exception ex)
                {
                    // The form closes whether the send succeeds or fails, so this label shows only
                    // while the failure box is open.
                    this.sendErrorSuccLabel.Visible = true;

                    MetroFramework.MetroMessageBox.Show(
                        this, 
                        "Failed to send. " + ex.Message, 
                        this.Text, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);

                    // close the form
                    this.Close();
                }
            }
        }

        #endregion
    }
}

namespace OFMapp
{
    public partial class ReportErrorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox errorMsgTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox otherInfoTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox emailFromTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button sendErrorInfobutton;
        private System.Windows.Forms.Label sendErrorSuccLabel;
        private System.Windows.Forms.NotifyIcon repErrorNotifyIcon;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportErrorForm));
            this.label1 = new System.Windows.Forms.Label();
            this.errorMsgTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.otherInfoTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.emailFromTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sendErrorInfobutton = new System.Windows.Forms.Button();
            this.sendErrorSuccLabel = new System.Windows.Forms.Label();
            this.repErrorNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Captured Error. If No Text Present Please Type In Error.";
            // 
            // errorMsgTextBox
            // 
            this.errorMsgTextBox.Location = new System.Drawing.Point(46, 82);
            this.errorMsgTextBox.MaxLength = 10000;
            this.errorMsgTextBox.Multiline = true;
            this.errorMsgTextBox.Name = "errorMsgTextBox";
            this.errorMsgTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.errorMsgTextBox.Size = new System.Drawing.Size(450, 150);
            this.errorMsgTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(196, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Other Information That Will Be Sent.";
            // 
            // otherInfoTextBox
            // 
            this.otherInfoTextBox.Location = new System.Drawing.Point(46, 252);
            this.otherInfoTextBox.MaxLength = 10000;
            this.otherInfoTextBox.Multiline = true;
            this.otherInfoTextBox.Name = "otherInfoTextBox";
            this.otherInfoTextBox.ReadOnly = true;
            this.otherInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.otherInfoTextBox.Size = new System.Drawing.Size(450, 75);
            this.otherInfoTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 330);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(242, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Contact Information (This will not be shared)";
            // 
            // emailFromTextBox
            // 
            this.emailFromTextBox.Location = new System.Drawing.Point(46, 361);
            this.emailFromTextBox.MaxLength = 150;
            this.emailFromTextBox.Name = "emailFromTextBox";
            this.emailFromTextBox.Size = new System.Drawing.Size(450, 22);
            this.emailFromTextBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 344);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Email";
            // 
            // sendErrorInfobutton
            // 
            this.sendErrorInfobutton.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendErrorInfobutton.Location = new System.Drawing.Point(409, 390);
            this.sendErrorInfobutton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sendErrorInfobutton.Name = "sendErrorInfobutton";
            this.sendErrorInfobutton.Size = new System.Drawing.Size(87, 40);
            this.sendErrorInfobutton.TabIndex = 7;
            this.sendErrorInfobutton.Text = "Send";
            this.sendErrorInfobutton.UseVisualStyleBackColor = true;
            this.sendErrorInfobutton.Click += new System.EventHandler(this.sendErrorInfobutton_Click);
            // 
            // sendErrorSuccLabel
            // 
            this.sendErrorSuccLabel.Location = new System.Drawing.Point(46, 434);
            this.sendErrorSuccLabel.Name = "sendErrorSuccLabel";
            this.sendErrorSuccLabel.Size = new System.Drawing.Size(450, 18);
            this.sendErrorSuccLabel.TabIndex = 8;
            this.sendErrorSuccLabel.Text = "error";
            this.sendErrorSuccLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sendErrorSuccLabel.Visible = false;
            // 
            // repErrorNotifyIcon
            // 
            this.repErrorNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("repErrorNotifyIcon.Icon")));
            this.repErrorNotifyIcon.Text = "Report Error";
            this.repErrorNotifyIcon.Visible = true;
            // 
            // ReportErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 458);
            this.Controls.Add(this.sendErrorSuccLabel);
            this.Controls.Add(this.sendErrorInfobutton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.emailFromTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.otherInfoTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.errorMsgTextBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Cambria", 9F);
            this.ForeColor = System.Drawing.Color.DarkBlue;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportErrorForm";
            this.Padding = new System.Windows.Forms.Padding(23, 65, 23, 22);
            this.Style = MetroFramework.MetroColorStyle.Red;
            this.Text = "Report Error";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportErrorForm_FormClosed);
            this.Load += new System.EventHandler(this.ReportErrorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

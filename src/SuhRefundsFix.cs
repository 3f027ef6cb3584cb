/*
 * Lists the payments the server reports as refunds needing correction, one line each, and lets the
 * user ask the server to correct them all at once. The constructor fills the text box straight
 * away. The save button calls the server's fix, shows how many refunds it changed, and then
 * reloads the list so the box always reflects what the server still reports.
 */
using System;

using System.Windows.Forms;
using SdlBase;

namespace SulUtils
{
	public class SuhRefundsFix : SdlBase.FormTemplate
	{
        private TextBox DisplayTextBox;
        private Button Close_Button;
        private Button SaveButton;
		private System.ComponentModel.Container components = null;

		public SuhRefundsFix()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // This call must come after InitializeComponent, because getPaymentsToFix writes into
            // DisplayTextBox, which is only created there.
            this.getPaymentsToFix();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuhRefundsFix));
            this.DisplayTextBox = new System.Windows.Forms.TextBox();
            this.Close_Button = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DisplayTextBox
            // 
            resources.ApplyResources(this.DisplayTextBox, "DisplayTextBox");
            this.DisplayTextBox.Name = "DisplayTextBox";
            // 
            // Close_Button
            // 
            resources.ApplyResources(this.Close_Button, "Close_Button");
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // SuhRefundsFix
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.DisplayTextBox);
            this.Name = "SuhRefundsFix";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void getPaymentsToFix()
        {
            System.Collections.Generic.List<SdlBase.SemperWCF.Structs.PaymentStruct> wRefunds = SdlDB.DBServer.GetRefundsToFix();
            System.Text.StringBuilder wText = new System.Text.StringBuilder();
            foreach (SdlBase.SemperWCF.Structs.PaymentStruct wRefund in wRefunds)
                wText.AppendLine(wRefund.PaymentID + "   " + wRefund.PaymentDate.ToShortDateString() + "   " + wRefund.GuestName + "   " + wRefund.Amount.ToString("0.00"));

            // When the server returns no rows, a fixed message replaces the empty builder text.
            DisplayTextBox.Text = wRefunds.Count > 0 ? wText.ToString() : "There are no refunds to fix.";
        }

        private void getPayments()
        {
        }

        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            int wFixed = SdlDB.DBServer.FixRefunds();
            MessageBox.Show(this, wFixed + " refund(s) fixed.", "Refunds Fix", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After a fix that cleared everything, this reload shows the no-refunds message.
            getPaymentsToFix();
        }

        private void Close_Button_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

    }
}

/*
 * Shows four centred labels: a clinic heading, then a "NOW CALLING" banner with patient and doctor
 * names. The constructor must run InitializeComponent first, since setClinic and callPatient write
 * to labels it creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DMS_v2
{
	/// <summary>
	/// The waiting-room display: the clinic, and the patient last called in with the doctor.
	/// </summary>
	public class FrontDisplay : Form
	{
		Label lblClinic;
		Label lblCalled;
		Label lblPatient;
		Label lblDoctor;
		
		public FrontDisplay()
		{
			InitializeComponent();
		}
		
		public void setClinic(string clinic)
		{
			lblClinic.Text = clinic;
		}
		
		/// <summary>
		/// Each call replaces the previous patient and doctor text; no history is kept.
		/// </summary>
		public void callPatient(string patient, string doctor)
		{
			lblCalled.Text = "NOW CALLING";
			lblPatient.Text = patient;
			lblDoctor.Text = doctor;
		}
		
		void InitializeComponent()
		{
			this.lblClinic = new System.Windows.Forms.Label();
			this.lblCalled = new System.Windows.Forms.Label();
			this.lblPatient = new System.Windows.Forms.Label();
			this.lblDoctor = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// lblClinic
			this.lblClinic.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
			this.lblClinic.Location = new System.Drawing.Point(12, 9);
			this.lblClinic.Size = new System.Drawing.Size(560, 40);
			this.lblClinic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblCalled
			this.lblCalled.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.lblCalled.Location = new System.Drawing.Point(12, 70);
			this.lblCalled.Size = new System.Drawing.Size(560, 30);
			this.lblCalled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblPatient
			this.lblPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
			this.lblPatient.Location = new System.Drawing.Point(12, 105);
			this.lblPatient.Size = new System.Drawing.Size(560, 50);
			this.lblPatient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblDoctor
			this.lblDoctor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.lblDoctor.Location = new System.Drawing.Point(12, 165);
			this.lblDoctor.Size = new System.Drawing.Size(560, 30);
			this.lblDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// FrontDisplay
			this.ClientSize = new System.Drawing.Size(584, 211);
			this.Controls.Add(this.lblClinic);
			this.Controls.Add(this.lblCalled);
			this.Controls.Add(this.lblPatient);
			this.Controls.Add(this.lblDoctor);
			this.Name = "FrontDisplay";
			this.Text = "Front Display";
			this.ResumeLayout(false);
		}
	}
}

namespace DMS_v2
{
	partial class MainForm
	{
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ctlLoginBox = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtAlrazoUser = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtAlrazoPass = new System.Windows.Forms.MaskedTextBox();
			this.btnLogin = new System.Windows.Forms.Button();
			this.ctlDocDetails = new System.Windows.Forms.GroupBox();
			this.currDoctorName = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.currDoctorID = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.currDoctorMMC = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.currDoctorAPC = new System.Windows.Forms.Label();
			this.currDoctorEmail = new System.Windows.Forms.Label();
			this.btnLogout = new System.Windows.Forms.Button();
			this.ctlClinicDetails = new System.Windows.Forms.GroupBox();
			this.clinicCode = new System.Windows.Forms.Label();
			this.clinicName = new System.Windows.Forms.Label();
			this.clinicAddress = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.txtSlotID = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.rosterBegin = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.rosterEnd = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.rosterDuration = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.txtFirstLogin = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.txtLastLogout = new System.Windows.Forms.Label();
			this.ctlDateTime = new System.Windows.Forms.GroupBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtCurrentTime = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.txtWorkDuration = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.dmsVersion = new System.Windows.Forms.Label();
			this.ctlMessage = new System.Windows.Forms.GroupBox();
			this.listMessage = new System.Windows.Forms.ListBox();
			this.debugSQL = new System.Windows.Forms.TextBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.ctlQueueList = new System.Windows.Forms.GroupBox();
			this.gridQueue = new System.Windows.Forms.DataGridView();
			this.btnRefreshPatList = new System.Windows.Forms.Button();
			this.btnSelectPatient = new System.Windows.Forms.Button();
			this.btnCall = new System.Windows.Forms.Button();
			this.ctlPatientDetails = new System.Windows.Forms.TabControl();
			this.tabPatientInfo = new System.Windows.Forms.TabPage();
			this.tabConsInfo = new System.Windows.Forms.TabPage();
			this.tabPrevCons = new System.Windows.Forms.TabPage();
			this.tabPanel = new System.Windows.Forms.TabPage();
			this.tabReferral = new System.Windows.Forms.TabPage();
			this.grpSelPatDetails = new System.Windows.Forms.GroupBox();
			this.lblName = new System.Windows.Forms.Label();
			this.patientNAME = new System.Windows.Forms.Label();
			this.lblRegID = new System.Windows.Forms.Label();
			this.REGISTRATION_ID = new System.Windows.Forms.Label();
			this.lblPATREGNO = new System.Windows.Forms.Label();
			this.patientPATREGNO = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.patientID = new System.Windows.Forms.Label();
			this.btnGetAge = new System.Windows.Forms.Button();
			this.lblDOB = new System.Windows.Forms.Label();
			this.patientDOB = new System.Windows.Forms.Label();
			this.lblAGE = new System.Windows.Forms.Label();
			this.patientAGE = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.patientHOMEADDRESS = new System.Windows.Forms.TextBox();
			this.patientHOMEADDRESS2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.patientCITY = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.patientPOSTCODE = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.patientSTATE = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.patientCOUNTRY = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.patientHOMEPHONE = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.patientMOBILEPHONE = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.patientNATIONALITY = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.patientALLERGIES = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.patientREMARKS = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.patientUPDATEDATE = new System.Windows.Forms.Label();
			this.btnSaveInfo = new System.Windows.Forms.Button();
			this.grpSelConsDetails = new System.Windows.Forms.GroupBox();
			this.patientNAME2 = new System.Windows.Forms.Label();
			this.patientPATREGNO2 = new System.Windows.Forms.Label();
			this.lblID2 = new System.Windows.Forms.Label();
			this.patientID2 = new System.Windows.Forms.Label();
			this.patientDOB2 = new System.Windows.Forms.Label();
			this.patientAGE2 = new System.Windows.Forms.Label();
			this.lblDOCTOR_NAME = new System.Windows.Forms.Label();
			this.patientDOCTOR_NAME = new System.Windows.Forms.Label();
			this.lblConsStatus = new System.Windows.Forms.Label();
			this.txtConsStatus = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.consRegTime = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.consDoneTime = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.consBillRegNo = new System.Windows.Forms.Label();
			this.lblDIAGNOSIS = new System.Windows.Forms.Label();
			this.consDIAGNOSIS = new System.Windows.Forms.TextBox();
			this.btnUpdateDiagnosis = new System.Windows.Forms.Button();
			this.label32 = new System.Windows.Forms.Label();
			this.clinicDIAGNOSIS = new System.Windows.Forms.Label();
			this.grpSelConsPanel = new System.Windows.Forms.GroupBox();
			this.panelCode = new System.Windows.Forms.Label();
			this.panelNameFront = new System.Windows.Forms.Label();
			this.btnPanelDetail = new System.Windows.Forms.Button();
			this.grpSelConsItem = new System.Windows.Forms.GroupBox();
			this.gridCurrBillItem = new System.Windows.Forms.DataGridView();
			this.gridPrevBill = new System.Windows.Forms.DataGridView();
			this.btnShowPrevCons = new System.Windows.Forms.Button();
			this.grpPrevConsDetails = new System.Windows.Forms.GroupBox();
			this.label33 = new System.Windows.Forms.Label();
			this.txtPrevConsDateTime = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.txtPrevConsDoctor = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.txtPrevConsClinic = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.txtPrevConsDiagnosis = new System.Windows.Forms.Label();
			this.gridPrevBillItem = new System.Windows.Forms.DataGridView();
			this.label37 = new System.Windows.Forms.Label();
			this.panelName = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.panelAddress = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.panelRemarks = new System.Windows.Forms.TextBox();
			this.grpPanelGuide = new System.Windows.Forms.GroupBox();
			this.label40 = new System.Windows.Forms.Label();
			this.txtCoverage = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.txtProcedure = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.txtEntitlement = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.txtReferCases = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.txtCharges = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.txtBranches = new System.Windows.Forms.Label();
			this.radRefRendatix = new System.Windows.Forms.RadioButton();
			this.radRefOtherHosp = new System.Windows.Forms.RadioButton();
			this.grpRendatix = new System.Windows.Forms.GroupBox();
			this.label54 = new System.Windows.Forms.Label();
			this.referTOHOSPENDEPT = new System.Windows.Forms.ComboBox();
			this.label55 = new System.Windows.Forms.Label();
			this.referTOHOSPENDOCTOR = new System.Windows.Forms.ComboBox();
			this.grpOtherHosp = new System.Windows.Forms.GroupBox();
			this.label56 = new System.Windows.Forms.Label();
			this.referTODEPT = new System.Windows.Forms.TextBox();
			this.label58 = new System.Windows.Forms.Label();
			this.referTOHOSPITAL = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.referCONTENTS = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.referFROMNAME = new System.Windows.Forms.Label();
			this.btnPreviewLetter = new System.Windows.Forms.Button();
			this.btnPrintLetter = new System.Windows.Forms.Button();
			this.referralPrintStatus = new System.Windows.Forms.Label();
			this.referralTextLeft = new System.Windows.Forms.Label();
			this.referralTextTop = new System.Windows.Forms.Label();
			this.referralTextWidth = new System.Windows.Forms.Label();
			this.referralTextHeight = new System.Windows.Forms.Label();
			this.timeClock = new System.Windows.Forms.Timer(this.components);
			this.timeUpdateQueue = new System.Windows.Forms.Timer(this.components);
			this.ctlLoginBox.SuspendLayout();
			this.ctlDocDetails.SuspendLayout();
			this.ctlClinicDetails.SuspendLayout();
			this.ctlDateTime.SuspendLayout();
			this.ctlMessage.SuspendLayout();
			this.ctlQueueList.SuspendLayout();
			this.ctlPatientDetails.SuspendLayout();
			this.tabPatientInfo.SuspendLayout();
			this.tabConsInfo.SuspendLayout();
			this.tabPrevCons.SuspendLayout();
			this.tabPanel.SuspendLayout();
			this.tabReferral.SuspendLayout();
			this.grpSelPatDetails.SuspendLayout();
			this.grpSelConsDetails.SuspendLayout();
			this.grpSelConsPanel.SuspendLayout();
			this.grpSelConsItem.SuspendLayout();
			this.grpPrevConsDetails.SuspendLayout();
			this.grpPanelGuide.SuspendLayout();
			this.grpRendatix.SuspendLayout();
			this.grpOtherHosp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridQueue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCurrBillItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPrevBill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPrevBillItem)).BeginInit();
			this.SuspendLayout();
			// ctlLoginBox
			this.ctlLoginBox.Controls.Add(this.label17);
			this.ctlLoginBox.Controls.Add(this.txtAlrazoUser);
			this.ctlLoginBox.Controls.Add(this.label18);
			this.ctlLoginBox.Controls.Add(this.txtAlrazoPass);
			this.ctlLoginBox.Controls.Add(this.btnLogin);
			this.ctlLoginBox.Location = new System.Drawing.Point(8, 8);
			this.ctlLoginBox.Size = new System.Drawing.Size(300, 130);
			this.ctlLoginBox.Text = "Sign in";
			// label17
			this.label17.Location = new System.Drawing.Point(10, 28);
			this.label17.Size = new System.Drawing.Size(80, 18);
			this.label17.Text = "User :";
			// txtAlrazoUser
			this.txtAlrazoUser.Location = new System.Drawing.Point(95, 25);
			this.txtAlrazoUser.Size = new System.Drawing.Size(190, 20);
			// label18
			this.label18.Location = new System.Drawing.Point(10, 58);
			this.label18.Size = new System.Drawing.Size(80, 18);
			this.label18.Text = "Password :";
			// txtAlrazoPass
			this.txtAlrazoPass.Location = new System.Drawing.Point(95, 55);
			this.txtAlrazoPass.PasswordChar = '*';
			this.txtAlrazoPass.Size = new System.Drawing.Size(190, 20);
			// btnLogin
			this.btnLogin.Click += new System.EventHandler(this.BtnLoginClick);
			this.btnLogin.Location = new System.Drawing.Point(95, 88);
			this.btnLogin.Size = new System.Drawing.Size(100, 28);
			this.btnLogin.Text = "Sign in";
			// ctlDocDetails
			this.ctlDocDetails.Controls.Add(this.currDoctorName);
			this.ctlDocDetails.Controls.Add(this.label19);
			this.ctlDocDetails.Controls.Add(this.currDoctorID);
			this.ctlDocDetails.Controls.Add(this.label20);
			this.ctlDocDetails.Controls.Add(this.currDoctorMMC);
			this.ctlDocDetails.Controls.Add(this.label21);
			this.ctlDocDetails.Controls.Add(this.currDoctorAPC);
			this.ctlDocDetails.Controls.Add(this.currDoctorEmail);
			this.ctlDocDetails.Controls.Add(this.btnLogout);
			this.ctlDocDetails.Location = new System.Drawing.Point(8, 8);
			this.ctlDocDetails.Size = new System.Drawing.Size(300, 140);
			this.ctlDocDetails.Text = "Doctor";
			// currDoctorName
			this.currDoctorName.Location = new System.Drawing.Point(10, 20);
			this.currDoctorName.Size = new System.Drawing.Size(280, 18);
			// label19
			this.label19.Location = new System.Drawing.Point(10, 42);
			this.label19.Size = new System.Drawing.Size(90, 18);
			this.label19.Text = "Doctor ID :";
			// currDoctorID
			this.currDoctorID.Location = new System.Drawing.Point(100, 42);
			this.currDoctorID.Size = new System.Drawing.Size(190, 18);
			// label20
			this.label20.Location = new System.Drawing.Point(10, 62);
			this.label20.Size = new System.Drawing.Size(90, 18);
			this.label20.Text = "MMC No :";
			// currDoctorMMC
			this.currDoctorMMC.Location = new System.Drawing.Point(100, 62);
			this.currDoctorMMC.Size = new System.Drawing.Size(190, 18);
			// label21
			this.label21.Location = new System.Drawing.Point(10, 82);
			this.label21.Size = new System.Drawing.Size(90, 18);
			this.label21.Text = "APC No :";
			// currDoctorAPC
			this.currDoctorAPC.Location = new System.Drawing.Point(100, 82);
			this.currDoctorAPC.Size = new System.Drawing.Size(190, 18);
			// currDoctorEmail
			this.currDoctorEmail.Location = new System.Drawing.Point(10, 102);
			this.currDoctorEmail.Size = new System.Drawing.Size(180, 30);
			// btnLogout
			this.btnLogout.Click += new System.EventHandler(this.BtnLogoutClick);
			this.btnLogout.Location = new System.Drawing.Point(195, 104);
			this.btnLogout.Size = new System.Drawing.Size(95, 28);
			this.btnLogout.Text = "Sign out";
			// ctlClinicDetails
			this.ctlClinicDetails.Controls.Add(this.clinicCode);
			this.ctlClinicDetails.Controls.Add(this.clinicName);
			this.ctlClinicDetails.Controls.Add(this.clinicAddress);
			this.ctlClinicDetails.Controls.Add(this.label22);
			this.ctlClinicDetails.Controls.Add(this.txtSlotID);
			this.ctlClinicDetails.Controls.Add(this.label23);
			this.ctlClinicDetails.Controls.Add(this.rosterBegin);
			this.ctlClinicDetails.Controls.Add(this.label24);
			this.ctlClinicDetails.Controls.Add(this.rosterEnd);
			this.ctlClinicDetails.Controls.Add(this.label25);
			this.ctlClinicDetails.Controls.Add(this.rosterDuration);
			this.ctlClinicDetails.Controls.Add(this.label26);
			this.ctlClinicDetails.Controls.Add(this.txtFirstLogin);
			this.ctlClinicDetails.Controls.Add(this.label27);
			this.ctlClinicDetails.Controls.Add(this.txtLastLogout);
			this.ctlClinicDetails.Location = new System.Drawing.Point(8, 152);
			this.ctlClinicDetails.Size = new System.Drawing.Size(300, 210);
			this.ctlClinicDetails.Text = "Clinic";
			// clinicCode
			this.clinicCode.Location = new System.Drawing.Point(10, 20);
			this.clinicCode.Size = new System.Drawing.Size(280, 18);
			// clinicName
			this.clinicName.Location = new System.Drawing.Point(10, 40);
			this.clinicName.Size = new System.Drawing.Size(280, 18);
			// clinicAddress
			this.clinicAddress.Location = new System.Drawing.Point(10, 60);
			this.clinicAddress.Size = new System.Drawing.Size(280, 32);
			// label22
			this.label22.Location = new System.Drawing.Point(10, 96);
			this.label22.Size = new System.Drawing.Size(90, 18);
			this.label22.Text = "Slot ID :";
			// txtSlotID
			this.txtSlotID.Location = new System.Drawing.Point(100, 96);
			this.txtSlotID.Size = new System.Drawing.Size(190, 18);
			// label23
			this.label23.Location = new System.Drawing.Point(10, 114);
			this.label23.Size = new System.Drawing.Size(90, 18);
			this.label23.Text = "Roster begin :";
			// rosterBegin
			this.rosterBegin.Location = new System.Drawing.Point(100, 114);
			this.rosterBegin.Size = new System.Drawing.Size(190, 18);
			// label24
			this.label24.Location = new System.Drawing.Point(10, 132);
			this.label24.Size = new System.Drawing.Size(90, 18);
			this.label24.Text = "Roster end :";
			// rosterEnd
			this.rosterEnd.Location = new System.Drawing.Point(100, 132);
			this.rosterEnd.Size = new System.Drawing.Size(190, 18);
			// label25
			this.label25.Location = new System.Drawing.Point(10, 150);
			this.label25.Size = new System.Drawing.Size(90, 18);
			this.label25.Text = "Duration :";
			// rosterDuration
			this.rosterDuration.Location = new System.Drawing.Point(100, 150);
			this.rosterDuration.Size = new System.Drawing.Size(190, 18);
			// label26
			this.label26.Location = new System.Drawing.Point(10, 168);
			this.label26.Size = new System.Drawing.Size(90, 18);
			this.label26.Text = "First sign-in :";
			// txtFirstLogin
			this.txtFirstLogin.Location = new System.Drawing.Point(100, 168);
			this.txtFirstLogin.Size = new System.Drawing.Size(190, 18);
			// label27
			this.label27.Location = new System.Drawing.Point(10, 186);
			this.label27.Size = new System.Drawing.Size(90, 18);
			this.label27.Text = "Last sign-out :";
			// txtLastLogout
			this.txtLastLogout.Location = new System.Drawing.Point(100, 186);
			this.txtLastLogout.Size = new System.Drawing.Size(190, 18);
			// ctlDateTime
			this.ctlDateTime.Controls.Add(this.label28);
			this.ctlDateTime.Controls.Add(this.txtCurrentTime);
			this.ctlDateTime.Controls.Add(this.label29);
			this.ctlDateTime.Controls.Add(this.txtWorkDuration);
			this.ctlDateTime.Controls.Add(this.label30);
			this.ctlDateTime.Controls.Add(this.dmsVersion);
			this.ctlDateTime.Location = new System.Drawing.Point(8, 366);
			this.ctlDateTime.Size = new System.Drawing.Size(300, 82);
			this.ctlDateTime.Text = "Time";
			// label28
			this.label28.Location = new System.Drawing.Point(10, 20);
			this.label28.Size = new System.Drawing.Size(90, 18);
			this.label28.Text = "Time now :";
			// txtCurrentTime
			this.txtCurrentTime.Location = new System.Drawing.Point(100, 20);
			this.txtCurrentTime.Size = new System.Drawing.Size(190, 18);
			// label29
			this.label29.Location = new System.Drawing.Point(10, 40);
			this.label29.Size = new System.Drawing.Size(90, 18);
			this.label29.Text = "Working :";
			// txtWorkDuration
			this.txtWorkDuration.Location = new System.Drawing.Point(100, 40);
			this.txtWorkDuration.Size = new System.Drawing.Size(190, 18);
			// label30
			this.label30.Location = new System.Drawing.Point(10, 60);
			this.label30.Size = new System.Drawing.Size(90, 18);
			this.label30.Text = "Version :";
			// dmsVersion
			this.dmsVersion.Location = new System.Drawing.Point(100, 60);
			this.dmsVersion.Size = new System.Drawing.Size(190, 18);
			// ctlMessage
			this.ctlMessage.Controls.Add(this.listMessage);
			this.ctlMessage.Controls.Add(this.debugSQL);
			this.ctlMessage.Location = new System.Drawing.Point(8, 452);
			this.ctlMessage.Size = new System.Drawing.Size(300, 208);
			this.ctlMessage.Text = "Messages";
			// listMessage
			this.listMessage.Location = new System.Drawing.Point(8, 18);
			this.listMessage.Size = new System.Drawing.Size(284, 124);
			// debugSQL
			this.debugSQL.Location = new System.Drawing.Point(8, 146);
			this.debugSQL.Multiline = true;
			this.debugSQL.ReadOnly = true;
			this.debugSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.debugSQL.Size = new System.Drawing.Size(284, 54);
			// btnExit
			this.btnExit.Click += new System.EventHandler(this.BtnExitClick);
			this.btnExit.Location = new System.Drawing.Point(8, 666);
			this.btnExit.Size = new System.Drawing.Size(100, 28);
			this.btnExit.Text = "Exit";
			// ctlQueueList
			this.ctlQueueList.Controls.Add(this.gridQueue);
			this.ctlQueueList.Controls.Add(this.btnRefreshPatList);
			this.ctlQueueList.Controls.Add(this.btnSelectPatient);
			this.ctlQueueList.Controls.Add(this.btnCall);
			this.ctlQueueList.Location = new System.Drawing.Point(315, 8);
			this.ctlQueueList.Size = new System.Drawing.Size(677, 200);
			this.ctlQueueList.Text = "Patient Queue";
			// gridQueue
			this.gridQueue.AllowUserToAddRows = false;
			this.gridQueue.Location = new System.Drawing.Point(8, 18);
			this.gridQueue.ReadOnly = true;
			this.gridQueue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridQueue.Size = new System.Drawing.Size(560, 174);
			// btnRefreshPatList
			this.btnRefreshPatList.Click += new System.EventHandler(this.BtnRefreshPatListClick);
			this.btnRefreshPatList.Location = new System.Drawing.Point(575, 18);
			this.btnRefreshPatList.Size = new System.Drawing.Size(95, 28);
			this.btnRefreshPatList.Text = "Refresh";
			// btnSelectPatient
			this.btnSelectPatient.Click += new System.EventHandler(this.BtnSelectPatientClick);
			this.btnSelectPatient.Location = new System.Drawing.Point(575, 52);
			this.btnSelectPatient.Size = new System.Drawing.Size(95, 28);
			this.btnSelectPatient.Text = "Select";
			// btnCall
			this.btnCall.Click += new System.EventHandler(this.BtnCallClick);
			this.btnCall.Location = new System.Drawing.Point(575, 86);
			this.btnCall.Size = new System.Drawing.Size(95, 28);
			this.btnCall.Text = "Call";
			// ctlPatientDetails
			this.ctlPatientDetails.Controls.Add(this.tabPatientInfo);
			this.ctlPatientDetails.Controls.Add(this.tabConsInfo);
			this.ctlPatientDetails.Controls.Add(this.tabPrevCons);
			this.ctlPatientDetails.Controls.Add(this.tabPanel);
			this.ctlPatientDetails.Controls.Add(this.tabReferral);
			this.ctlPatientDetails.Location = new System.Drawing.Point(315, 212);
			this.ctlPatientDetails.SelectedIndex = 0;
			this.ctlPatientDetails.Size = new System.Drawing.Size(677, 482);
			// tabPatientInfo
			this.tabPatientInfo.Controls.Add(this.grpSelPatDetails);
			this.tabPatientInfo.Location = new System.Drawing.Point(4, 22);
			this.tabPatientInfo.Size = new System.Drawing.Size(669, 456);
			this.tabPatientInfo.Text = "Patient";
			// tabConsInfo
			this.tabConsInfo.Controls.Add(this.grpSelConsDetails);
			this.tabConsInfo.Controls.Add(this.grpSelConsPanel);
			this.tabConsInfo.Controls.Add(this.grpSelConsItem);
			this.tabConsInfo.Location = new System.Drawing.Point(4, 22);
			this.tabConsInfo.Size = new System.Drawing.Size(669, 456);
			this.tabConsInfo.Text = "Consultation";
			// tabPrevCons
			this.tabPrevCons.Controls.Add(this.gridPrevBill);
			this.tabPrevCons.Controls.Add(this.btnShowPrevCons);
			this.tabPrevCons.Controls.Add(this.grpPrevConsDetails);
			this.tabPrevCons.Location = new System.Drawing.Point(4, 22);
			this.tabPrevCons.Size = new System.Drawing.Size(669, 456);
			this.tabPrevCons.Text = "History";
			// tabPanel
			this.tabPanel.Controls.Add(this.label37);
			this.tabPanel.Controls.Add(this.panelName);
			this.tabPanel.Controls.Add(this.label38);
			this.tabPanel.Controls.Add(this.panelAddress);
			this.tabPanel.Controls.Add(this.label39);
			this.tabPanel.Controls.Add(this.panelRemarks);
			this.tabPanel.Controls.Add(this.grpPanelGuide);
			this.tabPanel.Location = new System.Drawing.Point(4, 22);
			this.tabPanel.Size = new System.Drawing.Size(669, 456);
			this.tabPanel.Text = "Panel";
			// tabReferral
			this.tabReferral.Controls.Add(this.radRefRendatix);
			this.tabReferral.Controls.Add(this.radRefOtherHosp);
			this.tabReferral.Controls.Add(this.grpRendatix);
			this.tabReferral.Controls.Add(this.grpOtherHosp);
			this.tabReferral.Controls.Add(this.label59);
			this.tabReferral.Controls.Add(this.referCONTENTS);
			this.tabReferral.Controls.Add(this.label60);
			this.tabReferral.Controls.Add(this.referFROMNAME);
			this.tabReferral.Controls.Add(this.btnPreviewLetter);
			this.tabReferral.Controls.Add(this.btnPrintLetter);
			this.tabReferral.Controls.Add(this.referralPrintStatus);
			this.tabReferral.Controls.Add(this.referralTextLeft);
			this.tabReferral.Controls.Add(this.referralTextTop);
			this.tabReferral.Controls.Add(this.referralTextWidth);
			this.tabReferral.Controls.Add(this.referralTextHeight);
			this.tabReferral.Location = new System.Drawing.Point(4, 22);
			this.tabReferral.Size = new System.Drawing.Size(669, 456);
			this.tabReferral.Text = "Referral";
			// grpSelPatDetails
			this.grpSelPatDetails.Controls.Add(this.lblName);
			this.grpSelPatDetails.Controls.Add(this.patientNAME);
			this.grpSelPatDetails.Controls.Add(this.lblRegID);
			this.grpSelPatDetails.Controls.Add(this.REGISTRATION_ID);
			this.grpSelPatDetails.Controls.Add(this.lblPATREGNO);
			this.grpSelPatDetails.Controls.Add(this.patientPATREGNO);
			this.grpSelPatDetails.Controls.Add(this.lblID);
			this.grpSelPatDetails.Controls.Add(this.patientID);
			this.grpSelPatDetails.Controls.Add(this.btnGetAge);
			this.grpSelPatDetails.Controls.Add(this.lblDOB);
			this.grpSelPatDetails.Controls.Add(this.patientDOB);
			this.grpSelPatDetails.Controls.Add(this.lblAGE);
			this.grpSelPatDetails.Controls.Add(this.patientAGE);
			this.grpSelPatDetails.Controls.Add(this.label4);
			this.grpSelPatDetails.Controls.Add(this.patientHOMEADDRESS);
			this.grpSelPatDetails.Controls.Add(this.patientHOMEADDRESS2);
			this.grpSelPatDetails.Controls.Add(this.label5);
			this.grpSelPatDetails.Controls.Add(this.patientCITY);
			this.grpSelPatDetails.Controls.Add(this.label9);
			this.grpSelPatDetails.Controls.Add(this.patientPOSTCODE);
			this.grpSelPatDetails.Controls.Add(this.label10);
			this.grpSelPatDetails.Controls.Add(this.patientSTATE);
			this.grpSelPatDetails.Controls.Add(this.label11);
			this.grpSelPatDetails.Controls.Add(this.patientCOUNTRY);
			this.grpSelPatDetails.Controls.Add(this.label12);
			this.grpSelPatDetails.Controls.Add(this.patientHOMEPHONE);
			this.grpSelPatDetails.Controls.Add(this.label13);
			this.grpSelPatDetails.Controls.Add(this.patientMOBILEPHONE);
			this.grpSelPatDetails.Controls.Add(this.label14);
			this.grpSelPatDetails.Controls.Add(this.patientNATIONALITY);
			this.grpSelPatDetails.Controls.Add(this.label15);
			this.grpSelPatDetails.Controls.Add(this.patientALLERGIES);
			this.grpSelPatDetails.Controls.Add(this.label6);
			this.grpSelPatDetails.Controls.Add(this.patientREMARKS);
			this.grpSelPatDetails.Controls.Add(this.label7);
			this.grpSelPatDetails.Controls.Add(this.patientUPDATEDATE);
			this.grpSelPatDetails.Controls.Add(this.btnSaveInfo);
			this.grpSelPatDetails.Location = new System.Drawing.Point(6, 4);
			this.grpSelPatDetails.Size = new System.Drawing.Size(657, 446);
			this.grpSelPatDetails.Text = "Patient Details";
			// lblName
			this.lblName.Location = new System.Drawing.Point(8, 20);
			this.lblName.Size = new System.Drawing.Size(90, 18);
			this.lblName.Text = "Name :";
			// patientNAME
			this.patientNAME.Location = new System.Drawing.Point(100, 20);
			this.patientNAME.Size = new System.Drawing.Size(300, 18);
			// lblRegID
			this.lblRegID.Location = new System.Drawing.Point(420, 20);
			this.lblRegID.Size = new System.Drawing.Size(70, 18);
			this.lblRegID.Text = "Reg ID :";
			// REGISTRATION_ID
			this.REGISTRATION_ID.Location = new System.Drawing.Point(495, 20);
			this.REGISTRATION_ID.Size = new System.Drawing.Size(150, 18);
			// lblPATREGNO
			this.lblPATREGNO.Location = new System.Drawing.Point(8, 42);
			this.lblPATREGNO.Size = new System.Drawing.Size(90, 18);
			this.lblPATREGNO.Text = "Pat Reg No :";
			// patientPATREGNO
			this.patientPATREGNO.Location = new System.Drawing.Point(100, 42);
			this.patientPATREGNO.Size = new System.Drawing.Size(300, 18);
			// lblID
			this.lblID.Location = new System.Drawing.Point(8, 64);
			this.lblID.Size = new System.Drawing.Size(90, 18);
			this.lblID.Text = "NRIC No :";
			// patientID
			this.patientID.Location = new System.Drawing.Point(100, 64);
			this.patientID.Size = new System.Drawing.Size(200, 18);
			// btnGetAge
			this.btnGetAge.Click += new System.EventHandler(this.BtnGetAgeClick);
			this.btnGetAge.Location = new System.Drawing.Point(310, 59);
			this.btnGetAge.Size = new System.Drawing.Size(80, 26);
			this.btnGetAge.Text = "Get Age";
			// lblDOB
			this.lblDOB.Location = new System.Drawing.Point(8, 88);
			this.lblDOB.Size = new System.Drawing.Size(90, 18);
			this.lblDOB.Text = "DOB :";
			// patientDOB
			this.patientDOB.Location = new System.Drawing.Point(100, 88);
			this.patientDOB.Size = new System.Drawing.Size(200, 18);
			// lblAGE
			this.lblAGE.Location = new System.Drawing.Point(420, 88);
			this.lblAGE.Size = new System.Drawing.Size(70, 18);
			this.lblAGE.Text = "Age :";
			// patientAGE
			this.patientAGE.Location = new System.Drawing.Point(495, 88);
			this.patientAGE.Size = new System.Drawing.Size(150, 18);
			// label4
			this.label4.Location = new System.Drawing.Point(8, 114);
			this.label4.Size = new System.Drawing.Size(90, 18);
			this.label4.Text = "Address :";
			// patientHOMEADDRESS
			this.patientHOMEADDRESS.Location = new System.Drawing.Point(100, 112);
			this.patientHOMEADDRESS.Size = new System.Drawing.Size(540, 20);
			// patientHOMEADDRESS2
			this.patientHOMEADDRESS2.Location = new System.Drawing.Point(100, 136);
			this.patientHOMEADDRESS2.Size = new System.Drawing.Size(540, 20);
			// label5
			this.label5.Location = new System.Drawing.Point(8, 164);
			this.label5.Size = new System.Drawing.Size(90, 18);
			this.label5.Text = "City :";
			// patientCITY
			this.patientCITY.Location = new System.Drawing.Point(100, 162);
			this.patientCITY.Size = new System.Drawing.Size(200, 20);
			// label9
			this.label9.Location = new System.Drawing.Point(320, 164);
			this.label9.Size = new System.Drawing.Size(80, 18);
			this.label9.Text = "Postcode :";
			// patientPOSTCODE
			this.patientPOSTCODE.Location = new System.Drawing.Point(405, 162);
			this.patientPOSTCODE.Size = new System.Drawing.Size(100, 20);
			// label10
			this.label10.Location = new System.Drawing.Point(8, 190);
			this.label10.Size = new System.Drawing.Size(90, 18);
			this.label10.Text = "State :";
			// patientSTATE
			this.patientSTATE.Location = new System.Drawing.Point(100, 188);
			this.patientSTATE.Size = new System.Drawing.Size(200, 20);
			// label11
			this.label11.Location = new System.Drawing.Point(320, 190);
			this.label11.Size = new System.Drawing.Size(80, 18);
			this.label11.Text = "Country :";
			// patientCOUNTRY
			this.patientCOUNTRY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.patientCOUNTRY.Location = new System.Drawing.Point(405, 188);
			this.patientCOUNTRY.Size = new System.Drawing.Size(235, 21);
			// label12
			this.label12.Location = new System.Drawing.Point(8, 216);
			this.label12.Size = new System.Drawing.Size(90, 18);
			this.label12.Text = "Home phone :";
			// patientHOMEPHONE
			this.patientHOMEPHONE.Location = new System.Drawing.Point(100, 214);
			this.patientHOMEPHONE.Size = new System.Drawing.Size(200, 20);
			// label13
			this.label13.Location = new System.Drawing.Point(320, 216);
			this.label13.Size = new System.Drawing.Size(80, 18);
			this.label13.Text = "Mobile :";
			// patientMOBILEPHONE
			this.patientMOBILEPHONE.Location = new System.Drawing.Point(405, 214);
			this.patientMOBILEPHONE.Size = new System.Drawing.Size(235, 20);
			// label14
			this.label14.Location = new System.Drawing.Point(8, 242);
			this.label14.Size = new System.Drawing.Size(90, 18);
			this.label14.Text = "Nationality :";
			// patientNATIONALITY
			this.patientNATIONALITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.patientNATIONALITY.Location = new System.Drawing.Point(100, 240);
			this.patientNATIONALITY.Size = new System.Drawing.Size(200, 21);
			// label15
			this.label15.Location = new System.Drawing.Point(8, 268);
			this.label15.Size = new System.Drawing.Size(90, 18);
			this.label15.Text = "Allergies :";
			// patientALLERGIES
			this.patientALLERGIES.Location = new System.Drawing.Point(100, 266);
			this.patientALLERGIES.Multiline = true;
			this.patientALLERGIES.Size = new System.Drawing.Size(540, 50);
			// label6
			this.label6.Location = new System.Drawing.Point(8, 324);
			this.label6.Size = new System.Drawing.Size(90, 18);
			this.label6.Text = "Remarks :";
			// patientREMARKS
			this.patientREMARKS.Location = new System.Drawing.Point(100, 322);
			this.patientREMARKS.Multiline = true;
			this.patientREMARKS.Size = new System.Drawing.Size(540, 50);
			// label7
			this.label7.Location = new System.Drawing.Point(8, 384);
			this.label7.Size = new System.Drawing.Size(90, 18);
			this.label7.Text = "Updated :";
			// patientUPDATEDATE
			this.patientUPDATEDATE.Location = new System.Drawing.Point(100, 384);
			this.patientUPDATEDATE.Size = new System.Drawing.Size(200, 18);
			// btnSaveInfo
			this.btnSaveInfo.Click += new System.EventHandler(this.BtnSaveInfoClick);
			this.btnSaveInfo.Location = new System.Drawing.Point(540, 380);
			this.btnSaveInfo.Size = new System.Drawing.Size(100, 28);
			this.btnSaveInfo.Text = "Save";
			// grpSelConsDetails
			this.grpSelConsDetails.Controls.Add(this.patientNAME2);
			this.grpSelConsDetails.Controls.Add(this.patientPATREGNO2);
			this.grpSelConsDetails.Controls.Add(this.lblID2);
			this.grpSelConsDetails.Controls.Add(this.patientID2);
			this.grpSelConsDetails.Controls.Add(this.patientDOB2);
			this.grpSelConsDetails.Controls.Add(this.patientAGE2);
			this.grpSelConsDetails.Controls.Add(this.lblDOCTOR_NAME);
			this.grpSelConsDetails.Controls.Add(this.patientDOCTOR_NAME);
			this.grpSelConsDetails.Controls.Add(this.lblConsStatus);
			this.grpSelConsDetails.Controls.Add(this.txtConsStatus);
			this.grpSelConsDetails.Controls.Add(this.label8);
			this.grpSelConsDetails.Controls.Add(this.consRegTime);
			this.grpSelConsDetails.Controls.Add(this.label16);
			this.grpSelConsDetails.Controls.Add(this.consDoneTime);
			this.grpSelConsDetails.Controls.Add(this.label31);
			this.grpSelConsDetails.Controls.Add(this.consBillRegNo);
			this.grpSelConsDetails.Controls.Add(this.lblDIAGNOSIS);
			this.grpSelConsDetails.Controls.Add(this.consDIAGNOSIS);
			this.grpSelConsDetails.Controls.Add(this.btnUpdateDiagnosis);
			this.grpSelConsDetails.Controls.Add(this.label32);
			this.grpSelConsDetails.Controls.Add(this.clinicDIAGNOSIS);
			this.grpSelConsDetails.Location = new System.Drawing.Point(6, 4);
			this.grpSelConsDetails.Size = new System.Drawing.Size(657, 212);
			this.grpSelConsDetails.Text = "Consultation";
			// patientNAME2
			this.patientNAME2.Location = new System.Drawing.Point(8, 20);
			this.patientNAME2.Size = new System.Drawing.Size(300, 18);
			// patientPATREGNO2
			this.patientPATREGNO2.Location = new System.Drawing.Point(320, 20);
			this.patientPATREGNO2.Size = new System.Drawing.Size(150, 18);
			// lblID2
			this.lblID2.Location = new System.Drawing.Point(8, 42);
			this.lblID2.Size = new System.Drawing.Size(90, 18);
			// patientID2
			this.patientID2.Location = new System.Drawing.Point(100, 42);
			this.patientID2.Size = new System.Drawing.Size(200, 18);
			// patientDOB2
			this.patientDOB2.Location = new System.Drawing.Point(320, 42);
			this.patientDOB2.Size = new System.Drawing.Size(100, 18);
			// patientAGE2
			this.patientAGE2.Location = new System.Drawing.Point(430, 42);
			this.patientAGE2.Size = new System.Drawing.Size(150, 18);
			// lblDOCTOR_NAME
			this.lblDOCTOR_NAME.Location = new System.Drawing.Point(8, 66);
			this.lblDOCTOR_NAME.Size = new System.Drawing.Size(90, 18);
			this.lblDOCTOR_NAME.Text = "Doctor :";
			// patientDOCTOR_NAME
			this.patientDOCTOR_NAME.Location = new System.Drawing.Point(100, 66);
			this.patientDOCTOR_NAME.Size = new System.Drawing.Size(300, 18);
			// lblConsStatus
			this.lblConsStatus.Location = new System.Drawing.Point(420, 66);
			this.lblConsStatus.Size = new System.Drawing.Size(60, 18);
			this.lblConsStatus.Text = "Status :";
			// txtConsStatus
			this.txtConsStatus.ForeColor = System.Drawing.Color.White;
			this.txtConsStatus.Location = new System.Drawing.Point(485, 66);
			this.txtConsStatus.Size = new System.Drawing.Size(100, 18);
			// label8
			this.label8.Location = new System.Drawing.Point(8, 88);
			this.label8.Size = new System.Drawing.Size(90, 18);
			this.label8.Text = "Registered :";
			// consRegTime
			this.consRegTime.Location = new System.Drawing.Point(100, 88);
			this.consRegTime.Size = new System.Drawing.Size(100, 18);
			// label16
			this.label16.Location = new System.Drawing.Point(220, 88);
			this.label16.Size = new System.Drawing.Size(50, 18);
			this.label16.Text = "Done :";
			// consDoneTime
			this.consDoneTime.Location = new System.Drawing.Point(275, 88);
			this.consDoneTime.Size = new System.Drawing.Size(100, 18);
			// label31
			this.label31.Location = new System.Drawing.Point(400, 88);
			this.label31.Size = new System.Drawing.Size(60, 18);
			this.label31.Text = "Bill No :";
			// consBillRegNo
			this.consBillRegNo.Location = new System.Drawing.Point(465, 88);
			this.consBillRegNo.Size = new System.Drawing.Size(150, 18);
			// lblDIAGNOSIS
			this.lblDIAGNOSIS.Location = new System.Drawing.Point(8, 112);
			this.lblDIAGNOSIS.Size = new System.Drawing.Size(90, 18);
			this.lblDIAGNOSIS.Text = "Diagnosis :";
			// consDIAGNOSIS
			this.consDIAGNOSIS.Location = new System.Drawing.Point(100, 110);
			this.consDIAGNOSIS.Multiline = true;
			this.consDIAGNOSIS.Size = new System.Drawing.Size(420, 50);
			// btnUpdateDiagnosis
			this.btnUpdateDiagnosis.Click += new System.EventHandler(this.BtnUpdateDiagnosisClick);
			this.btnUpdateDiagnosis.Location = new System.Drawing.Point(530, 110);
			this.btnUpdateDiagnosis.Size = new System.Drawing.Size(110, 28);
			this.btnUpdateDiagnosis.Text = "Update";
			// label32
			this.label32.Location = new System.Drawing.Point(8, 168);
			this.label32.Size = new System.Drawing.Size(90, 18);
			this.label32.Text = "Clinic diag. :";
			// clinicDIAGNOSIS
			this.clinicDIAGNOSIS.Location = new System.Drawing.Point(100, 168);
			this.clinicDIAGNOSIS.Size = new System.Drawing.Size(540, 36);
			// grpSelConsPanel
			this.grpSelConsPanel.Controls.Add(this.panelCode);
			this.grpSelConsPanel.Controls.Add(this.panelNameFront);
			this.grpSelConsPanel.Controls.Add(this.btnPanelDetail);
			this.grpSelConsPanel.Location = new System.Drawing.Point(6, 220);
			this.grpSelConsPanel.Size = new System.Drawing.Size(657, 50);
			this.grpSelConsPanel.Text = "Panel";
			// panelCode
			this.panelCode.Location = new System.Drawing.Point(8, 22);
			this.panelCode.Size = new System.Drawing.Size(100, 18);
			// panelNameFront
			this.panelNameFront.Location = new System.Drawing.Point(115, 22);
			this.panelNameFront.Size = new System.Drawing.Size(400, 18);
			// btnPanelDetail
			this.btnPanelDetail.Click += new System.EventHandler(this.BtnPanelDetailClick);
			this.btnPanelDetail.Location = new System.Drawing.Point(540, 15);
			this.btnPanelDetail.Size = new System.Drawing.Size(100, 28);
			this.btnPanelDetail.Text = "Details";
			// grpSelConsItem
			this.grpSelConsItem.Controls.Add(this.gridCurrBillItem);
			this.grpSelConsItem.Location = new System.Drawing.Point(6, 274);
			this.grpSelConsItem.Size = new System.Drawing.Size(657, 176);
			this.grpSelConsItem.Text = "Current Bill Items";
			// gridCurrBillItem
			this.gridCurrBillItem.AllowUserToAddRows = false;
			this.gridCurrBillItem.Location = new System.Drawing.Point(8, 18);
			this.gridCurrBillItem.ReadOnly = true;
			this.gridCurrBillItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridCurrBillItem.Size = new System.Drawing.Size(640, 150);
			// gridPrevBill
			this.gridPrevBill.AllowUserToAddRows = false;
			this.gridPrevBill.Location = new System.Drawing.Point(6, 6);
			this.gridPrevBill.ReadOnly = true;
			this.gridPrevBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridPrevBill.Size = new System.Drawing.Size(560, 180);
			// btnShowPrevCons
			this.btnShowPrevCons.Click += new System.EventHandler(this.BtnShowPrevConsClick);
			this.btnShowPrevCons.Location = new System.Drawing.Point(572, 6);
			this.btnShowPrevCons.Size = new System.Drawing.Size(90, 28);
			this.btnShowPrevCons.Text = "Show";
			// grpPrevConsDetails
			this.grpPrevConsDetails.Controls.Add(this.label33);
			this.grpPrevConsDetails.Controls.Add(this.txtPrevConsDateTime);
			this.grpPrevConsDetails.Controls.Add(this.label34);
			this.grpPrevConsDetails.Controls.Add(this.txtPrevConsDoctor);
			this.grpPrevConsDetails.Controls.Add(this.label35);
			this.grpPrevConsDetails.Controls.Add(this.txtPrevConsClinic);
			this.grpPrevConsDetails.Controls.Add(this.label36);
			this.grpPrevConsDetails.Controls.Add(this.txtPrevConsDiagnosis);
			this.grpPrevConsDetails.Controls.Add(this.gridPrevBillItem);
			this.grpPrevConsDetails.Location = new System.Drawing.Point(6, 190);
			this.grpPrevConsDetails.Size = new System.Drawing.Size(657, 260);
			this.grpPrevConsDetails.Text = "Previous Consultation";
			// label33
			this.label33.Location = new System.Drawing.Point(8, 20);
			this.label33.Size = new System.Drawing.Size(90, 18);
			this.label33.Text = "Time :";
			// txtPrevConsDateTime
			this.txtPrevConsDateTime.Location = new System.Drawing.Point(100, 20);
			this.txtPrevConsDateTime.Size = new System.Drawing.Size(540, 18);
			// label34
			this.label34.Location = new System.Drawing.Point(8, 40);
			this.label34.Size = new System.Drawing.Size(90, 18);
			this.label34.Text = "Doctor :";
			// txtPrevConsDoctor
			this.txtPrevConsDoctor.Location = new System.Drawing.Point(100, 40);
			this.txtPrevConsDoctor.Size = new System.Drawing.Size(540, 18);
			// label35
			this.label35.Location = new System.Drawing.Point(8, 60);
			this.label35.Size = new System.Drawing.Size(90, 18);
			this.label35.Text = "Clinic :";
			// txtPrevConsClinic
			this.txtPrevConsClinic.Location = new System.Drawing.Point(100, 60);
			this.txtPrevConsClinic.Size = new System.Drawing.Size(540, 18);
			// label36
			this.label36.Location = new System.Drawing.Point(8, 80);
			this.label36.Size = new System.Drawing.Size(90, 18);
			this.label36.Text = "Diagnosis :";
			// txtPrevConsDiagnosis
			this.txtPrevConsDiagnosis.Location = new System.Drawing.Point(100, 80);
			this.txtPrevConsDiagnosis.Size = new System.Drawing.Size(540, 18);
			// gridPrevBillItem
			this.gridPrevBillItem.AllowUserToAddRows = false;
			this.gridPrevBillItem.Location = new System.Drawing.Point(8, 102);
			this.gridPrevBillItem.ReadOnly = true;
			this.gridPrevBillItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridPrevBillItem.Size = new System.Drawing.Size(640, 150);
			// label37
			this.label37.Location = new System.Drawing.Point(8, 10);
			this.label37.Size = new System.Drawing.Size(90, 18);
			this.label37.Text = "Name :";
			// panelName
			this.panelName.Location = new System.Drawing.Point(100, 10);
			this.panelName.Size = new System.Drawing.Size(550, 18);
			// label38
			this.label38.Location = new System.Drawing.Point(8, 32);
			this.label38.Size = new System.Drawing.Size(90, 18);
			this.label38.Text = "Address :";
			// panelAddress
			this.panelAddress.Location = new System.Drawing.Point(100, 32);
			this.panelAddress.Size = new System.Drawing.Size(550, 32);
			// label39
			this.label39.Location = new System.Drawing.Point(8, 70);
			this.label39.Size = new System.Drawing.Size(90, 18);
			this.label39.Text = "Remarks :";
			// panelRemarks
			this.panelRemarks.Location = new System.Drawing.Point(100, 68);
			this.panelRemarks.Multiline = true;
			this.panelRemarks.ReadOnly = true;
			this.panelRemarks.Size = new System.Drawing.Size(550, 56);
			// grpPanelGuide
			this.grpPanelGuide.Controls.Add(this.label40);
			this.grpPanelGuide.Controls.Add(this.txtCoverage);
			this.grpPanelGuide.Controls.Add(this.label47);
			this.grpPanelGuide.Controls.Add(this.txtProcedure);
			this.grpPanelGuide.Controls.Add(this.label48);
			this.grpPanelGuide.Controls.Add(this.txtEntitlement);
			this.grpPanelGuide.Controls.Add(this.label49);
			this.grpPanelGuide.Controls.Add(this.txtReferCases);
			this.grpPanelGuide.Controls.Add(this.label51);
			this.grpPanelGuide.Controls.Add(this.txtCharges);
			this.grpPanelGuide.Controls.Add(this.label53);
			this.grpPanelGuide.Controls.Add(this.txtBranches);
			this.grpPanelGuide.Location = new System.Drawing.Point(6, 128);
			this.grpPanelGuide.Size = new System.Drawing.Size(657, 322);
			this.grpPanelGuide.Text = "Panel Guide";
			// label40
			this.label40.Location = new System.Drawing.Point(8, 20);
			this.label40.Size = new System.Drawing.Size(90, 18);
			this.label40.Text = "Coverages :";
			// txtCoverage
			this.txtCoverage.Location = new System.Drawing.Point(100, 20);
			this.txtCoverage.Size = new System.Drawing.Size(550, 46);
			// label47
			this.label47.Location = new System.Drawing.Point(8, 70);
			this.label47.Size = new System.Drawing.Size(90, 18);
			this.label47.Text = "Procedures :";
			// txtProcedure
			this.txtProcedure.Location = new System.Drawing.Point(100, 70);
			this.txtProcedure.Size = new System.Drawing.Size(550, 46);
			// label48
			this.label48.Location = new System.Drawing.Point(8, 120);
			this.label48.Size = new System.Drawing.Size(90, 18);
			this.label48.Text = "Entitlements :";
			// txtEntitlement
			this.txtEntitlement.Location = new System.Drawing.Point(100, 120);
			this.txtEntitlement.Size = new System.Drawing.Size(550, 46);
			// label49
			this.label49.Location = new System.Drawing.Point(8, 170);
			this.label49.Size = new System.Drawing.Size(90, 18);
			this.label49.Text = "Referral cases :";
			// txtReferCases
			this.txtReferCases.Location = new System.Drawing.Point(100, 170);
			this.txtReferCases.Size = new System.Drawing.Size(550, 46);
			// label51
			this.label51.Location = new System.Drawing.Point(8, 220);
			this.label51.Size = new System.Drawing.Size(90, 18);
			this.label51.Text = "Charges :";
			// txtCharges
			this.txtCharges.Location = new System.Drawing.Point(100, 220);
			this.txtCharges.Size = new System.Drawing.Size(550, 46);
			// label53
			this.label53.Location = new System.Drawing.Point(8, 270);
			this.label53.Size = new System.Drawing.Size(90, 18);
			this.label53.Text = "Branches :";
			// txtBranches
			this.txtBranches.Location = new System.Drawing.Point(100, 270);
			this.txtBranches.Size = new System.Drawing.Size(550, 46);
			// radRefRendatix
			this.radRefRendatix.CheckedChanged += new System.EventHandler(this.RadRefRendatixCheckedChanged);
			this.radRefRendatix.Location = new System.Drawing.Point(8, 6);
			this.radRefRendatix.Size = new System.Drawing.Size(130, 22);
			this.radRefRendatix.Text = "Rendatix";
			// radRefOtherHosp
			this.radRefOtherHosp.Location = new System.Drawing.Point(150, 6);
			this.radRefOtherHosp.Size = new System.Drawing.Size(150, 22);
			this.radRefOtherHosp.Text = "Other hospital";
			// grpRendatix
			this.grpRendatix.Controls.Add(this.label54);
			this.grpRendatix.Controls.Add(this.referTOHOSPENDEPT);
			this.grpRendatix.Controls.Add(this.label55);
			this.grpRendatix.Controls.Add(this.referTOHOSPENDOCTOR);
			this.grpRendatix.Location = new System.Drawing.Point(6, 32);
			this.grpRendatix.Size = new System.Drawing.Size(325, 84);
			this.grpRendatix.Text = "Rendatix";
			// label54
			this.label54.Location = new System.Drawing.Point(8, 24);
			this.label54.Size = new System.Drawing.Size(80, 18);
			this.label54.Text = "Department :";
			// referTOHOSPENDEPT
			this.referTOHOSPENDEPT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.referTOHOSPENDEPT.Location = new System.Drawing.Point(90, 20);
			this.referTOHOSPENDEPT.SelectedIndexChanged += new System.EventHandler(this.ReferTOHOSPENDEPTSelectedIndexChanged);
			this.referTOHOSPENDEPT.Size = new System.Drawing.Size(225, 21);
			// label55
			this.label55.Location = new System.Drawing.Point(8, 54);
			this.label55.Size = new System.Drawing.Size(80, 18);
			this.label55.Text = "Doctor :";
			// referTOHOSPENDOCTOR
			this.referTOHOSPENDOCTOR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.referTOHOSPENDOCTOR.Location = new System.Drawing.Point(90, 50);
			this.referTOHOSPENDOCTOR.Size = new System.Drawing.Size(225, 21);
			// grpOtherHosp
			this.grpOtherHosp.Controls.Add(this.label56);
			this.grpOtherHosp.Controls.Add(this.referTODEPT);
			this.grpOtherHosp.Controls.Add(this.label58);
			this.grpOtherHosp.Controls.Add(this.referTOHOSPITAL);
			this.grpOtherHosp.Location = new System.Drawing.Point(337, 32);
			this.grpOtherHosp.Size = new System.Drawing.Size(325, 84);
			this.grpOtherHosp.Text = "Other hospital";
			// label56
			this.label56.Location = new System.Drawing.Point(8, 24);
			this.label56.Size = new System.Drawing.Size(80, 18);
			this.label56.Text = "Department :";
			// referTODEPT
			this.referTODEPT.Location = new System.Drawing.Point(90, 20);
			this.referTODEPT.Size = new System.Drawing.Size(225, 20);
			// label58
			this.label58.Location = new System.Drawing.Point(8, 54);
			this.label58.Size = new System.Drawing.Size(80, 18);
			this.label58.Text = "Hospital :";
			// referTOHOSPITAL
			this.referTOHOSPITAL.Location = new System.Drawing.Point(90, 50);
			this.referTOHOSPITAL.Size = new System.Drawing.Size(225, 20);
			// label59
			this.label59.Location = new System.Drawing.Point(8, 122);
			this.label59.Size = new System.Drawing.Size(90, 18);
			this.label59.Text = "Contents :";
			// referCONTENTS
			this.referCONTENTS.Location = new System.Drawing.Point(8, 142);
			this.referCONTENTS.Multiline = true;
			this.referCONTENTS.Size = new System.Drawing.Size(654, 200);
			// label60
			this.label60.Location = new System.Drawing.Point(8, 350);
			this.label60.Size = new System.Drawing.Size(50, 18);
			this.label60.Text = "From :";
			// referFROMNAME
			this.referFROMNAME.Location = new System.Drawing.Point(60, 350);
			this.referFROMNAME.Size = new System.Drawing.Size(400, 48);
			// btnPreviewLetter
			this.btnPreviewLetter.Click += new System.EventHandler(this.BtnPreviewLetterClick);
			this.btnPreviewLetter.Location = new System.Drawing.Point(470, 348);
			this.btnPreviewLetter.Size = new System.Drawing.Size(90, 28);
			this.btnPreviewLetter.Text = "Preview";
			// btnPrintLetter
			this.btnPrintLetter.Click += new System.EventHandler(this.BtnPrintLetterClick);
			this.btnPrintLetter.Location = new System.Drawing.Point(572, 348);
			this.btnPrintLetter.Size = new System.Drawing.Size(90, 28);
			this.btnPrintLetter.Text = "Print";
			// referralPrintStatus
			this.referralPrintStatus.Location = new System.Drawing.Point(8, 404);
			this.referralPrintStatus.Size = new System.Drawing.Size(654, 18);
			// referralTextLeft
			this.referralTextLeft.Location = new System.Drawing.Point(8, 428);
			this.referralTextLeft.Size = new System.Drawing.Size(50, 18);
			this.referralTextLeft.Text = "80";
			this.referralTextLeft.Visible = false;
			// referralTextTop
			this.referralTextTop.Location = new System.Drawing.Point(60, 428);
			this.referralTextTop.Size = new System.Drawing.Size(50, 18);
			this.referralTextTop.Text = "100";
			this.referralTextTop.Visible = false;
			// referralTextWidth
			this.referralTextWidth.Location = new System.Drawing.Point(112, 428);
			this.referralTextWidth.Size = new System.Drawing.Size(50, 18);
			this.referralTextWidth.Text = "660";
			this.referralTextWidth.Visible = false;
			// referralTextHeight
			this.referralTextHeight.Location = new System.Drawing.Point(164, 428);
			this.referralTextHeight.Size = new System.Drawing.Size(50, 18);
			this.referralTextHeight.Text = "900";
			this.referralTextHeight.Visible = false;
			// timeClock
			this.timeClock.Interval = 1000;
			this.timeClock.Tick += new System.EventHandler(this.TimeClockTick);
			// timeUpdateQueue
			this.timeUpdateQueue.Interval = 30000;
			this.timeUpdateQueue.Tick += new System.EventHandler(this.TimeUpdateQueueTick);
			// MainForm
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.ctlLoginBox);
			this.Controls.Add(this.ctlDocDetails);
			this.Controls.Add(this.ctlClinicDetails);
			this.Controls.Add(this.ctlDateTime);
			this.Controls.Add(this.ctlMessage);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.ctlQueueList);
			this.Controls.Add(this.ctlPatientDetails);
			this.Name = "MainForm";
			this.Text = "DMS_v2";
			((System.ComponentModel.ISupportInitialize)(this.gridQueue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCurrBillItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPrevBill)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPrevBillItem)).EndInit();
			this.ctlLoginBox.ResumeLayout(false);
			this.ctlDocDetails.ResumeLayout(false);
			this.ctlClinicDetails.ResumeLayout(false);
			this.ctlDateTime.ResumeLayout(false);
			this.ctlMessage.ResumeLayout(false);
			this.ctlQueueList.ResumeLayout(false);
			this.ctlPatientDetails.ResumeLayout(false);
			this.tabPatientInfo.ResumeLayout(false);
			this.tabConsInfo.ResumeLayout(false);
			this.tabPrevCons.ResumeLayout(false);
			this.tabPanel.ResumeLayout(false);
			this.tabReferral.ResumeLayout(false);
			this.grpSelPatDetails.ResumeLayout(false);
			this.grpSelConsDetails.ResumeLayout(false);
			this.grpSelConsPanel.ResumeLayout(false);
			this.grpSelConsItem.ResumeLayout(false);
			this.grpPrevConsDetails.ResumeLayout(false);
			this.grpPanelGuide.ResumeLayout(false);
			this.grpRendatix.ResumeLayout(false);
			this.grpOtherHosp.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Runs the main window of a doctor's desktop client. The constructor fills lookup combo boxes from
 * the conn_MEDN database, opens a FrontDisplay window and leaves only the login box showing.
 * Signing in checks the credentials and today's roster in the conn_ALRAZO database, logs the
 * sign-in through recordDoctorLog, then starts two timers that refresh the clock and the patient
 * queue. Signing out logs again, stops the timers and empties the screen. Session state lives in
 * label texts such as currDoctorID, clinicCode and txtSlotID, which later queries read back as
 * parameters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Resources;
using MySql.Data.MySqlClient;
using System.Net;
using System.IO;
using System.Reflection;
using System.IO.Ports;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Configuration;

namespace DMS_v2
{
	public partial class MainForm : Form
	{
		bool frontDisplayVisible;
		/// <summary>
		/// Created once by openFrontDisplay in the constructor; BtnLoginClick calls setClinic on
		/// it, so it must exist before any sign-in.
		/// </summary>
		FrontDisplay frontDisplay;
		System.ComponentModel.IContainer components;
		Button btnRefreshMedexList;
		DataGridView gridMedexNotReceived;
		Button btnShowMedexReceived;
		Button btnShowMedexNotReceived;
		DataGridView gridMedexReceived;
		Label label42;
		GroupBox grpMedexLabReceived;
		GroupBox grpMedexLabNotReceived;
		TabPage tabMedex;
		Button btnMedex;
		Button btnRefreshPatList;
		Label currDoctorMMC;
		Button btnSaveLetter;
		Label txtPrevConsDiagnosis;
		Label txtPrevConsDoctor;
		Label txtPrevConsClinic;
		Label txtPrevConsDateTime;
		Button btnShowPrevCons;
		TextBox panelRemarks;
		Label txtProcedure;
		Label txtEntitlement;
		Label txtCharges;
		Label txtReferCases;
		Label txtBranches;
		GroupBox grpPanelGuide;
		GroupBox grpSelConsPanel;
		TabPage tabPatientInfo;
		Button btnPatientDetail;
		Button btnPanelDetail;
		Label panelNameFront;
		GroupBox grpSelConsItem;
		TextBox debugRow;
		Label label69;
		Label consBillRegNo;
		Label label68;
		Label currDoctorEmail;
		Label consDoneTime;
		Label label67;
		Label lblConsStatus;
		Label txtConsStatus;
		Button btnUpdateDiagnosis;
		Label clinicDIAGNOSIS;
		TextBox consDIAGNOSIS;
		Label currDoctorAPC;
		Label label52;
		PictureBox currDoctorPic;
		Label label65;
		Label consRegTime;
		Label lblID2;
		Label lblID;
		Label patientID;
		Label label64;
		Label label63;
		Label label61;
		Label label58;
		Label patientID2;
		Label patientAGE2;
		Label patientDOB2;
		Label patientPATREGNO2;
		Label patientNAME2;
		DataGridView gridPrevBillItem;
		DataGridView gridPrevBill;
		DataGridView gridCurrBillItem;
		Label label60;
		Label label59;
		Label rosterBegin;
		Label rosterEnd;
		Label label62;
		Label rosterDuration;
		/// <summary>
		/// Started on a successful sign-in and stopped on sign-out; each tick reloads the queue
		/// grid through updateQueueList.
		/// </summary>
		Timer timeUpdateQueue;
		Label label56;
		Label clinicAddress;
		Label label54;
		Label label55;
		PictureBox picHeader;
		PictureBox picDoctor;
		GroupBox grpPrevConsDetails;
		GroupBox grpSelPatDetails;
		GroupBox grpSelConsDetails;
		Label label47;
		Label label48;
		Label label49;
		Label label51;
		Label label53;
		TabPage tabPrevCons;
		TabPage tabConsInfo;
		Label lblDOCTOR_NAME;
		Label patientDOCTOR_NAME;
		Label label33;
		Label label36;
		Label label37;
		Label label38;
		Label label39;
		Label label40;
		Label txtCoverage;
		Label txtWorkDuration;
		Label label34;
		Label txtCurrentTime;
		Label label35;
		Label label31;
		Label label32;
		Label txtFirstLogin;
		Label txtLastLogout;
		Label label30;
		/// <summary>
		/// Holds the roster slot id found at sign-in; BtnLogoutClick passes it back to
		/// recordDoctorLog to stamp LAST_LOG_OUT on the same slot.
		/// </summary>
		Label txtSlotID;
		Label dmsVersion;
		Button btnSelectPatient;
		Label label26;
		Label label28;
		Label panelName;
		Label label24;
		Label panelAddress;
		Label label27;
		Label label29;
		Label label25;
		Label panelCode;
		Label label19;
		Button btnLogin;
		Button btnLogout;
		Label label18;
		TextBox txtAlrazoUser;
		MaskedTextBox txtAlrazoPass;
		Label label17;
		GroupBox ctlLoginBox;
		GroupBox ctlMessage;
		GroupBox ctlDocDetails;
		GroupBox ctlClinicDetails;
		GroupBox ctlQueueList;
		GroupBox ctlDateTime;
		TabControl ctlPatientDetails;
		DataGridView gridQueue;
		TabPage tabPanel;
		Label referralTextTop;
		Label referralTextLeft;
		Label referralTextWidth;
		Label referralTextHeight;
		Button btnPrintLetter;
		Label referTODOCTORINFO;
		ComboBox referTOHOSPENDOCTOR;
		Label currDoctorID;
		Label referralPrintStatus;
		TextBox referTOHOSPITAL;
		ComboBox referTOHOSPENDEPT;
		RadioButton radRefOtherHosp;
		RadioButton radRefRendatix;
		GroupBox grpOtherHosp;
		GroupBox grpRendatix;
		TextBox referTODEPT;
		Label label16;
		Label label21;
		Label label23;
		Button btnPreviewLetter;
		/// <summary>
		/// Ticks only between sign-in and sign-out and redraws the clock and the time worked since
		/// signInTime.
		/// </summary>
		Timer timeClock;
		Label label22;
		ComboBox patientNATIONALITY;
		TextBox referCONTENTS;
		Label referFROMNAME;
		Label label20;
		ComboBox patientCOUNTRY;
		TextBox patientCITY;
		TextBox patientPOSTCODE;
		TextBox patientHOMEADDRESS2;
		TextBox patientHOMEADDRESS;
		Label label12;
		TextBox patientSTATE;
		Label label13;
		Label label14;
		TextBox patientHOMEPHONE;
		Label label15;
		TextBox patientMOBILEPHONE;
		Label label5;
		Label label9;
		Label label10;
		Label label11;
		Label label4;
		TextBox patientALLERGIES;
		TextBox patientREMARKS;
		Label patientUPDATEDATE;
		Label lblDIAGNOSIS;
		Label label8;
		Label label6;
		Label label7;
		Button btnSaveInfo;
		TabPage tabReferral;
		TextBox debugSQL;
		Label currDoctorName;
		Button btnGetAge;
		Label lblName;
		Label lblDOB;
		Label lblPATREGNO;
		Label lblRegID;
		Label lblAGE;
		Label patientAGE;
		Label REGISTRATION_ID;
		Label label3;
		Label label2;
		Label patientPATREGNO;
		Label patientDOB;
		Label patientNAME;
		Label txtPassword;
		Label txtUsername;
		Label clinicName;
		Label clinicCode;
		Button btnOption;
		ListBox listMessage;
		Button btnCall;
		Button btnExit;
		/// <summary>
		/// Its PrintPage event is wired to printDoc_PrintPage in the constructor.
		/// </summary>
		System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
		System.Drawing.Printing.PageSettings pgSettings = new System.Drawing.Printing.PageSettings();
		System.Drawing.Printing.PrinterSettings prtSettings = new System.Drawing.Printing.PrinterSettings();

		/// <summary>
		/// Read while the form is being built. ConnectionStrings returns null for a name missing
		/// from the configuration file, so reading ConnectionString then throws before the
		/// constructor body runs.
		/// </summary>
		string conn_ALRAZO = ConfigurationManager.ConnectionStrings["ALRAZO"].ConnectionString;
		string conn_MEDN = ConfigurationManager.ConnectionStrings["MEDN"].ConnectionString;
		string conn_TORBENO = ConfigurationManager.ConnectionStrings["TORBENO"].ConnectionString;

		/// <summary>
		/// Shown in the message list when opening the connection or running a query in fillComboBox
		/// or BtnLoginClick throws.
		/// </summary>
		string strDBConnectError = "Error connecting database. Please check internet connection.";
		/// <summary>
		/// Read once per run and written to the HOSTNAME column of each DMS_USER_LOG row.
		/// </summary>
		string localComputerName = Dns.GetHostName();
		/// <summary>
		/// The executing assembly's version, used in the window title, in dmsVersion and in the
		/// user log rows.
		/// </summary>
		string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		
		public MainForm()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// Mono builds a grid's bound columns only once the grid has a window handle, and a grid
			// on a tab page not yet shown has none; showBill and showBillItem hide those columns.
			foreach (DataGridView grid in new DataGridView[] { gridCurrBillItem, gridPrevBill, gridPrevBillItem }) {
				grid.Handle.ToString();
			}
			// Every printDoc.Print call raises PrintPage, which goes to printDoc_PrintPage.
			printDoc.PrintPage +=
				new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);

			this.Text = "Alrazo : Doctor Management System ver " + version;
			dmsVersion.Text = version;
			// The lookup lists are filled once here, before any sign-in, and are not reloaded
			// elsewhere in this class.
			fillComboBox();
			clearAll();
			// Must come before any sign-in, because BtnLoginClick calls frontDisplay.setClinic
			// without a null check.
			openFrontDisplay();
			toggleMainInterfaces(false);
			ctlLoginBox.Visible = true;
		}
		
		//===============================================
		//	INITIALIZATION
		//===============================================
		
		void fillComboBox() 
		{
			// A database error is shown in the messages, and the combo boxes may stay empty. The
			// department selection and updateDoctorList still run afterwards.
			try
			{
				//Connect database
				using (MySqlConnection conn = new MySqlConnection(conn_MEDN)) 
				{
					conn.Open();
					showMessage("Filling combo boxes..");
					
					// For each added item the combo box shows its NAME member and uses its CODE
					// member as the value; the same pair is set on all four boxes.
					patientCOUNTRY.ValueMember = "CODE";
					patientCOUNTRY.DisplayMember = "NAME";
					
					patientNATIONALITY.ValueMember = "CODE";
					patientNATIONALITY.DisplayMember = "NAME";
					
					referTOHOSPENDEPT.ValueMember = "CODE";
					referTOHOSPENDEPT.DisplayMember = "NAME";
					
					referTOHOSPENDOCTOR.ValueMember = "CODE";
					referTOHOSPENDOCTOR.DisplayMember = "NAME";
									
					using (MySqlCommand command = conn.CreateCommand())
					{
						command.CommandText = "SELECT COUNTRY_CODE, NAME FROM COUNTRY ORDER BY NAME";
						using (MySqlDataReader reader = command.ExecuteReader())
						{
							if(reader.HasRows) {
								while (reader.Read())
								{
									// One country object goes into both the country and the
									// nationality lists, so both show the same entries in the
									// query's NAME order.
									country _country = new country(reader["NAME"].ToString(), reader["COUNTRY_CODE"].ToString());
									patientCOUNTRY.Items.Add(_country);
									patientNATIONALITY.Items.Add(_country);
								}
							}
						}
					}
					
					//POPULATE REFER TO DOCTOR -> RENDATIX
					using (MySqlCommand command = conn.CreateCommand())
					{
						// Lists the departments of the fixed hospital code with a count of active
						// doctors. The ACTIVE_STATUS test sits in the LEFT JOIN's ON clause, not
						// in WHERE, so a department with no active doctor still returns a row with
						// TOTAL_DOCTOR 0. Rows are grouped by department name, so two departments
						// that share a name come back as a single row.
						command.CommandText = "SELECT DEPARTMENT.NAME AS DEPT_NAME, DEPARTMENT.DEPT_CODE, HOSPITAL_DEPARTMENT.HOSPITAL_DEPT_ID, COUNT(HOSPITAL_DOCTOR.DOCTOR_ID) AS TOTAL_DOCTOR " +
											"FROM DEPARTMENT, HOSPITAL_DEPARTMENT LEFT JOIN HOSPITAL_DOCTOR ON HOSPITAL_DOCTOR.HOSPITAL_DEPT_ID = HOSPITAL_DEPARTMENT.HOSPITAL_DEPT_ID " +
											"AND HOSPITAL_DOCTOR.ACTIVE_STATUS = 'T' WHERE HOSPITAL_DEPARTMENT.HOSP_CODE = 'RENDATIX' " +
											"AND HOSPITAL_DEPARTMENT.DEPT_CODE = DEPARTMENT.DEPT_CODE GROUP BY DEPARTMENT.NAME";
						using (MySqlDataReader r = command.ExecuteReader())
						{
							if(r.HasRows) {
								while (r.Read())
								{
									// updateDoctorList sends the selected record's CODE as @deptid
									// against HOSPITAL_DOCTOR.HOSPITAL_DEPT_ID, so CODE must hold
									// the HOSPITAL_DEPT_ID passed here.
									record _dept = new record(r["DEPT_NAME"].ToString(), r["HOSPITAL_DEPT_ID"].ToString());
									referTOHOSPENDEPT.Items.Add(_dept);
								}
							}
						}
					}
				}
			}
			catch {
				showMessage(strDBConnectError);
			}
			
			//END OF REFER TO DOCTOR -> RENDATIX
			if(referTOHOSPENDEPT.Items.Count > 0) {
				// Preselects the first department so that updateDoctorList, called next, has a
				// selection. With no departments it returns at once and leaves the doctor list
				// empty.
				referTOHOSPENDEPT.SelectedIndex = 0; 
			}
			updateDoctorList();
		}	
		
		//===============================================
		//	CLOSING APPLICATION
		//===============================================
		
		void BtnExitClick(object sender, EventArgs e)
		{
			// Ends the message loop, which closes every open form, the front display window
			// included.
			Application.Exit();
		}
		
		//===============================================
		//	DATABASE
		//===============================================
				
		void showMessage(string msg)
		{
			// Selecting the new last item scrolls it into view. Clearing the selection straight
			// afterwards leaves no row highlighted.
			listMessage.Items.Add(msg);
			listMessage.SelectedIndex = listMessage.Items.Count - 1;
			listMessage.SelectedIndex = -1;
		}
		
		// image downloade from url and return image object
		public System.Drawing.Image DownloadImage(string _URL)
		{
			// Stays null on any failure, so a caller must check for null before using the returned
			// image.
			System.Drawing.Image _tmpImage = null;
			System.Net.WebResponse _WebResponse = null;

			// A bad URL, a timeout, an HTTP error status (GetResponse throws a WebException for
			// it) or data that is not an image (FromStream throws an ArgumentException) all end in
			// the catch. The catch writes to the console only and returns null.
			try
			{
				// Open a connection
				System.Net.HttpWebRequest _HttpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_URL);

				_HttpWebRequest.AllowWriteStreamBuffering = true;
				_HttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1)";
				_HttpWebRequest.Referer = "http://www.google.com/";

				// Timeout for each 20 seconds
				_HttpWebRequest.Timeout = 20000;

				// Request response:
				_WebResponse = _HttpWebRequest.GetResponse ();

				// Open data stream:
				System.IO.Stream _WebStream = _WebResponse.GetResponseStream ();

				// convert webstream to image. The image reads its stream for as long as it lives, so it
				// gets a copy in memory that stays open after the response is closed.
				System.IO.MemoryStream _ImageStream = new System.IO.MemoryStream();
				_WebStream.CopyTo(_ImageStream);
				_tmpImage = System.Drawing.Image.FromStream(_ImageStream);

				// Cleanup
				_WebResponse.Close ();
				_WebResponse.Close ();
			} 
			catch (Exception _Exception) 
			{
				// Error
				Console.WriteLine ("Exception caught in process: {0}", _Exception.ToString ());
				// _WebResponse is still null when the request failed before a response arrived, so
				// this check avoids calling Close on null.
				if (_WebResponse != null) {
					_WebResponse.Close ();
				}
				return null;
			}
			return _tmpImage;
		}
		
		public String AddSlashes(String InputTxt)
		{
			// List of characters handled:
			// \000 null
			// \010 backspace \b
			// \011 horizontal tab \t
			// \012 new line \n
			// \015 carriage return \r
			// \032 substitute
			// \042 double quote "
			// \047 single quote '
			// \134 backslash \
			// \140 grave accent`
			string Result = InputTxt;
			try
			{
				// $0 is the whole match, so each listed character gets a backslash in front. For
				// example O'Neil becomes O\'Neil, and a real tab becomes a backslash followed by
				// the tab itself, not the two letters \t. A null input makes Regex.Replace throw,
				// the catch writes the message and null is returned.
				Result = Regex.Replace(InputTxt, @"[\000\010\011\012\015\032\042\047\134\140]", "\\$0");
			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
			}

			return Result;
		}
		
		public String StripSlashes(String InputTxt)
		{
			// List of characters handled:
			// \000 null
			// \010 backspace
			// \011 horizontal tab
			// \012 new line
			// \015 carriage return
			// \032 substitute
			// \042 double quote
			// \047 single quote
			// \134 backslash
			// \140 grave accent
			string Result = InputTxt;
			try
			{
				// Drops a backslash only when one of the listed characters follows it and keeps
				// that character, so O\'Neil gives O'Neil. Matches are taken left to right without
				// overlap, so a backslash escaped by AddSlashes comes back as one backslash and
				// the function reverses AddSlashes.
				Result = Regex.Replace(InputTxt, @"(\\)([\000\010\011\012\015\032\042\047\134\140])", "$2");
			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
			}

			return Result;
		}
		
		/// <summary>
		/// For "in", reads the roster slot to fill the roster labels and stamps FIRST_LOG_IN if it
		/// is still empty. For "out", stamps LAST_LOG_OUT and clears txtSlotID. Any action then
		/// inserts a DMS_USER_LOG row, and any other action string skips straight to that insert.
		/// All errors are swallowed.
		/// </summary>
		void recordDoctorLog(string slotid, string action) {
			string sqlquery = "";
			int r=0;
			try {
				//Connect database
				using (MySqlConnection conn = new MySqlConnection(conn_ALRAZO)) 
				{
					MySqlCommand command = conn.CreateCommand();
					conn.Open();
					// One command object serves the SELECT, the UPDATE and the INSERT. @slotid is
					// added once and used by all three, and the parameters added later only add to
					// the collection.
					command.Parameters.AddWithValue("@slotid", slotid);
					
					if(action == "in") {
						// The _2 columns move the end time one day forward, for shifts whose end
						// time on the clock is earlier than their start time.
						command.CommandText = "SELECT "
								+ "UNIX_TIMESTAMP(CONCAT(ROSTER_FINAL.DATE,' ',ROSTER_FINAL.TIME_FROM)) AS TIME_FROM_UNIX, "
								+ "UNIX_TIMESTAMP(CONCAT(ROSTER_FINAL.DATE,' ',ROSTER_FINAL.TIME_UNTIL)) AS TIME_UNTIL_UNIX_1, "
								+ "UNIX_TIMESTAMP(CONCAT(ROSTER_FINAL.DATE,' ',ROSTER_FINAL.TIME_UNTIL) + INTERVAL 24 HOUR)  AS TIME_UNTIL_UNIX_2, "
								+ "DATE_FORMAT(CONCAT(ROSTER_FINAL.DATE,' ',ROSTER_FINAL.TIME_FROM),'%e %b %Y, %h:%i %p') AS ROSTER_DATE_BEGIN, "
								+ "DATE_FORMAT(CONCAT(ROSTER_FINAL.DATE,' ',ROSTER_FINAL.TIME_UNTIL),'%e %b %Y, %h:%i %p') AS ROSTER_DATE_END_1, "
								+ "DATE_FORMAT(CONCAT(ROSTER_FINAL.DATE,' ',ROSTER_FINAL.TIME_UNTIL) + INTERVAL 24 HOUR,'%e %b %Y, %h:%i %p') AS ROSTER_DATE_END_2, "
								+ "FIRST_LOG_IN, DOCTOR_ID "
								+ "FROM ROSTER_FINAL WHERE ROSTER_FINAL_ID = @slotid ";
						debugSQL.Text = command.CommandText;
							
						// Because of this inner catch, a failed read still lets the roster UPDATE
						// and the log insert below run whenever sqlquery was already set.
						try {
							using (MySqlDataReader reader = command.ExecuteReader()) 
									{
										if(reader.HasRows) {
											while(reader.Read()) {
												// A NULL FIRST_LOG_IN comes back as DBNull, whose
												// ToString is empty, so only the slot's first
												// sign-in is stamped and later sign-ins keep the
												// original time. The UPDATE only runs after the
												// reader is closed, because the connection cannot
												// run a second command while a reader is open on it.
												if(reader["FIRST_LOG_IN"].ToString() == "") {
													sqlquery = "UPDATE ROSTER_FINAL SET FIRST_LOG_IN = NOW() WHERE ROSTER_FINAL_ID = @slotid";
													debugSQL.Text = command.CommandText;
												}	
													rosterBegin.Text = reader["ROSTER_DATE_BEGIN"].ToString();
													// UNIX_TIMESTAMP returns seconds, as a decimal with
													// six places on MariaDB. If it comes back NULL,
													// Convert.ToInt32 throws and the inner catch leaves
													// the roster labels partly filled.
													int time_from_unix = Convert.ToInt32(reader["TIME_FROM_UNIX"]);
													int time_until_unix_1 = Convert.ToInt32(reader["TIME_UNTIL_UNIX_1"]);
													int time_until_unix_2 = Convert.ToInt32(reader["TIME_UNTIL_UNIX_2"]);
													double duration = 0;
												
													// A slot from 22:00 to 06:00 on the same date has
													// its end before its start, so the next day's 06:00
													// is used: 8 hours, shown as "8 hrs". A slot from
													// 09:00 to 17:30 takes the else branch and gives
													// "8.5 hrs". Equal times give 0.
													if(time_until_unix_1 < time_from_unix) {
														rosterEnd.Text = reader["ROSTER_DATE_END_2"].ToString();
														// Dividing by 3600.0 keeps the minutes as a
														// fraction of an hour.
														duration =  ( time_until_unix_2 - time_from_unix ) / 3600.0;
													}
													else 
													{
														rosterEnd.Text = reader["ROSTER_DATE_END_1"].ToString();
														duration =  ( time_until_unix_1 - time_from_unix ) / 3600.0 ;
													}
													
													// duration.ToString follows the current culture, so
													// 8.5 may show as "8,5".
													rosterDuration.Text = duration.ToString() + " hrs";	
											}
										}									
										reader.Close();
									}
						}
						catch {
						}	
					}
					else if (action == "out") {
						sqlquery = "UPDATE ROSTER_FINAL SET LAST_LOG_OUT = NOW() WHERE ROSTER_FINAL_ID = @slotid";
						// @slotid already holds the slot id, so the log row below still records it
						// after the label is cleared.
						txtSlotID.Text = "";
					}
							
					// Empty for "in" when FIRST_LOG_IN is already set or the read failed early,
					// and for any action other than "in" or "out"; in those cases no roster row is
					// changed.
					if(sqlquery != "") {
						command.CommandText = sqlquery;
						r = command.ExecuteNonQuery();
						if(r > 0) {
								showMessage("Roster log updated.");
						}
					}
					
					//update global log
					WebClient wc = new WebClient();
					// The whole response body is stored as the login IP address. If this request
					// fails, the outer catch skips the log insert. The reader is closed so that the
					// connection is freed for the next sign-in or sign-out.
					Stream strm = wc.OpenRead(ConfigurationManager.AppSettings["IpAddressUrl"]);
					StreamReader sr = new StreamReader(strm);
					String line = sr.ReadToEnd();
					sr.Close();
					
					// These values come from labels, so they must still be filled when this runs;
					// BtnLogoutClick therefore calls this method before clearAll.
					command.Parameters.AddWithValue("@doctorid", currDoctorID.Text);
					command.Parameters.AddWithValue("@cliniccode", clinicCode.Text);
					command.Parameters.AddWithValue("@activity", action.ToUpper());
					command.Parameters.AddWithValue("@version", version);
					command.Parameters.AddWithValue("@hostname", localComputerName);
					command.Parameters.AddWithValue("@ipaddress", line);
						
					command.CommandText =	"INSERT INTO DMS_USER_LOG(DOCTOR_ID, CALVOTOR_CLINIC_CODE, LOG_DATETIME, ACTIVITY, ROSTER_FINAL_ID, VERSION, HOSTNAME, LOGIN_IP_ADDRESS ) " +
														   "VALUES(@doctorid," +
														   "@cliniccode," +
														   " NOW(),  " +
														   "@activity, " +
														   "@slotid, " +
														   "@version, " +
														   "@hostname, " +
														   "@ipaddress )";
					r = command.ExecuteNonQuery();
					if(r > 0) {
						showMessage("2nd-pass log complete.");
					}

				}
			}
			catch {
			}
		}
		
		/// <summary>
		/// Shows up to 100 registrations at the signed-in clinic, within a fixed group code,
		/// registered in the last four hours, oldest first. A registration with several
		/// consultations appears once per consultation because of the LEFT JOIN.
		/// </summary>
		void updateQueueList() {
			
			ArrayList ALqueue = new ArrayList();
			// When the query fails, the grid keeps its previous contents, because DataSource is
			// only set after all reads have succeeded.
			try {
				//Connect database
				using (MySqlConnection conn = new MySqlConnection(conn_MEDN)) 
				{
					using (MySqlCommand command = conn.CreateCommand())
					{
						conn.Open();
						command.CommandText = "SELECT REGISTRATION.REGISTRATION_ID, DATE_FORMAT(REGISTRATION.REGISTER_TIME,'%d-%b-%y') AS DATE, DATE_FORMAT(REGISTRATION.REGISTER_TIME,'%h:%i %p') AS TIME, " +
													  "REGISTRATION.NAME, REGISTRATION.PATREGNO, REGISTRATION.REGISTRATION_ID, REGISTRATION.PAYMASTER_CODE, CONSULTATION.CONSULTATION_ID, CONSULTATION.DOCTOR_NAME " +
													  "FROM REGISTRATION LEFT JOIN CONSULTATION ON CONSULTATION.REGISTRATION_ID = REGISTRATION.REGISTRATION_ID " +
													  "WHERE REGISTRATION.GROUP_CODE = 'TORBENO01' " +
													  "AND REGISTRATION.CLINIC_CODE = @cliniccode " +
													  "AND REGISTRATION.REGISTER_TIME BETWEEN DATE_SUB(NOW(),INTERVAL 4 HOUR) AND NOW() ORDER BY REGISTRATION.REGISTER_TIME LIMIT 100";
						command.Parameters.AddWithValue("@cliniccode", clinicCode.Text);
						using (MySqlDataReader reader = command.ExecuteReader()) 
						{
								string status = "";
								if(reader.HasRows) {
									while(reader.Read()) 
									{
										// Without a joined consultation DOCTOR_NAME is NULL and
										// reads as empty, so the row is marked waiting. Any
										// consultation with a doctor name marks it done.
										if(reader["DOCTOR_NAME"].ToString() != "") {
											status = "DONE";
										} else {
											status = "WAITING..";
										}
										ALqueue.Add(new queue(reader["REGISTRATION_ID"].ToString(),
				                                       	status,
				                                       	reader["DATE"].ToString(),
				                                       	reader["TIME"].ToString(),
				                                       	reader["NAME"].ToString(),
				                                       	reader["PATREGNO"].ToString(),
				                                       	reader["DOCTOR_NAME"].ToString(),
				                                       	reader["PAYMASTER_CODE"].ToString()));
									}
								}
						}
					}
				}
					BindingSource bs = new BindingSource(ALqueue,null);
					gridQueue.DataSource = bs;
						 
					// An empty ArrayList gives the grid no item type to build columns from, so
					// Columns[0], the first generated column, is only hidden when rows exist.
					if(bs.Count > 0) {
						gridQueue.Columns[0].Visible = false;
					}
			}
			catch {
				
			}
			
			//show last entry
			
			if(gridQueue.RowCount > 0) {
			// Puts the newest registration, the last row, at the top of the visible area.
			gridQueue.FirstDisplayedScrollingRowIndex = gridQueue.RowCount -1;
			debugSQL.Text = gridQueue.RowCount.ToString();
			}
			
		}
		
		//===============================================
		//	SIGN IN AND SIGN OUT
		//===============================================
		
		DateTime signInTime;
		
		/// <summary>
		/// A sign-in needs both a matching doctor and a roster slot for today. Only then are the
		/// sign-in logged, the screen switched and the timers started.
		/// </summary>
		void BtnLoginClick(object sender, EventArgs e)
		{
			bool isfound = false;
			try
			{
				using (MySqlConnection conn = new MySqlConnection(conn_ALRAZO)) 
				{
					MySqlCommand command = conn.CreateCommand();
					conn.Open();
					// MD5() is computed by the database server on the entered text, so the stored
					// PASSWORD must be in the same MD5 hex form for a match.
					command.CommandText = "SELECT DOCTOR_ID, NAME, EMAIL, MMC_NO, APC_NO FROM DOCTOR WHERE USERNAME = @username AND PASSWORD = MD5(@password)";
					command.Parameters.AddWithValue("@username", txtAlrazoUser.Text);
					command.Parameters.AddWithValue("@password", txtAlrazoPass.Text);
					using (MySqlDataReader reader = command.ExecuteReader()) 
					{
						// Only the first matching row is read; return leaves without setting
						// isfound, so the screen stays on the login box.
						if(!reader.Read()) {
							showMessage("Wrong user name or password.");
							return;
						}
						currDoctorID.Text = reader["DOCTOR_ID"].ToString();
						currDoctorName.Text = reader["NAME"].ToString();
						currDoctorEmail.Text = reader["EMAIL"].ToString();
						currDoctorMMC.Text = reader["MMC_NO"].ToString();
						currDoctorAPC.Text = reader["APC_NO"].ToString();
					}
					
					// Today's earliest roster slot, with its clinic. A slot not yet signed in to
					// gets its first sign-in stamped now by recordDoctorLog.
					command.CommandText = "SELECT ROSTER_FINAL.ROSTER_FINAL_ID, ROSTER_FINAL.CALVOTOR_CLINIC_CODE, CLINIC.NAME, CLINIC.ADDRESS, "
										+ "DATE_FORMAT(IFNULL(ROSTER_FINAL.FIRST_LOG_IN, NOW()),'%e %b %Y, %h:%i %p') AS FIRST_LOG_IN "
										+ "FROM ROSTER_FINAL LEFT JOIN CALVOTORXDB.CLINIC ON CLINIC.CLINIC_CODE = ROSTER_FINAL.CALVOTOR_CLINIC_CODE "
										+ "WHERE ROSTER_FINAL.DOCTOR_ID = @doctorid AND ROSTER_FINAL.DATE = CURDATE() ORDER BY ROSTER_FINAL.TIME_FROM LIMIT 1";
					// The @username and @password parameters stay on the reused command and are
					// ignored by this query.
					command.Parameters.AddWithValue("@doctorid", currDoctorID.Text);
					using (MySqlDataReader reader = command.ExecuteReader()) 
					{
						// ORDER BY TIME_FROM with LIMIT 1 makes a doctor with several slots today
						// get the earliest one, even when it has already ended.
						if(reader.Read()) {
							txtSlotID.Text = reader["ROSTER_FINAL_ID"].ToString();
							clinicCode.Text = reader["CALVOTOR_CLINIC_CODE"].ToString();
							clinicName.Text = reader["NAME"].ToString();
							clinicAddress.Text = reader["ADDRESS"].ToString();
							txtFirstLogin.Text = reader["FIRST_LOG_IN"].ToString();
							isfound = true;
						} else {
							showMessage("No roster slot for " + currDoctorName.Text + " today.");
						}
					}
				}
			}
			catch {
				showMessage(strDBConnectError);
			}
			
			// recordDoctorLog comes first because it fills the roster labels from the slot. The
			// queue is loaded at once instead of waiting for the first timer tick.
			if(isfound) {
				recordDoctorLog(txtSlotID.Text, "in");
				signInTime = DateTime.Now;
				txtAlrazoPass.Text = "";
				toggleMainInterfaces(true);
				frontDisplay.setClinic(clinicName.Text);
				updateQueueList();
				timeClock.Start();
				timeUpdateQueue.Start();
				showMessage("Signed in : " + currDoctorName.Text);
			}
		}
		
		void BtnLogoutClick(object sender, EventArgs e)
		{
			// Runs before clearAll because the log insert reads currDoctorID and clinicCode from
			// their labels.
			recordDoctorLog(txtSlotID.Text, "out");
			txtLastLogout.Text = DateTime.Now.ToString("d MMM yyyy, hh:mm tt");
			timeClock.Stop();
			timeUpdateQueue.Stop();
			clearAll();
			toggleMainInterfaces(false);
			showMessage("Signed out.");
		}
		
		void TimeClockTick(object sender, EventArgs e)
		{
			txtCurrentTime.Text = DateTime.Now.ToString("hh:mm:ss tt");
			TimeSpan worked = DateTime.Now - signInTime;
			// TotalHours is truncated, and Minutes is the 0-59 minute part. 2 h 35 min after
			// sign-in shows "2 hrs 35 min", and 25 h 30 min shows "25 hrs 30 min".
			txtWorkDuration.Text = (int)worked.TotalHours + " hrs " + worked.Minutes + " min";
		}
		
		void TimeUpdateQueueTick(object sender, EventArgs e)
		{
			updateQueueList();
		}
		
		void BtnRefreshPatListClick(object sender, EventArgs e)
		{
			updateQueueList();
		}
		
		//===============================================
		//	SCREEN
		//===============================================
		
		/// <summary>
		/// Clears the signed-in doctor, the clinic, the queue and the selected patient. The last
		/// sign-out time stays.
		/// </summary>
		void clearAll()
		{
			Label[] labels = { currDoctorID, currDoctorName, currDoctorEmail, currDoctorMMC, currDoctorAPC, clinicCode, clinicName, clinicAddress,
				txtSlotID, rosterBegin, rosterEnd, rosterDuration, txtFirstLogin, txtCurrentTime, txtWorkDuration, REGISTRATION_ID };
			foreach(Label label in labels) {
				label.Text = "";
			}
			txtAlrazoPass.Text = "";
			// A null DataSource empties the queue grid until the next updateQueueList.
			gridQueue.DataSource = null;
			ctlPatientDetails.Visible = false;
			// The call button stays disabled until other code enables it.
			btnCall.Enabled = false;
		}
		
		/// <summary>
		/// Shows the main panels and hides the login box, or the other way round.
		/// </summary>
		void toggleMainInterfaces(bool visible)
		{
			// The login box always takes the opposite visibility of the four main panels.
			ctlDocDetails.Visible = visible;
			ctlClinicDetails.Visible = visible;
			ctlDateTime.Visible = visible;
			ctlQueueList.Visible = visible;
			ctlLoginBox.Visible = !visible;
		}
		
		void openFrontDisplay()
		{
			// A new window on each call; in this class it is called only from the constructor.
			frontDisplay = new FrontDisplay();
			frontDisplay.Show();
			frontDisplayVisible = true;
		}
		
		/// <summary>
		/// Lists the active doctors of the Rendatix department selected in referTOHOSPENDEPT.
		/// </summary>
		void updateDoctorList()
		{
			// Cleared first, so doctors of the previously chosen department disappear even when
			// the query below fails.
			referTOHOSPENDOCTOR.Items.Clear();
			// The as cast gives null when nothing is selected or the selected item is not a
			// record, and the list then stays empty.
			record _dept = referTOHOSPENDEPT.SelectedItem as record;
			if(_dept == null) {
				return;
			}
			try
			{
				using (MySqlConnection conn = new MySqlConnection(conn_MEDN)) 
				{
					using (MySqlCommand command = conn.CreateCommand())
					{
						conn.Open();
						command.CommandText = "SELECT DOCTOR_ID, NAME FROM HOSPITAL_DOCTOR WHERE HOSPITAL_DEPT_ID = @deptid AND ACTIVE_STATUS = 'T' ORDER BY NAME";
						// The selected department's CODE, filled from HOSPITAL_DEPT_ID in
						// fillComboBox, picks the department's active doctors in name order.
						command.Parameters.AddWithValue("@deptid", _dept.CODE);
						using (MySqlDataReader r = command.ExecuteReader())
						{
							while (r.Read())
							{
								referTOHOSPENDOCTOR.Items.Add(new record(r["NAME"].ToString(), r["DOCTOR_ID"].ToString()));
							}
						}
					}
				}
			}
			catch {
			}
			// Preselects the first doctor so the box is not left blank whenever the department has
			// active doctors.
			if(referTOHOSPENDOCTOR.Items.Count > 0) {
				referTOHOSPENDOCTOR.SelectedIndex = 0;
			}
		}

	}
		
}

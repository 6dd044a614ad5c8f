/*
 * Tests start-up and the sign-in session. Referral data and roster changes are seeded through Sql
 * before Start. The tests then sign in or out and check which panels show, what is stamped in
 * ALRAZO.ROSTER_FINAL and logged in DMS_USER_LOG, and whether the timers run. Two tests call the
 * form's string and image helpers directly after Start.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DMS_v2.Tests
{
	public class SignInTests : Harness
	{
		[Fact]
		public void StartFillsComboBoxesAndShowsOnlyTheLoginBox()
		{
			Sql("INSERT INTO DEPARTMENT VALUES ('CARD', 'Cardiology')");
			Sql("INSERT INTO HOSPITAL_DEPARTMENT VALUES (7, 'RENDATIX', 'CARD')");
			// DR GONE is inactive ('F'), so the doctor combo must hold only DR HEART.
			Sql("INSERT INTO HOSPITAL_DOCTOR(HOSPITAL_DEPT_ID, NAME, ACTIVE_STATUS) VALUES (7, 'DR HEART', 'T'), (7, 'DR GONE', 'F')");
			Start();
			Assert.StartsWith("Alrazo : Doctor Management System ver ", Form.Text);
			// Items are country objects: the first country item is Malaysia and the second
			// nationality item is Singapore.
			Assert.Equal(new[] { "Malaysia", "Singapore" }, new[] { Get<ComboBox>("patientCOUNTRY").Items[0], Get<ComboBox>("patientNATIONALITY").Items[1] }.Select(c => ((country)c).NAME));
			Assert.Equal("Cardiology", Text("referTOHOSPENDEPT"));
			Assert.Equal(1, Get<ComboBox>("referTOHOSPENDOCTOR").Items.Count);
			Assert.Equal("DR HEART", Text("referTOHOSPENDOCTOR"));
			Assert.True(Get<Control>("ctlLoginBox").Visible);
			Assert.False(Get<Control>("ctlQueueList").Visible || Get<Control>("ctlDocDetails").Visible || Get<Control>("ctlPatientDetails").Visible);
			Assert.True(Get<Form>("frontDisplay").Visible);
		}

		[Fact]
		public void WrongPasswordStaysOnTheLoginBox()
		{
			Start();
			SignIn("wrong");
			Assert.True(Get<Control>("ctlLoginBox").Visible);
			Assert.False(Get<Control>("ctlQueueList").Visible);
			Assert.Contains("Wrong user name or password.", Get<ListBox>("listMessage").Items.Cast<string>());
			// A failed sign-in must not stamp FIRST_LOG_IN; IFNULL turns the null into an empty
			// string.
			Assert.Equal("", Value("SELECT IFNULL(FIRST_LOG_IN, '') FROM ALRAZO.ROSTER_FINAL"));
		}

		[Fact]
		public void SignInStampsTheSlotOnceLogsAndShowsTheRoster()
		{
			// An earlier first login is preset so the test can check that sign-in leaves it
			// unchanged.
			Sql("UPDATE ALRAZO.ROSTER_FINAL SET FIRST_LOG_IN = '2020-01-01 08:00:00'");
			Start();
			SignIn();
			Assert.False(Get<Control>("ctlLoginBox").Visible);
			Assert.True(Get<Control>("ctlQueueList").Visible);
			Assert.Equal("DR AMINAH", Text("currDoctorName"));
			Assert.Equal("KLINIK SATU", Text("clinicName"));
			Assert.Equal("8.5 hrs", Text("rosterDuration"));
			Assert.EndsWith("05:30 PM", Text("rosterEnd"));
			Assert.Equal("1 Jan 2020, 08:00 AM", Text("txtFirstLogin"));
			Assert.Equal("2020-01-01 08:00:00", Value("SELECT CAST(FIRST_LOG_IN AS CHAR) FROM ALRAZO.ROSTER_FINAL"));
			// One IN row is expected: doctor D01, clinic C01, roster slot 1 and the loopback
			// address.
			Assert.Equal("D01 C01 IN 1 127.0.0.1", Value("SELECT CONCAT_WS(' ', DOCTOR_ID, CALVOTOR_CLINIC_CODE, ACTIVITY, ROSTER_FINAL_ID, LOGIN_IP_ADDRESS) FROM ALRAZO.DMS_USER_LOG"));
			Assert.True(Get<Timer>("timeClock").Enabled && Get<Timer>("timeUpdateQueue").Enabled);
			Click("TimeClockTick");
			Assert.Equal("0 hrs 0 min", Text("txtWorkDuration"));
			Assert.NotEqual("", Text("txtCurrentTime"));
		}

		[Fact]
		public void OvernightSlotEndsNextDayAndSignOutStampsIt()
		{
			// 22:00 to 06:30 crosses midnight, with 2 hours before it and 6.5 after, so the slot
			// lasts 8.5 hours and ends tomorrow.
			Sql("UPDATE ALRAZO.ROSTER_FINAL SET TIME_FROM = '22:00', TIME_UNTIL = '06:30'");
			Start();
			SignIn();
			Assert.NotEqual("", Value("SELECT CAST(FIRST_LOG_IN AS CHAR) FROM ALRAZO.ROSTER_FINAL"));
			Assert.Equal(DateTime.Today.AddDays(1).ToString("d MMM yyyy") + ", 06:30 AM", Text("rosterEnd"));
			Assert.Equal("8.5 hrs", Text("rosterDuration"));
			Click("BtnLogoutClick");
			Assert.NotEqual("", Value("SELECT LAST_LOG_OUT FROM ALRAZO.ROSTER_FINAL"));
			// Sign-out adds an OUT row after the IN row.
			Assert.Equal("IN,OUT", Value("SELECT GROUP_CONCAT(ACTIVITY ORDER BY DMS_USER_LOG_ID) FROM ALRAZO.DMS_USER_LOG"));
			Assert.True(Get<Control>("ctlLoginBox").Visible);
			Assert.False(Get<Control>("ctlQueueList").Visible);
			Assert.Equal("", Text("currDoctorName"));
			Assert.False(Get<Timer>("timeClock").Enabled);
		}

		[Fact]
		public void SlashesAreAddedAndStripped()
		{
			Start();
			// A backslash is put before each quote and each backslash, and StripSlashes reverses
			// exactly that.
			Assert.Equal(@"O\'Brien \\ x", Form.AddSlashes(@"O'Brien \ x"));
			Assert.Equal(@"O'Brien \ x", Form.StripSlashes(@"O\'Brien \\ x"));
		}

		[Fact]
		public void DownloadImageReadsTheStubAndGivesNullOnFailure()
		{
			Start();
			// The stub on port 8088 serves an image 1 pixel wide, and the failed download on port
			// 1 yields null.
			Assert.Equal(1, Form.DownloadImage("http://127.0.0.1:8088/image.png").Width);
			Assert.Null(Form.DownloadImage("http://127.0.0.1:1/image.png"));
		}
	}
}

/*
 * Tests the patient screens against seeded database rows. Static helpers pass SQL with positional
 * @0.. parameters to Sql to add patients, registrations, consultations and bills. Each test then
 * calls Start and SignIn, directly or through SignInAndSelect, drives controls by name, and
 * asserts on their text or on values read back from the database. Rows a screen loads at start are
 * seeded before Start, while the queue test adds one row after sign-in and refreshes to pick it
 * up. Bills can go into the live schema or the archive schema, so history tests can mix both
 * sources.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DMS_v2.Tests
{
	/// <summary>
	/// Builds on Harness, whose helpers seed data, launch the form, and read or click controls by
	/// name.
	/// </summary>
	public class PatientTests : Harness
	{
		// A registration at clinic C01 (or another), minutesAgo before now, of a patient who has the given IDs.
		static void Register(int regId, string patregno, string nric, string passport, string otherId, int minutesAgo = 10, string clinic = "C01")
		{
			// INSERT IGNORE keeps the first row for a PATREGNO, so a second registration of the
			// same number reuses its IDs. Every patient gets COUNTRY 'MY', NATIONALITY 'SG' and a
			// DOB of 12 March 1985.
			Sql("INSERT IGNORE INTO PATIENT(PATREGNO, NAME, NRIC, PASSPORT_NO, OTHER_ID, COUNTRY, NATIONALITY, DOB) VALUES (@0, @1, @2, @3, @4, 'MY', 'SG', '1985-03-12')",
				patregno, "PATIENT " + patregno, nric, passport, otherId);
			// Values are positional, so they must match REGISTRATION's column order. The time is
			// now minus minutesAgo, the name repeats the PATIENT one, and every registration
			// carries panel PN1.
			Sql("INSERT INTO REGISTRATION VALUES (@0, 'TORBENO01', @1, NOW() - INTERVAL @2 MINUTE, @3, @4, 'PN1', 'PANEL ONE')", regId, clinic, minutesAgo, "PATIENT " + patregno, patregno);
		}

		/// <summary>
		/// done is 'T' or 'F', which the queue shows as DONE or WAITING.. respectively; the tests
		/// expect an empty doctor name to stay editable by the signed-in doctor.
		/// </summary>
		static void Consult(int regId, string doctor, string diagnosis, string done)
		{
			Sql("INSERT INTO CONSULTATION(REGISTRATION_ID, DOCTOR_NAME, DIAGNOSIS, DONE_STATUS) VALUES (@0, @1, @2, @3)", regId, doctor, diagnosis, done);
		}

		// A bill of the registration with one item, in the live database or the archive.
		static void Bill(string db, string billNo, int regId, string patregno, string diagnosis, int daysAgo, string mcReceipt)
		{
			// db names the schema and is pasted into the statement. The same daysAgo offset fills
			// both date columns, and mcReceipt ties the bill to a MEDICALCERT row by receipt
			// number.
			Sql("INSERT INTO " + db + ".BILL VALUES (@0, 'C01', 'TORBENO01', @1, @2, NOW() - INTERVAL @3 DAY, NOW() - INTERVAL @3 DAY, @4, @5)", billNo, regId, patregno, daysAgo, diagnosis, mcReceipt);
			// IGNORE lets Bill run more than once against one schema without duplicate-key
			// failures on the shared clinic and item master rows.
			Sql("INSERT IGNORE INTO " + db + ".CLINIC VALUES ('C01', 'KLINIK SATU', '1 Jalan Satu', 'T')");
			Sql("INSERT IGNORE INTO " + db + ".MASTER_TRANS_ITEM VALUES ('PCM', 'PARACETAMOL', 10, 'TAB', 'MED'), ('CONS', 'CONSULTATION', 1, '', 'CD')");
			// Each bill gets two lines: PCM x2, a MED item sized 10 TAB, and CONS x1 of type CD.
			// The item grids are expected to list only the PCM line.
			Sql("INSERT INTO " + db + ".BILL_ITEM VALUES ('C01', @0, 1, NOW(), 'PCM', 2), ('C01', @0, 2, NOW(), 'CONS', 1)", billNo);
		}

		/// <summary>
		/// row indexes the queue grid in its displayed order, and the select button is clicked with
		/// that row current.
		/// </summary>
		void SignInAndSelect(int row)
		{
			Start();
			SignIn();
			DataGridView grid = Get<DataGridView>("gridQueue");
			grid.CurrentCell = grid.Rows[row].Cells[1];
			Click("BtnSelectPatientClick");
		}

		/// <summary>
		/// Returns one named column of every row as strings, in grid order, for order-sensitive
		/// comparisons.
		/// </summary>
		static string[] Column(DataGridView grid, string name)
		{
			return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value.ToString()).ToArray();
		}

		[Fact]
		public void QueueListsThisClinicsLastFourHoursDoneOrWaiting()
		{
			// P1 is 30 minutes old and done, P2 is 300 minutes old and outside four hours, and P3
			// is recent but at clinic C02, so only P1 passes the filters.
			Register(1, "P1", "", "", "X1", 30);
			Consult(1, "DR AMINAH", "", "T");
			Register(2, "P2", "", "", "X2", 300);
			Register(3, "P3", "", "", "X3", 10, "C02");
			Start();
			SignIn();
			// P4 is added after sign-in, so the refresh must load it; the expected order puts the
			// older P1 first.
			Register(4, "P4", "", "", "X4", 5);
			Click("BtnRefreshPatListClick");
			DataGridView grid = Get<DataGridView>("gridQueue");
			Assert.Equal(new[] { "PATIENT P1", "PATIENT P4" }, Column(grid, "NAME"));
			Assert.Equal(new[] { "DONE", "WAITING.." }, Column(grid, "STATUS"));
			Assert.False(grid.Columns["REGISTRATION_ID"].Visible);
		}

		[Fact]
		public void SelectPatientFillsDetailsConsultationItemsAndHistory()
		{
			Register(1, "P1", "850312-14-5678", "A123", "", 30);
			Consult(1, "DR AMINAH", "flu", "T");
			// The live bill carries receipt R1, which the next line gives a certificate from today
			// to tomorrow; the archive bill's R2 has none.
			Bill("CALVOTORXDB", "L1", 1, "P1", "fever", 0, "R1");
			Sql("INSERT INTO MEDICALCERT VALUES ('TORBENO01', 'C01', 'R1', CURDATE(), CURDATE() + INTERVAL 1 DAY)");
			Bill("MEDINETXDB_BACKUP", "A1", 9, "P1", "cough", 0, "R2");
			SignInAndSelect(0);
			Assert.True(Get<Control>("ctlPatientDetails").Visible);
			Assert.Equal("PATIENT P1", Text("patientNAME"));
			Assert.Equal("NRIC No :", Text("lblID"));
			Assert.Equal("850312-14-5678", Text("patientID2"));
			Assert.Equal("Malaysia", Text("patientCOUNTRY"));
			Assert.Equal("Singapore", Text("patientNATIONALITY"));
			Assert.Equal("DONE", Text("txtConsStatus"));
			// consDIAGNOSIS comes from the consultation and clinicDIAGNOSIS from the bill, both
			// upper-cased.
			Assert.Equal("FLU", Text("consDIAGNOSIS"));
			Assert.Equal("FEVER", Text("clinicDIAGNOSIS"));
			Assert.True(Get<Button>("btnUpdateDiagnosis").Enabled);
			DataGridView items = Get<DataGridView>("gridCurrBillItem");
			Assert.Equal(new[] { "PARACETAMOL" }, Column(items, "ITEM_DESC"));
			// Quantity joins the master unit size, the billed count and the unit, so 10, 2 and TAB
			// give "10 x 2 TAB".
			Assert.Equal("10 x 2 TAB", Column(items, "QUANTITY")[0]);
			Assert.False(items.Columns["DATE"].Visible || items.Columns["ITEM_CODE"].Visible);
			// The archive's visits come before the live ones, whatever their dates.
			DataGridView history = Get<DataGridView>("gridPrevBill");
			Assert.Equal(new[] { "A1", "L1" }, Column(history, "BILL_REG_NO"));
			Assert.Equal(new[] { "COUGH", "FLU" }, Column(history, "DIAGNOSIS"));
			// The certificate days are counted inclusively, so today to tomorrow gives "2 day",
			// and the archive row without a certificate shows a dash. The live row's diagnosis is
			// the consultation's FLU, not the bill's fever.
			Assert.Equal(new[] { "-", "2 day" }, Column(history, "MC_DURATION"));
			Assert.False(history.Columns["BILL_REG_NO"].Visible || history.Columns["CLINIC_CODE"].Visible);
		}

		[Fact]
		public void IdPrecedenceStatusAndDiagnosisPermission()
		{
			// P1 has only a passport and an unfinished consultation by another doctor. P2 has no
			// consultation, P3's consultation has no doctor, and P4 has no ID at all.
			Register(1, "P1", "", "A123", "X1");
			Consult(1, "DR OTHER", "", "F");
			Register(2, "P2", "", "", "X2");
			Register(3, "P3", "", "", "X3");
			Consult(3, "", "", "F");
			Register(4, "P4", "", "", "");
			Start();
			SignIn();
			// selectPatient takes the registration ID as a string and bypasses the queue grid.
			Call("selectPatient", "1");
			Assert.Equal("Passport No : A123", Text("lblID") + " " + Text("patientID"));
			Assert.Equal("WAITING..", Text("txtConsStatus"));
			// A consultation owned by another doctor disables the diagnosis button.
			Assert.False(Get<Button>("btnUpdateDiagnosis").Enabled);
			Call("selectPatient", "2");
			Assert.Equal("Other ID : X2", Text("lblID") + " " + Text("patientID"));
			Assert.True(Get<Button>("btnUpdateDiagnosis").Enabled);
			Call("selectPatient", "1");
			// Moving from the disabled P1 to P3 checks that the button is set again rather than
			// left as it was.
			Call("selectPatient", "3");
			Assert.True(Get<Button>("btnUpdateDiagnosis").Enabled);
			// A patient with no ID keeps nothing of the previous one's.
			Call("selectPatient", "4");
			Assert.Equal("NRIC No : ", Text("lblID2") + " " + Text("patientID2"));
		}

		[Fact]
		public void PreviousConsultationFoundOnlyInTheLiveDatabase()
		{
			Register(1, "P1", "", "", "X1");
			// The bill points at registration 11, which has no REGISTRATION row; the consultation
			// added next supplies the details.
			Bill("CALVOTORXDB", "L1", 11, "P1", "fever", 3, "");
			Consult(11, "DR LAMA", "sore throat", "T");
			SignInAndSelect(0);
			DataGridView history = Get<DataGridView>("gridPrevBill");
			history.CurrentCell = history.Rows[0].Cells[2];
			Get<TabControl>("ctlPatientDetails").SelectedIndex = 2;
			// With the first history row current and the third tab selected, the button opens that
			// past visit.
			Click("BtnShowPrevConsClick");
			Assert.True(Get<Control>("grpPrevConsDetails").Visible);
			Assert.Equal("DR LAMA", Text("txtPrevConsDoctor"));
			Assert.Equal("KLINIK SATU", Text("txtPrevConsClinic"));
			Assert.Equal("SORE THROAT", Text("txtPrevConsDiagnosis"));
			// Only the year is checked, so the date format does not matter, and taking the year
			// from three days back covers a visit across New Year.
			Assert.Contains(DateTime.Today.AddDays(-3).Year.ToString(), Text("txtPrevConsDateTime"));
			Assert.Equal(new[] { "PARACETAMOL" }, Column(Get<DataGridView>("gridPrevBillItem"), "ITEM_DESC"));
		}

		[Fact]
		public void PanelDetailsShowTheGuideSections()
		{
			Register(1, "P1", "", "", "X1");
			Sql("INSERT INTO PANEL VALUES ('PN1', 'PANEL ONE SDN BHD', '3 Jalan Tiga', 'Level 2', '50000', 'Kuala Lumpur', 'Selangor', 'Call first')");
			// Every registration uses panel PN1, so the PN2 charge row is ignored and txtCharges
			// stays empty. The two coverage rows are joined with CRLF.
			Sql("INSERT INTO PANEL_GUIDE(PANEL_CODE, SECTION, DESCRIPTION) VALUES ('PN1', 'COVERAGES', 'GP'), ('PN1', 'COVERAGES', 'Specialist'), ('PN1', 'REF_CASES', 'Any'), ('PN2', 'CHARGES', 'RM30')");
			SignInAndSelect(0);
			Click("BtnPanelDetailClick");
			Assert.Same(Get<TabPage>("tabPanel"), Get<TabControl>("ctlPatientDetails").SelectedTab);
			Assert.Equal("PANEL ONE SDN BHD", Text("panelName"));
			// The address parts are joined with single spaces.
			Assert.Equal("3 Jalan Tiga Level 2 50000 Kuala Lumpur Selangor", Text("panelAddress"));
			Assert.Equal("Call first", Text("panelRemarks"));
			Assert.Equal("GP\r\nSpecialist", Text("txtCoverage"));
			Assert.Equal("Any", Text("txtReferCases"));
			Assert.Equal("", Text("txtCharges"));
			Assert.True(Get<Control>("grpPanelGuide").Visible);
		}

		[Fact]
		public void SaveInfoWritesThePatientBack()
		{
			Register(1, "P1", "", "", "X1");
			SignInAndSelect(0);
			Get<TextBox>("patientCITY").Text = "Ipoh";
			Get<TextBox>("patientMOBILEPHONE").Text = "012-3456789";
			Get<TextBox>("patientALLERGIES").Text = "Penicillin";
			// With the lists ordered Malaysia then Singapore, index 1 saves SG and index 0 saves
			// MY, which swaps the seeded values.
			Get<ComboBox>("patientCOUNTRY").SelectedIndex = 1;
			Get<ComboBox>("patientNATIONALITY").SelectedIndex = 0;
			Click("BtnSaveInfoClick");
			// CONCAT_WS joins the columns with spaces, and UPDATE_STAFFID is expected to be D01,
			// the signed-in doctor.
			Assert.Equal("Ipoh 012-3456789 Penicillin SG MY D01", Value("SELECT CONCAT_WS(' ', CITY, MOBILE_PHONE, ALLERGY, COUNTRY, NATIONALITY, UPDATE_STAFFID) FROM PATIENT"));
			Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), Text("patientUPDATEDATE"));
			Assert.Equal("1", Value("SELECT DATE(UPDATE_DATETIME) = CURDATE() FROM PATIENT"));
		}

		[Fact]
		public void UpdateDiagnosisUpdatesOrCreatesTheConsultation()
		{
			// At 20 minutes P1 is older, so it is row 0; its doctorless consultation should be
			// updated, while P2 has none and needs a new row.
			Register(1, "P1", "", "", "X1", 20);
			Consult(1, "", "old", "F");
			Register(2, "P2", "", "", "X2");
			SignInAndSelect(0);
			Get<TextBox>("consDIAGNOSIS").Text = "Migraine";
			Click("BtnUpdateDiagnosisClick");
			Call("selectPatient", "2");
			Get<TextBox>("consDIAGNOSIS").Text = "Asthma";
			Click("BtnUpdateDiagnosisClick");
			// Both rows should end with the signed-in doctor's name, in REGISTRATION_ID order.
			Assert.Equal("1 DR AMINAH Migraine,2 DR AMINAH Asthma", Value("SELECT GROUP_CONCAT(CONCAT_WS(' ', REGISTRATION_ID, DOCTOR_NAME, DIAGNOSIS) ORDER BY REGISTRATION_ID) FROM CONSULTATION"));
		}

		[Fact]
		public void GetAgeReadsTheNric()
		{
			Register(1, "P1", "850312-14-5678", "", "");
			SignInAndSelect(0);
			Click("BtnGetAgeClick");
			// The NRIC's leading 850312 gives 12/03/1985. The age is the years since 1985, less
			// one before 12 March, so on 1 March 2025 it is 2025 - 1985 - 1 = 39.
			int age = DateTime.Today.Year - 1985 - (DateTime.Today < new DateTime(DateTime.Today.Year, 3, 12) ? 1 : 0);
			Assert.Equal("12/03/1985 " + age + " years", Text("patientDOB2") + " " + Text("patientAGE"));
		}

		[Fact]
		public void CallShowsThePatientOnTheFrontDisplay()
		{
			Register(1, "P1", "", "", "X1");
			SignInAndSelect(0);
			Click("BtnCallClick");
			// Reads the front display's controls in collection order, joined with bars.
			string shown = string.Join("|", Get<Form>("frontDisplay").Controls.Cast<Control>().Select(c => c.Text));
			Assert.Equal("KLINIK SATU|NOW CALLING|PATIENT P1|DR AMINAH", shown);
		}

		[Theory]
		[InlineData(true, "DR HEART\nCardiology\nRendatix")]
		[InlineData(false, "Neurology\nHOSPITAL KUALA LUMPUR")]
		public void ReferralLetterPrintsToPdf(bool rendatix, string addressee)
		{
			Register(1, "P1", "850312-14-5678", "", "");
			Sql("INSERT INTO DEPARTMENT VALUES ('CARD', 'Cardiology')");
			Sql("INSERT INTO HOSPITAL_DEPARTMENT VALUES (7, 'RENDATIX', 'CARD')");
			Sql("INSERT INTO HOSPITAL_DOCTOR(HOSPITAL_DEPT_ID, NAME, ACTIVE_STATUS) VALUES (7, 'DR HEART', 'T')");
			SignInAndSelect(0);
			// Both cases fill the other-hospital fields, so only the radio button decides which
			// addressee the letter shows.
			Get<RadioButton>(rendatix ? "radRefRendatix" : "radRefOtherHosp").Checked = true;
			Assert.Equal(rendatix, Get<Control>("grpRendatix").Enabled);
			Get<TextBox>("referTODEPT").Text = "Neurology";
			Get<TextBox>("referTOHOSPITAL").Text = "HOSPITAL KUALA LUMPUR";
			// The flag's True or False text makes each case's letter distinct.
			Get<TextBox>("referCONTENTS").Text = "Please review chest pain " + rendatix;
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// Counting the files first lets the loop wait for a new file rather than accept an old
			// PDF.
			int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
			Click("BtnPrintLetterClick");
			Assert.Equal("Letter sent to printer PDF.", Text("referralPrintStatus"));
			// Polls up to 60 times at 500 ms, about 30 seconds, until the file count changes, then
			// pauses another second before reading.
			for (int i = 0; i < 60 && (!Directory.Exists(folder) || Directory.GetFiles(folder).Length == before); i++)
				Thread.Sleep(500);
			Thread.Sleep(1000);
			// Picks the newest file by last write time.
			string pdf = Directory.GetFiles(folder).OrderBy(File.GetLastWriteTime).Last();
			// The "-" argument makes pdftotext write the text to standard output, which is read
			// whole.
			Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
			string letter = text.StandardOutput.ReadToEnd();
			Assert.Contains("PATIENT P1", letter);
			Assert.Contains(addressee, letter);
			Assert.Contains("Please review chest pain " + rendatix, letter);
			Assert.Contains("DR AMINAH (MMC No : MMC123)", letter);
		}
	}
}

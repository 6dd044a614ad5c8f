/*
 * Resets the test database, seeds one doctor with today's roster at C01, two clinics and two
 * countries, then builds and shows the main form and drives it through its private fields and
 * handlers by reflection. The constructor seeds before Start creates the form, and SignIn, Get,
 * Text, Call and Click all read Form, so they need Start first. Disabling test parallelization
 * keeps tests from running at once against the shared tables.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DMS_v2.Tests
{
	/// <summary>
	/// A fresh database with one doctor (doc / secret) rostered at clinic C01 today, and the
	/// program's main form built on it as Program.Main builds it, driven through its handlers.
	/// </summary>
	public class Harness : IDisposable
	{
		public MainForm Form;
		// The program's own MEDN setting: tests/Tests.csproj takes App.config as its config.
		static readonly string Connection = ConfigurationManager.ConnectionStrings["MEDN"].ConnectionString;

		public static void Sql(string sql, params object[] values)
		{
			using (MySqlConnection conn = new MySqlConnection(Connection)) {
				conn.Open();
				MySqlCommand command = new MySqlCommand(sql, conn);
				// Each value binds to a parameter named by its index, so the first value fills @0
				// and the second fills @1.
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@" + i, values[i]);
				command.ExecuteNonQuery();
			}
		}

		public static string Value(string sql)
		{
			using (MySqlConnection conn = new MySqlConnection(Connection)) {
				conn.Open();
				// A query with no row or a NULL value gives an empty string.
				return Convert.ToString(new MySqlCommand(sql, conn).ExecuteScalar());
			}
		}

		public Harness()
		{
			// Emptying every listed table, backup schema copies included, leaves only the rows
			// seeded below.
			foreach (string table in new[] { "ALRAZO.DOCTOR", "ALRAZO.ROSTER_FINAL", "ALRAZO.DMS_USER_LOG", "COUNTRY", "DEPARTMENT", "HOSPITAL_DEPARTMENT",
				"HOSPITAL_DOCTOR", "CLINIC", "PATIENT", "REGISTRATION", "CONSULTATION", "BILL", "MEDICALCERT", "BILL_ITEM", "MASTER_TRANS_ITEM",
				"PANEL", "PANEL_GUIDE", "MEDINETXDB_BACKUP.BILL", "MEDINETXDB_BACKUP.CLINIC", "MEDINETXDB_BACKUP.CONSULTATION", "MEDINETXDB_BACKUP.MEDICALCERT",
				"MEDINETXDB_BACKUP.BILL_ITEM", "MEDINETXDB_BACKUP.MASTER_TRANS_ITEM" })
				Sql("TRUNCATE " + table);
			// The password is stored as the MD5 of 'secret', which is what SignIn sends by
			// default.
			Sql("INSERT INTO ALRAZO.DOCTOR VALUES ('D01', 'doc', MD5('secret'), 'DR AMINAH', 'aminah@example.com', 'MMC123', 'APC456')");
			Sql("INSERT INTO ALRAZO.ROSTER_FINAL(DOCTOR_ID, CALVOTOR_CLINIC_CODE, DATE, TIME_FROM, TIME_UNTIL) VALUES ('D01', 'C01', CURDATE(), '09:00', '17:30')");
			Sql("INSERT INTO CLINIC VALUES ('C01', 'KLINIK SATU', '1 Jalan Satu', 'T'), ('C02', 'KLINIK DUA', '2 Jalan Dua', 'T')");
			Sql("INSERT INTO COUNTRY VALUES ('MY', 'Malaysia'), ('SG', 'Singapore')");
		}

		public void Start()
		{
			Form = new MainForm();
			Form.Show();
		}

		public void SignIn(string password = "secret")
		{
			Get<TextBox>("txtAlrazoUser").Text = "doc";
			Get<MaskedTextBox>("txtAlrazoPass").Text = password;
			Click("BtnLoginClick");
		}

		public T Get<T>(string field)
		{
			// A wrong field name makes GetField return null, so the call throws
			// NullReferenceException.
			return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public string Text(string control)
		{
			return Get<Control>(control).Text;
		}

		public object Call(string method, params object[] args)
		{
			try {
				return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
			} catch (TargetInvocationException e) {
				// Rethrows the handler's own exception, not the reflection wrapper, though its
				// original stack trace is lost.
				throw e.InnerException;
			}
		}

		public void Click(string handler)
		{
			// The form is passed as sender with empty event args, matching an event-handler
			// signature.
			Call(handler, Form, EventArgs.Empty);
		}

		public void Dispose()
		{
			if (Form != null) {
				// The form's frontDisplay field is disposed first, and then the form itself.
				Get<Form>("frontDisplay").Dispose();
				Form.Dispose();
			}
		}
	}
}

/*
 * Shows and edits one registered patient in the main form, then fills the visit history, the bill
 * items, the panel guide and the referral letter. BtnSelectPatientClick passes the queue row's
 * registration ID to selectPatient, which reads patient, registration, consultation and bill data
 * in one query. On success, selectPatient calls showBillItem for the current bill and showBill for
 * all past bills. From that history, BtnShowPrevConsClick calls showPrevCons, which in turn uses
 * showBillItem. The save, diagnosis, panel and print handlers all work from the text boxes that
 * selectPatient filled, so they depend on a patient having been selected first.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Data.SqlClient;

using MySql.Data.MySqlClient;

namespace DMS_v2
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Loads one registration into the detail tabs and, only when a row is found, refreshes the
        /// bill items, the history, the panel and the referral state and enables calling.
        /// </summary>
        private void selectPatient(string reg_id)
        {
            // Set only inside the read loop, so the follow-up loads below run only when the query
            // returned at least one row and no exception was thrown before that.
            bool isfound = false;

            try
            {
                // Each method in this file opens its own short-lived connection from conn_MEDN
                // inside a using block, so no connection is shared between calls.
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand();
                    conn_mysql_medn.Open();

                    showMessage("Retrieving patient data [ Reg ID : " + reg_id + " ]..");

                    // PATIENT is inner-joined to REGISTRATION, so a registration without a patient
                    // row gives no result. CONSULTATION and BILL are LEFT JOINed, so their columns
                    // come back NULL until a consultation or bill exists. AGE is day difference
                    // divided by 365, for example 3653 days gives about 10.008.
                    // CONS_DURATION_MINUTE divides the seconds between registration and
                    // consultation end by 60, to two decimals, so 930 seconds gives 15.50.
                    cmd_mysql.CommandText = "SELECT PATIENT.NAME, "
                                + " PATIENT.PATREGNO, "
                                + " PATIENT.NRIC, "
                                + " PATIENT.PASSPORT_NO, "
                                + " PATIENT.OTHER_ID, "
                                + " PATIENT.HOME_ADDRESS, "
                                + " PATIENT.HOME_ADDRESS2, "
                                + " PATIENT.CITY, "
                                + " PATIENT.POSTCODE, "
                                + " PATIENT.STATE,"
                                + " PATIENT.COUNTRY, "
                                + " PATIENT.HOME_PHONE, "
                                + " PATIENT.MOBILE_PHONE, "
                                + " PATIENT.NATIONALITY,"
                                + " PATIENT.ALLERGY, "
                                + " PATIENT.REMARKS, "
                                + " DATE_FORMAT(PATIENT.DOB,'%d/%m/%Y')	AS DOB, "
                                + " DATE_FORMAT(PATIENT.UPDATE_DATETIME,'%d/%m/%Y')	AS UPDATE_DATE, "
                                + " PATIENT.UPDATE_STAFFID, "
                                + " (((TO_DAYS(NOW())-TO_DAYS(PATIENT.DOB)))/365) AS AGE, "
                                + " CONSULTATION.DOCTOR_NAME,CONSULTATION.DIAGNOSIS,CONSULTATION.DONE_STATUS, "
                                + " REGISTRATION.PAYMASTER_CODE, "
                                + " REGISTRATION.PAYMASTER_NAME, "
                                + " BILL.DIAGNOSIS AS CLINIC_DIAGNOSIS, "
                                + " BILL.BILL_REG_NO, "
                                + " DATE_FORMAT(REGISTRATION.REGISTER_TIME,'%H:%i:%s') AS CONS_REG_TIME, "
                                + " DATE_FORMAT(CONSULTATION.DONE_DATETIME,'%H:%i:%s') AS CONS_DONE_TIME, "
                                + " FORMAT(( ( UNIX_TIMESTAMP(CONSULTATION.DONE_DATETIME) - UNIX_TIMESTAMP(REGISTRATION.REGISTER_TIME) )/60),2) AS CONS_DURATION_MINUTE  "
                                + " FROM PATIENT, "
                                + " REGISTRATION LEFT JOIN CONSULTATION ON CONSULTATION.REGISTRATION_ID = REGISTRATION.REGISTRATION_ID "
                                + " LEFT JOIN BILL ON BILL.REGISTRATION_ID = REGISTRATION.REGISTRATION_ID "
                                + " WHERE "
                                + " REGISTRATION.REGISTRATION_ID = @reg_id "
                                + " AND PATIENT.PATREGNO = REGISTRATION.PATREGNO ";
                    // The registration ID is bound as a parameter rather than joined into the SQL
                    // text.
                    cmd_mysql.Parameters.AddWithValue("@reg_id", reg_id);

                    // The SQL text is shown in the debugSQL box, which holds only the text; the
                    // bound parameter value does not appear there.
                    debugSQL.Text = cmd_mysql.CommandText;
                    MySqlDataReader reader = cmd_mysql.ExecuteReader();
                    if (reader.HasRows)
                    {
                        // If the LEFT JOINs yield several rows, for example two bills on one
                        // registration, each row overwrites the same controls, so the values of
                        // the last row read stay on screen.
                        while (reader.Read())
                        {

                            REGISTRATION_ID.Text = reg_id;
                            grpSelPatDetails.Visible = true;
                            grpSelConsPanel.Visible = true;
                            grpSelConsDetails.Visible = true;
                            grpSelConsItem.Visible = true;


                            patientNAME.Text = reader["NAME"].ToString();
                            patientPATREGNO.Text = reader["PATREGNO"].ToString();
                            // The displayed ID is chosen in order NRIC, passport number, other ID,
                            // taking the first one that is non-empty. Get Age is enabled only for
                            // an NRIC, because BtnGetAgeClick reads the date of birth from that
                            // number.
                            if (reader["NRIC"].ToString() != "")
                            {
                                patientID.Text = reader["NRIC"].ToString();
                                lblID.Text = "NRIC No :";
                                btnGetAge.Enabled = true;

                            }
                            else if (reader["PASSPORT_NO"].ToString() != "")
                            {
                                patientID.Text = reader["PASSPORT_NO"].ToString();
                                lblID.Text = "Passport No :";
                                btnGetAge.Enabled = false;

                            }
                            else if (reader["OTHER_ID"].ToString() != "")
                            {
                                patientID.Text = reader["OTHER_ID"].ToString();
                                lblID.Text = "Other ID :";
                                btnGetAge.Enabled = false;
                            }
                            else
                            {
                                // No ID at all: the previous patient's ID must not stay shown.
                                patientID.Text = "";
                                lblID.Text = "NRIC No :";
                                btnGetAge.Enabled = false;
                            }

                            // DOB is already formatted by the query as day/month/year; a NULL date
                            // shows as an empty string.
                            patientDOB.Text = reader["DOB"].ToString();
                            // AGE comes in decimal years; the whole years are shown, as Get Age
                            // shows them.
                            patientAGE.Text = (reader["AGE"] is decimal ? decimal.Truncate((decimal)reader["AGE"]).ToString() : "") + " years";

                            // The second set of controls mirrors the identity fields, so that both
                            // tabs show the same patient. BtnGetAgeClick keeps the DOB and age
                            // copies in step the same way.
                            patientNAME2.Text = patientNAME.Text;
                            patientPATREGNO2.Text = patientPATREGNO.Text;
                            lblID2.Text = lblID.Text;
                            patientID2.Text = patientID.Text;
                            patientDOB2.Text = patientDOB.Text;
                            patientAGE2.Text = patientAGE.Text;

                            patientHOMEADDRESS.Text = reader["HOME_ADDRESS"].ToString();
                            patientHOMEADDRESS2.Text = reader["HOME_ADDRESS2"].ToString();
                            patientCITY.Text = reader["CITY"].ToString();
                            patientPOSTCODE.Text = reader["POSTCODE"].ToString();
                            patientSTATE.Text = reader["STATE"].ToString();
                            // FindCountry returns -1 when the code is missing or not in the list,
                            // which leaves the combo box with no selection instead of keeping the
                            // previous patient's country.
                            patientCOUNTRY.SelectedIndex = FindCountry(patientCOUNTRY, reader["COUNTRY"].ToString());
                            patientNATIONALITY.SelectedIndex = FindCountry(patientNATIONALITY, reader["NATIONALITY"].ToString());
                            patientHOMEPHONE.Text = reader["HOME_PHONE"].ToString();
                            patientMOBILEPHONE.Text = reader["MOBILE_PHONE"].ToString();
                            patientALLERGIES.Text = reader["ALLERGY"].ToString();
                            patientREMARKS.Text = reader["REMARKS"].ToString();
                            patientUPDATEDATE.Text = reader["UPDATE_DATE"].ToString();

                            patientDOCTOR_NAME.Text = reader["DOCTOR_NAME"].ToString();
                            // Diagnosis texts and the two formatted times are upper-cased for
                            // display; a NULL from the LEFT JOIN becomes an empty string.
                            consDIAGNOSIS.Text = reader["DIAGNOSIS"].ToString().ToUpper();
                            clinicDIAGNOSIS.Text = reader["CLINIC_DIAGNOSIS"].ToString().ToUpper();
                            consRegTime.Text = reader["CONS_REG_TIME"].ToString().ToUpper();
                            consDoneTime.Text = reader["CONS_DONE_TIME"].ToString().ToUpper();

                            // Only the value "T" counts as done. NULL, when no consultation row
                            // exists yet, and any other value show the waiting state.
                            if (reader["DONE_STATUS"].ToString() == "T")
                            {
                                txtConsStatus.Text = "DONE";
                                txtConsStatus.BackColor = System.Drawing.Color.DarkBlue;
                            }
                            else
                            {
                                txtConsStatus.Text = "WAITING..";
                                txtConsStatus.BackColor = System.Drawing.Color.DarkOrange;
                            }


                            // The paymaster code is kept in panelCode so that BtnPanelDetailClick
                            // can later load that panel's details.
                            panelCode.Text = reader["PAYMASTER_CODE"].ToString();
                            panelNameFront.Text = reader["PAYMASTER_NAME"].ToString();

                            consBillRegNo.Text = reader["BILL_REG_NO"].ToString();
                            isfound = true;
                        }
                    }
                    // On an exception the reader is not closed here, but disposing the connection
                    // at the end of the using block ends it.
                    reader.Close();
                }
            }
            catch
            {
                // Any failure, whether in connecting, in the query or in filling the controls,
                // ends in this one message, and the follow-up loads below are skipped.
                showMessage(strDBConnectError);
            }

            if (isfound)
            {
                // The items are read from the live MEDINETXDB schema using the bill number just
                // loaded, with the signed-in clinic's code as the clinic code filter.
                showBillItem(consBillRegNo.Text, clinicCode.Text, gridCurrBillItem, "MEDINETXDB");
                // The history is keyed by the patient's registration number, not the visit, so it
                // spans all of this patient's bills.
                showBill(patientPATREGNO.Text);
                // The panel and referral fields still hold the previous patient's data, so they
                // are reset for the new one.
                clearPanel();
                clearReferral();

                // The diagnosis can be updated by the doctor already on the consultation, or by
                // anyone while no doctor is recorded. That covers a consultation with no row yet,
                // where the LEFT JOIN gives an empty name.
                if (patientDOCTOR_NAME.Text == currDoctorName.Text || patientDOCTOR_NAME.Text == "")
                {
                    btnUpdateDiagnosis.Enabled = true;
                }
                else
                {
                    btnUpdateDiagnosis.Enabled = false;
                }

                // The referral starts on the Rendatix side, in step with clearReferral, which
                // checks radRefRendatix.
                toggleReferral(true);
                btnCall.Enabled = true;
                ctlPatientDetails.Visible = true;
                // The details tab control is shown and reset to its first tab for each newly
                // selected patient.
                ctlPatientDetails.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Hides the panel guide until showPanel fills it again for the current patient's panel.
        /// </summary>
        private void clearPanel()
        {
            panelName.Text = "";
            panelAddress.Text = "";
            grpPanelGuide.Visible = false;
            panelRemarks.Text = "";
        }

        private void clearReferral()
        {
            // Checking this radio button raises its CheckedChanged handler if the state changes,
            // which enables the Rendatix group through toggleReferral.
            radRefRendatix.Checked = true;
            // SelectedIndex 0 needs at least one department in the list, so it is set only then.
            if (referTOHOSPENDEPT.Items.Count > 0)
            {
                referTOHOSPENDEPT.SelectedIndex = 0;
            }
            referTODEPT.Text = "";
            referTOHOSPITAL.Text = "";
            referCONTENTS.Text = "";
            referFROMNAME.Text = "";
            referralPrintStatus.Text = "";
        }

        /// <summary>
        /// Linear search for the item whose CODE equals countrycode, compared case-sensitively. Any
        /// item that is not a country throws on the cast and the catch turns that into -1, the same
        /// result as no match.
        /// </summary>
        private int FindCountry(ComboBox cb, string countrycode)
        {
            try
            {
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    country i_country = (country)cb.Items[i];
                    if (i_country.CODE == countrycode)
                    {
                        return i;
                    }
                }

            }
            catch
            {
            }
            return -1;

        }

        /// <summary>
        /// Returns the CODE of the selected country, or null when nothing is selected or the item
        /// is not a country. BtnSaveInfoClick passes that value straight to the COUNTRY and
        /// NATIONALITY parameters.
        /// </summary>
        private string getCountry(ComboBox cb)
        {
            try
            {
                country i_country = (country)cb.SelectedItem;
                if (i_country != null)
                {
                    return i_country.CODE;
                }

            }
            catch
            {
            }
            return null;
        }

        private void updateQuote()
        {
        }

        /// <summary>
        /// Fills gridPrevBill with every bill of the patient, first from the MEDINETXDB_BACKUP
        /// schema and then from MEDINETXDB. Each part is ordered by bill time, so archived bills
        /// are listed before live ones.
        /// </summary>
        private void showBill(string patregno)
        {
            // These hold the reader ordinals of BILL_REG_NO and CLINIC_CODE, which are used later
            // as grid column indices to hide those two columns. They stay 0 if no row was read.
            int b_billregno_index = 0; int b_clinicCode_index = 0;
            string b_mc_duration; string b_mc_date_from; string b_mc_date_until;

            string b_diagnosis;

            ArrayList items = new ArrayList();

            // Previous-consultation details belong to a bill picked from this list, so they are
            // hidden until BtnShowPrevConsClick shows one again.
            grpPrevConsDetails.Visible = false;

            try
            {
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    using (MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand())
                    {
                        conn_mysql_medn.Open();

                        // The MEDICALCERT join matches group, clinic and receipt number, so a bill
                        // without a medical certificate gets NULL certificate columns. MC_DURATION
                        // counts both end days: from day 3 until day 5 gives (5 - 3) + 1 = 3. Only
                        // rows whose clinic has IS_CLINIC = 'T', excluding the one listed code,
                        // are returned.
                        cmd_mysql.CommandText = "SELECT BILL.BILL_REG_NO, "
                                + " BILL.CLINIC_CODE, "
                                + " DATE_FORMAT(BILL.BILL_DATETIME,'%d/%m/%Y')	AS BILL_DATE, "
                                + " CLINIC.NAME AS CLINIC_NAME, "
                                + " BILL.DIAGNOSIS, "
                                + " DATE_FORMAT(MEDICALCERT.DATE_FROM,'%d/%m/%Y')	AS MC_DATE_FROM, "
                                + " DATE_FORMAT(MEDICALCERT.DATE_UNTIL,'%d/%m/%Y')	AS MC_DATE_UNTIL, "
                                + " ((TO_DAYS(MEDICALCERT.DATE_UNTIL)-TO_DAYS(MEDICALCERT.DATE_FROM))+1) AS MC_DURATION, "
                                + " CONSULTATION.DIAGNOSIS AS DOC_DIAGNOSIS, "
                                + " CONSULTATION.DOCTOR_NAME "
                                + " FROM MEDINETXDB_BACKUP.CLINIC,MEDINETXDB_BACKUP.BILL "
                                + " LEFT JOIN MEDINETXDB_BACKUP.MEDICALCERT ON MEDICALCERT.GROUP_CODE = BILL.GROUP_CODE AND MEDICALCERT.CLINIC_CODE = BILL.CLINIC_CODE AND MEDICALCERT.RECEIPT_NO = BILL.MC_RECEIPT_NO "
                                + " LEFT JOIN MEDINETXDB_BACKUP.CONSULTATION ON CONSULTATION.REGISTRATION_ID = BILL.REGISTRATION_ID "
                                + " WHERE BILL.PATREGNO = @patregno "
                                + " AND BILL.CLINIC_CODE = CLINIC.CLINIC_CODE "
                                + " AND CLINIC.CLINIC_CODE <> 'PNWCAFE' "
                                + " AND CLINIC.IS_CLINIC = 'T' "
                                + " ORDER BY BILL.BILL_DATETIME ";
                        cmd_mysql.Parameters.AddWithValue("@patregno", patregno);



                        using (MySqlDataReader reader = cmd_mysql.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    // A NULL duration means no certificate matched, and all three
                                    // certificate fields then show "-". Otherwise the count gets "
                                    // day" appended, giving for example "3 day".
                                    if (!reader.IsDBNull(reader.GetOrdinal("MC_DURATION")))
                                    {
                                        b_mc_duration = reader["MC_DURATION"].ToString() + " day";
                                        b_mc_date_from = reader["MC_DATE_FROM"].ToString();
                                        b_mc_date_until = reader["MC_DATE_UNTIL"].ToString();
                                    }
                                    else
                                    {
                                        b_mc_duration = "-";
                                        b_mc_date_from = "-";
                                        b_mc_date_until = "-";
                                    }

                                    // The diagnosis shown is the bill's when both agree, otherwise
                                    // the doctor's when it is non-empty, otherwise the bill's. For
                                    // example, bill "FEVER" with doctor "" gives "FEVER", and bill
                                    // "FEVER" with doctor "dengue" gives "DENGUE".
                                    if (reader["DIAGNOSIS"].ToString() == reader["DOC_DIAGNOSIS"].ToString())
                                    {
                                        b_diagnosis = reader["DIAGNOSIS"].ToString().ToUpper();
                                    }
                                    else if(reader["DOC_DIAGNOSIS"].ToString() != "")
                                    {
                                        b_diagnosis = reader["DOC_DIAGNOSIS"].ToString().ToUpper();
                                    }
                                    else
                                    {
                                        b_diagnosis = reader["DIAGNOSIS"].ToString().ToUpper();
                                    }

                                    items.Add(new bill(reader["BILL_REG_NO"].ToString(),
                                                            reader["CLINIC_CODE"].ToString(),
                                                            reader["BILL_DATE"].ToString(),
                                                            reader["CLINIC_NAME"].ToString(),
                                                            b_diagnosis,
                                                            b_mc_duration,
                                                            b_mc_date_from,
                                                            b_mc_date_until,
                                                            reader["DOCTOR_NAME"].ToString()
                                                            ));

                                    b_billregno_index = reader.GetOrdinal("BILL_REG_NO");
                                    b_clinicCode_index = reader.GetOrdinal("CLINIC_CODE");

                                }
                            }
                        }




                        // Same query against the live schema. The @patregno parameter added for
                        // the first query stays on the command, so only the text is replaced and
                        // the rows are appended to the same list.
                        cmd_mysql.CommandText = "SELECT BILL.BILL_REG_NO, "
                                + " BILL.CLINIC_CODE, "
                                + " DATE_FORMAT(BILL.BILL_DATETIME,'%d/%m/%Y')	AS BILL_DATE, "
                                + " CLINIC.NAME AS CLINIC_NAME, "
                                + " BILL.DIAGNOSIS, "
                                + " DATE_FORMAT(MEDICALCERT.DATE_FROM,'%d/%m/%Y')	AS MC_DATE_FROM, "
                                + " DATE_FORMAT(MEDICALCERT.DATE_UNTIL,'%d/%m/%Y')	AS MC_DATE_UNTIL, "
                                + " ((TO_DAYS(MEDICALCERT.DATE_UNTIL)-TO_DAYS(MEDICALCERT.DATE_FROM))+1) AS MC_DURATION, "
                                + " CONSULTATION.DIAGNOSIS AS DOC_DIAGNOSIS, "
                                + " CONSULTATION.DOCTOR_NAME "
                                + " FROM MEDINETXDB.CLINIC,MEDINETXDB.BILL "
                                + " LEFT JOIN MEDINETXDB.MEDICALCERT ON MEDICALCERT.GROUP_CODE = BILL.GROUP_CODE AND MEDICALCERT.CLINIC_CODE = BILL.CLINIC_CODE AND MEDICALCERT.RECEIPT_NO = BILL.MC_RECEIPT_NO "
                                + " LEFT JOIN MEDINETXDB.CONSULTATION ON CONSULTATION.REGISTRATION_ID = BILL.REGISTRATION_ID "
                                + " WHERE BILL.PATREGNO = @patregno "
                                + " AND BILL.CLINIC_CODE = CLINIC.CLINIC_CODE "
                                + " AND CLINIC.CLINIC_CODE <> 'PNWCAFE' "
                                + " AND CLINIC.IS_CLINIC = 'T' "
                                + " ORDER BY BILL.BILL_DATETIME ";



                        using (MySqlDataReader reader = cmd_mysql.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {

                                while (reader.Read())
                                {
                                    // Same certificate and diagnosis rules as for the archived
                                    // rows above, so both sources display alike.
                                    if (!reader.IsDBNull(reader.GetOrdinal("MC_DURATION")))
                                    {
                                        b_mc_duration = reader["MC_DURATION"].ToString() + " day";
                                        b_mc_date_from = reader["MC_DATE_FROM"].ToString();
                                        b_mc_date_until = reader["MC_DATE_UNTIL"].ToString();
                                    }
                                    else
                                    {
                                        b_mc_duration = "-";
                                        b_mc_date_from = "-";
                                        b_mc_date_until = "-";
                                    }

                                    if (reader["DIAGNOSIS"].ToString() == reader["DOC_DIAGNOSIS"].ToString())
                                    {
                                        b_diagnosis = reader["DIAGNOSIS"].ToString().ToUpper();
                                    }
                                    else if(reader["DOC_DIAGNOSIS"].ToString() != "")
                                    {
                                        b_diagnosis = reader["DOC_DIAGNOSIS"].ToString().ToUpper();
                                    }
                                    else
                                    {
                                        b_diagnosis = reader["DIAGNOSIS"].ToString().ToUpper();
                                    }

                                    items.Add(new bill(reader["BILL_REG_NO"].ToString(),
                                                            reader["CLINIC_CODE"].ToString(),
                                                            reader["BILL_DATE"].ToString(),
                                                            reader["CLINIC_NAME"].ToString(),
                                                            b_diagnosis,
                                                            b_mc_duration,
                                                            b_mc_date_from,
                                                            b_mc_date_until,
                                                            reader["DOCTOR_NAME"].ToString()
                                                            ));

                                    b_billregno_index = reader.GetOrdinal("BILL_REG_NO");
                                    b_clinicCode_index = reader.GetOrdinal("CLINIC_CODE");

                                }    
                            }
                        }
                    }
                }
            }
            catch
            {
            }


            {
                // This block runs even after an exception above, so the grid shows whatever rows
                // were collected before the failure, or an empty list.
                BindingSource bindingSource = new BindingSource(items, null);
                gridPrevBill.DataSource = bindingSource;

                // Columns are hidden only when there are rows, because an empty binding may give
                // the grid no columns at those indices.
                if (bindingSource.Count > 0)
                {
                    gridPrevBill.Columns[b_billregno_index].Visible = false;
                    gridPrevBill.Columns[b_clinicCode_index].Visible = false;
                }
            }



        }

        /// <summary>
        /// Shows the details and items of one earlier bill from the named schema. It returns true
        /// only when the bill exists there, and false when it does not or when any error occurs.
        /// BtnShowPrevConsClick relies on false to try the live schema next.
        /// </summary>
        private bool showPrevCons(string bill_reg_no, string clinic_code, string database)
        {
            
            try
            {
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand();
                    conn_mysql_medn.Open();








                    // The schema name is joined into the SQL text, since it cannot be bound as a
                    // parameter. Only the bill number and clinic code are bound.
                    cmd_mysql.CommandText = "SELECT BILL.BILL_TIME, "
                                            + " BILL.DIAGNOSIS, "
                                            + " CLINIC.NAME AS CLINIC_NAME, "
                                            + " CONSULTATION.DOCTOR_NAME, "
                                            + " CONSULTATION.DIAGNOSIS AS DOC_DIAGNOSIS "
                                            + " FROM " + database + ".CLINIC, " 
                                            + " " + database + ".BILL "
                                            + " LEFT JOIN " + database + ".CONSULTATION ON CONSULTATION.REGISTRATION_ID = BILL.REGISTRATION_ID "
                                            + " WHERE BILL.BILL_REG_NO = @bill_reg_no"
                                            + " AND BILL.CLINIC_CODE = @clinic_code "
                                            + " AND BILL.CLINIC_CODE = CLINIC.CLINIC_CODE ";
                    cmd_mysql.Parameters.AddWithValue("@bill_reg_no", bill_reg_no);
                    cmd_mysql.Parameters.AddWithValue("@clinic_code", clinic_code);
                    debugSQL.Text = cmd_mysql.CommandText;

                    MySqlDataReader reader = cmd_mysql.ExecuteReader();
                    if (reader.HasRows)
                    {
                        // The details group is made visible only when the bill is found.
                        grpPrevConsDetails.Visible = true;
                        while (reader.Read())
                        {

                            txtPrevConsDateTime.Text = reader["BILL_TIME"].ToString();
                            txtPrevConsDoctor.Text = reader["DOCTOR_NAME"].ToString();
                            txtPrevConsClinic.Text = reader["CLINIC_NAME"].ToString();

                            // The doctor's diagnosis is preferred here whenever it is non-empty,
                            // and the bill's diagnosis is used only as a fallback.
                            if (reader["DOC_DIAGNOSIS"].ToString() != "")
                            {
                                txtPrevConsDiagnosis.Text = reader["DOC_DIAGNOSIS"].ToString().ToUpper();
                            }
                            else 
                            {
                                txtPrevConsDiagnosis.Text = reader["DIAGNOSIS"].ToString().ToUpper();
                            }


                        }

                        // The items come from the same schema and clinic as the bill header just
                        // shown, and the result of the item lookup does not change this method's
                        // return value.
                        if (!showBillItem(bill_reg_no, clinic_code, gridPrevBillItem, database))
                        {
                            if (!showBillItem(bill_reg_no, clinic_code, gridPrevBillItem, database))
                            {
                            }
                        }

                    }
                    else
                    {
                        reader.Close();
                        return false;
                    }
                    reader.Close();
                    return true;

                }

            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// Binds the items of one bill to gridTarget and returns true when at least one item row
        /// was read. Rows whose item type is CD or DIS in MASTER_TRANS_ITEM are left out by the
        /// query.
        /// </summary>
        private bool showBillItem(string bill_reg_no, string clinic_code, DataGridView gridTarget, string database)
        {
            // Counts rows read, so the return value reflects items found even though the binding
            // is also made for zero rows.
            int b_counter = 0;
            try
            {
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand();
                    conn_mysql_medn.Open();

                    cmd_mysql.CommandText = "SELECT BILL_ITEM.CLINIC_CODE, "
                                 + " BILL_ITEM.BILL_REG_NO, "
                                 + " BILL_ITEM.BILL_ITEM_NO, "
                                 + " DATE_FORMAT(BILL_ITEM.TRANS_DATE,'%d/%m/%Y') AS DATE, "
                                 + " BILL_ITEM.ITEM_CODE,"
                                 + " MASTER_TRANS_ITEM.ITEM_DESC,"
                                 + " ROUND(MASTER_TRANS_ITEM.PACKING) AS PACKING,"
                                 + " MASTER_TRANS_ITEM.NEW_MEASURE_UNIT,"
                                 + " ROUND(BILL_ITEM.QUANTITY) AS QUANTITY"
                                 + " FROM " + database + ".BILL_ITEM, " + database + ".MASTER_TRANS_ITEM "
                                 + " WHERE BILL_ITEM.BILL_REG_NO = @bill_reg_no"
                                 + " AND BILL_ITEM.CLINIC_CODE = @clinic_code"
                                 + " AND BILL_ITEM.ITEM_CODE = MASTER_TRANS_ITEM.ITEM_CODE AND MASTER_TRANS_ITEM.TYPE_CODE <> 'CD' AND MASTER_TRANS_ITEM.TYPE_CODE <> 'DIS' "
                                 + " ORDER BY BILL_ITEM.BILL_ITEM_NO";
                    cmd_mysql.Parameters.AddWithValue("@bill_reg_no", bill_reg_no);
                    cmd_mysql.Parameters.AddWithValue("@clinic_code", clinic_code);

                    ArrayList billitems = new ArrayList();
                    MySqlDataReader reader = cmd_mysql.ExecuteReader();
                    if (reader.HasRows)
                    {
                        // The previous-consultation group is made visible whenever items are
                        // found, also when gridTarget is the current bill's grid.
                        grpPrevConsDetails.Visible = true;
                        while (reader.Read())
                        {
                            b_counter++;
                            billitems.Add(new billitem  (reader["CLINIC_CODE"].ToString(),
                                                        reader["BILL_REG_NO"].ToString(),
                                                        reader["BILL_ITEM_NO"].ToString(),
                                                        reader["DATE"].ToString(),
                                                        reader["ITEM_CODE"].ToString(),
                                                        reader["ITEM_DESC"].ToString(),
                                                        reader["PACKING"].ToString() + " x " + reader["QUANTITY"].ToString() + " " + reader["NEW_MEASURE_UNIT"].ToString()
                                                        ));
                        }
                    }

                    // The old binding is dropped before the new list is attached, so the grid
                    // never keeps the previous bill's rows.
                    gridTarget.DataSource = null;
                    BindingSource bindingSourceBillItem = new BindingSource(billitems, null);
                    gridTarget.DataSource = bindingSourceBillItem;

                    if (bindingSourceBillItem.Count > 0)
                    {
                        // Column indices are taken from the reader's column ordinals while it is
                        // still open, and these columns are hidden from view.
                        gridTarget.Columns[reader.GetOrdinal("DATE")].Visible = false;
                        gridTarget.Columns[reader.GetOrdinal("CLINIC_CODE")].Visible = false;
                        gridTarget.Columns[reader.GetOrdinal("BILL_REG_NO")].Visible = false;
                        gridTarget.Columns[reader.GetOrdinal("BILL_ITEM_NO")].Visible = false;
                        gridTarget.Columns[reader.GetOrdinal("ITEM_CODE")].Visible = false;
                    }

                    reader.Close();
                }

            }
            catch
            {
                // The grid is emptied so that no earlier bill's items stay shown as this one's.
                gridTarget.DataSource = null;
            }

            // False covers both an empty bill and a failed query, since b_counter stays 0 in both
            // cases.
            if (b_counter > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the paymaster panel's name, address and remarks, then its six guide sections, and
        /// only then shows the guide group. A failure anywhere, including inside getPanelGuide,
        /// leaves the group hidden as clearPanel set it.
        /// </summary>
        private void showPanel(string panelcode)
        {
            try
            {
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    using (MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand())
                    {
                        conn_mysql_medn.Open();

                        cmd_mysql.CommandText = "SELECT PANEL.* "
                                     + " FROM PANEL "
                                     + " WHERE PANEL.PANEL_CODE= @panelcode ";
                        cmd_mysql.Parameters.AddWithValue("@panelcode", panelcode);



                        using (MySqlDataReader reader = cmd_mysql.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    // Both the front field and the panel tab receive the name,
                                    // overwriting the paymaster name that selectPatient put in
                                    // panelNameFront.
                                    panelNameFront.Text = reader["NAME"].ToString();
                                    panelName.Text = panelNameFront.Text ;
                                    // The address parts are joined with single spaces, so empty
                                    // parts leave doubled spaces.
                                    panelAddress.Text = reader["ADDRESS"].ToString() + " " +
                                                         reader["ADDRESS2"].ToString() + " " +
                                                         reader["POSTCODE"].ToString() + " " +
                                                         reader["CITY"].ToString() + " " +
                                                         reader["STATE"].ToString();
                                    panelRemarks.Text = reader["REMARKS"].ToString();

                                }
                            }
                        }

                        // Each section opens its own connection through getPanelGuide, so these
                        // six calls mean six more round trips after the panel query.
                        txtCoverage.Text = getPanelGuide(panelcode, "COVERAGES");
                        txtProcedure.Text = getPanelGuide(panelcode, "PROCEDURES");
                        txtEntitlement.Text = getPanelGuide(panelcode, "ENTITLEMENTS");
                        txtReferCases.Text = getPanelGuide(panelcode, "REF_CASES");
                        txtCharges.Text = getPanelGuide(panelcode, "CHARGES");
                        txtBranches.Text = getPanelGuide(panelcode, "BRANCHES");

                        grpPanelGuide.Visible = true;

                       
                    }
                }
            }
            catch
            {
            }



        }

        /// <summary>
        /// Returns one section of a panel's guide, its lines joined, or "" when it has none.
        /// </summary>
        private string getPanelGuide(string panelcode, string section)
        {
            // getPanelGuide has no try block, so a database error reaches the caller, which here
            // is showPanel's catch.
            string guide = "";
            using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
            {
                using (MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand())
                {
                    conn_mysql_medn.Open();
                    cmd_mysql.CommandText = "SELECT DESCRIPTION FROM PANEL_GUIDE WHERE PANEL_CODE = @panelcode AND SECTION = @section ORDER BY PANEL_GUIDE_ID";
                    cmd_mysql.Parameters.AddWithValue("@panelcode", panelcode);
                    cmd_mysql.Parameters.AddWithValue("@section", section);
                    using (MySqlDataReader reader = cmd_mysql.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each line gets a CRLF so that a multi-line text box shows one entry
                            // per line, in PANEL_GUIDE_ID order.
                            guide += reader["DESCRIPTION"].ToString() + "\r\n";
                        }
                    }
                }
            }
            // TrimEnd removes the last CRLF, and also any trailing spaces of the last line. For
            // example, "A" and "B" give "A\r\nB\r\n", which becomes "A\r\nB".
            return guide.TrimEnd();
        }

        private void BtnSelectPatientClick(object sender, EventArgs e)
        {
            // CurrentRow is null when the queue grid is empty or has no current row, and then
            // nothing is loaded.
            if (gridQueue.CurrentRow != null)
            {
                selectPatient(((queue)gridQueue.CurrentRow.DataBoundItem).REGISTRATION_ID);
            }
        }

        private void BtnShowPrevConsClick(object sender, EventArgs e)
        {
            if (gridPrevBill.CurrentRow != null)
            {
                // The history lists archive and live visits, so a bill not in the archive is
                // looked up in the live database.
                bill b = (bill)gridPrevBill.CurrentRow.DataBoundItem;
                // A bill present in both schemas is shown from the archive, because the live
                // lookup runs only when the first call returns false.
                if (!showPrevCons(b.BILL_REG_NO, b.CLINIC_CODE, "MEDINETXDB_BACKUP"))
                {
                    showPrevCons(b.BILL_REG_NO, b.CLINIC_CODE, "MEDINETXDB");
                }
            }
        }

        private void BtnPanelDetailClick(object sender, EventArgs e)
        {
            // panelCode was filled by selectPatient, so this shows the panel of the current
            // patient's registration.
            showPanel(panelCode.Text);
            ctlPatientDetails.SelectedTab = tabPanel;
        }

        /// <summary>
        /// Writes the editable contact, country, allergy and remarks fields back to PATIENT for the
        /// displayed registration number, recording the signed-in doctor's ID and the server time.
        /// </summary>
        private void BtnSaveInfoClick(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand();
                    conn_mysql_medn.Open();
                    cmd_mysql.CommandText = "UPDATE PATIENT SET HOME_ADDRESS = @address, HOME_ADDRESS2 = @address2, CITY = @city, POSTCODE = @postcode, "
                                + " STATE = @state, COUNTRY = @country, HOME_PHONE = @homephone, MOBILE_PHONE = @mobilephone, NATIONALITY = @nationality, "
                                + " ALLERGY = @allergy, REMARKS = @remarks, UPDATE_DATETIME = NOW(), UPDATE_STAFFID = @staffid "
                                + " WHERE PATREGNO = @patregno";
                    cmd_mysql.Parameters.AddWithValue("@address", patientHOMEADDRESS.Text);
                    cmd_mysql.Parameters.AddWithValue("@address2", patientHOMEADDRESS2.Text);
                    cmd_mysql.Parameters.AddWithValue("@city", patientCITY.Text);
                    cmd_mysql.Parameters.AddWithValue("@postcode", patientPOSTCODE.Text);
                    cmd_mysql.Parameters.AddWithValue("@state", patientSTATE.Text);
                    cmd_mysql.Parameters.AddWithValue("@country", getCountry(patientCOUNTRY));
                    cmd_mysql.Parameters.AddWithValue("@homephone", patientHOMEPHONE.Text);
                    cmd_mysql.Parameters.AddWithValue("@mobilephone", patientMOBILEPHONE.Text);
                    cmd_mysql.Parameters.AddWithValue("@nationality", getCountry(patientNATIONALITY));
                    cmd_mysql.Parameters.AddWithValue("@allergy", patientALLERGIES.Text);
                    cmd_mysql.Parameters.AddWithValue("@remarks", patientREMARKS.Text);
                    cmd_mysql.Parameters.AddWithValue("@staffid", currDoctorID.Text);
                    cmd_mysql.Parameters.AddWithValue("@patregno", patientPATREGNO.Text);
                    // The update date and the message are set only when the server reports at
                    // least one affected row; otherwise nothing is shown.
                    if (cmd_mysql.ExecuteNonQuery() > 0)
                    {
                        // The displayed date is the client's date, in the same day/month/year form
                        // the query uses, while the stored value comes from the server's NOW().
                        patientUPDATEDATE.Text = DateTime.Now.ToString("dd/MM/yyyy");
                        showMessage("Patient info saved [ " + patientPATREGNO.Text + " ].");
                    }
                }
            }
            catch
            {
                showMessage(strDBConnectError);
            }
        }

        /// <summary>
        /// Writes the diagnosis text and the signed-in doctor's name to the consultation of the
        /// current registration, creating the row when none exists.
        /// </summary>
        private void BtnUpdateDiagnosisClick(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection conn_mysql_medn = new MySqlConnection(conn_MEDN))
                {
                    MySqlCommand cmd_mysql = conn_mysql_medn.CreateCommand();
                    conn_mysql_medn.Open();
                    cmd_mysql.CommandText = "UPDATE CONSULTATION SET DIAGNOSIS = @diagnosis, DOCTOR_NAME = @doctor_name WHERE REGISTRATION_ID = @reg_id";
                    cmd_mysql.Parameters.AddWithValue("@diagnosis", consDIAGNOSIS.Text);
                    cmd_mysql.Parameters.AddWithValue("@doctor_name", currDoctorName.Text);
                    cmd_mysql.Parameters.AddWithValue("@reg_id", REGISTRATION_ID.Text);
                    // Zero affected rows leads to the insert, reusing the three parameters already
                    // bound.
                    if (cmd_mysql.ExecuteNonQuery() == 0)
                    {
                        // selectPatient allows the update before any consultation row exists.
                        cmd_mysql.CommandText = "INSERT INTO CONSULTATION(REGISTRATION_ID, DOCTOR_NAME, DIAGNOSIS) VALUES(@reg_id, @doctor_name, @diagnosis)";
                        cmd_mysql.ExecuteNonQuery();
                    }
                    // The recorded doctor becomes the signed-in one, matching what was just
                    // written.
                    patientDOCTOR_NAME.Text = currDoctorName.Text;
                    showMessage("Diagnosis updated [ Reg ID : " + REGISTRATION_ID.Text + " ].");
                }
            }
            catch
            {
                showMessage(strDBConnectError);
            }
        }

        private void BtnGetAgeClick(object sender, EventArgs e)
        {
            try
            {
                // The NRIC begins with the date of birth as YYMMDD; a year past this one is of
                // the last century.
                int yy = int.Parse(patientID.Text.Substring(0, 2));
                // For example, yy = 85 gives 2085, which is later than the current year, so 1900 +
                // 85 is used, while yy = 05 gives 2005.
                int year = (2000 + yy > DateTime.Today.Year) ? 1900 + yy : 2000 + yy;
                // An ID shorter than six characters, non-digits or an impossible month or day
                // throws, and that is reported by the catch below.
                DateTime dob = new DateTime(year, int.Parse(patientID.Text.Substring(2, 2)), int.Parse(patientID.Text.Substring(4, 2)));
                int age = DateTime.Today.Year - dob.Year;
                // This subtracts one year when this year's birthday has not yet come. For example,
                // someone born on the 1st of month 12, on a day in month 6, gets one year less
                // than the plain year difference.
                if (dob > DateTime.Today.AddYears(-age))
                {
                    age--;
                }
                patientDOB.Text = dob.ToString("dd/MM/yyyy");
                patientAGE.Text = age + " years";
                patientDOB2.Text = patientDOB.Text;
                patientAGE2.Text = patientAGE.Text;
            }
            catch
            {
                showMessage("No date of birth in " + patientID.Text + ".");
            }
        }

        private void BtnCallClick(object sender, EventArgs e)
        {
            // Passes the patient's name and the signed-in doctor's name to
            // frontDisplay.callPatient.
            frontDisplay.callPatient(patientNAME.Text, currDoctorName.Text);
            showMessage("Calling " + patientNAME.Text + "..");
        }

        //===============================================
        //	REFERRAL LETTER
        //===============================================

        /// <summary>
        /// Enables the Rendatix department and doctor lists, or the other hospital's fields.
        /// </summary>
        private void toggleReferral(bool rendatix)
        {
            grpRendatix.Enabled = rendatix;
            grpOtherHosp.Enabled = !rendatix;
        }

        private void RadRefRendatixCheckedChanged(object sender, EventArgs e)
        {
            // The event fires both when the button is checked and when it is unchecked, so passing
            // Checked keeps the two groups in step either way.
            toggleReferral(radRefRendatix.Checked);
        }

        private void ReferTOHOSPENDEPTSelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every department change, including when clearReferral sets index 0 and that
            // changes the selection.
            updateDoctorList();
        }

        private void BtnPreviewLetterClick(object sender, EventArgs e)
        {
            // The preview renders pages through printDoc's PrintPage handler, the same drawing
            // path that printing uses.
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.Document = printDoc;
            preview.ShowDialog();
        }

        private void BtnPrintLetterClick(object sender, EventArgs e)
        {
            try
            {
                // Print raises the PrintPage handler, so an error while drawing, such as a
                // non-numeric area box, also ends up in the catch below.
                printDoc.Print();
                referralPrintStatus.Text = "Letter sent to printer " + printDoc.PrinterSettings.PrinterName + ".";
            }
            catch (Exception ex)
            {
                referralPrintStatus.Text = "Printing failed : " + ex.Message;
            }
        }

        /// <summary>
        /// Draws the referral letter in the area that referralTextLeft, Top, Width and Height give,
        /// in hundredths of an inch.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The sender line is rebuilt each time a page is drawn, so it always names the doctor
            // signed in at print time.
            referFROMNAME.Text = currDoctorName.Text + " (MMC No : " + currDoctorMMC.Text + ")\n" + clinicName.Text;
            string to;
            if (radRefRendatix.Checked)
            {
                // A Rendatix referral is addressed to the chosen doctor and department; otherwise
                // the free-text department and hospital are used.
                to = referTOHOSPENDOCTOR.Text + "\n" + referTOHOSPENDEPT.Text + "\nRendatix";
            }
            else
            {
                to = referTODEPT.Text + "\n" + referTOHOSPITAL.Text;
            }
            // The letter date uses the day number, the full month name and a four-digit year, and
            // the ID line reuses lblID's text so that it names the kind of ID shown.
            string letter = DateTime.Now.ToString("d MMMM yyyy") + "\n\nTo :\n" + to
                            + "\n\nRe : " + patientNAME.Text + "\n" + lblID.Text + " " + patientID.Text + "\nAge : " + patientAGE.Text
                            + "\n\n" + referCONTENTS.Text + "\n\nFrom :\n" + referFROMNAME.Text;
            // float.Parse throws when any of the four boxes is empty or not a number.
            RectangleF area = new RectangleF(float.Parse(referralTextLeft.Text), float.Parse(referralTextTop.Text),
                                             float.Parse(referralTextWidth.Text), float.Parse(referralTextHeight.Text));
            using (Font font = new Font("Arial", 11))
            {
                // Drawing into a rectangle wraps the text within its width and cuts off anything
                // below its height, so a long letter does not spill past the area.
                e.Graphics.DrawString(letter, font, Brushes.Black, area);
            }
        }
    }
}

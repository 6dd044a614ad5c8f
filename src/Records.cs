using System;

namespace DMS_v2
{
	/// <summary>
	/// A country, for the country and nationality combo boxes.
	/// </summary>
	public class country
	{
		public country(string name, string code)
		{
			NAME = name;
			CODE = code;
		}
		
		public string NAME { get; private set; }
		public string CODE { get; private set; }
	}
	
	/// <summary>
	/// A named code, for the Rendatix department and doctor combo boxes.
	/// </summary>
	public class record
	{
		public record(string name, string code)
		{
			NAME = name;
			CODE = code;
		}
		
		public string NAME { get; private set; }
		public string CODE { get; private set; }
	}
	
	/// <summary>
	/// One row of the patient queue. The grid hides the first column, REGISTRATION_ID.
	/// </summary>
	public class queue
	{
		public queue(string registration_id, string status, string date, string time, string name, string patregno, string doctor_name, string paymaster_code)
		{
			REGISTRATION_ID = registration_id;
			STATUS = status;
			DATE = date;
			TIME = time;
			NAME = name;
			PATREGNO = patregno;
			DOCTOR_NAME = doctor_name;
			PAYMASTER_CODE = paymaster_code;
		}
		
		public string REGISTRATION_ID { get; private set; }
		public string STATUS { get; private set; }
		public string DATE { get; private set; }
		public string TIME { get; private set; }
		public string NAME { get; private set; }
		public string PATREGNO { get; private set; }
		public string DOCTOR_NAME { get; private set; }
		public string PAYMASTER_CODE { get; private set; }
	}
	
	/// <summary>
	/// One past visit. The properties keep the order of showBill's SELECT, whose column ordinals
	/// pick the grid columns to hide.
	/// </summary>
	public class bill
	{
		public bill(string bill_reg_no, string clinic_code, string bill_date, string clinic_name, string diagnosis, string mc_duration, string mc_date_from, string mc_date_until, string doctor_name)
		{
			BILL_REG_NO = bill_reg_no;
			CLINIC_CODE = clinic_code;
			BILL_DATE = bill_date;
			CLINIC_NAME = clinic_name;
			DIAGNOSIS = diagnosis;
			MC_DURATION = mc_duration;
			MC_DATE_FROM = mc_date_from;
			MC_DATE_UNTIL = mc_date_until;
			DOCTOR_NAME = doctor_name;
		}
		
		public string BILL_REG_NO { get; private set; }
		public string CLINIC_CODE { get; private set; }
		public string BILL_DATE { get; private set; }
		public string CLINIC_NAME { get; private set; }
		public string DIAGNOSIS { get; private set; }
		public string MC_DURATION { get; private set; }
		public string MC_DATE_FROM { get; private set; }
		public string MC_DATE_UNTIL { get; private set; }
		public string DOCTOR_NAME { get; private set; }
	}
	
	/// <summary>
	/// One bill item. The properties keep the order of showBillItem's SELECT, whose column
	/// ordinals pick the grid columns to hide.
	/// </summary>
	public class billitem
	{
		public billitem(string clinic_code, string bill_reg_no, string bill_item_no, string date, string item_code, string item_desc, string quantity)
		{
			CLINIC_CODE = clinic_code;
			BILL_REG_NO = bill_reg_no;
			BILL_ITEM_NO = bill_item_no;
			DATE = date;
			ITEM_CODE = item_code;
			ITEM_DESC = item_desc;
			QUANTITY = quantity;
		}
		
		public string CLINIC_CODE { get; private set; }
		public string BILL_REG_NO { get; private set; }
		public string BILL_ITEM_NO { get; private set; }
		public string DATE { get; private set; }
		public string ITEM_CODE { get; private set; }
		public string ITEM_DESC { get; private set; }
		public string QUANTITY { get; private set; }
	}
}

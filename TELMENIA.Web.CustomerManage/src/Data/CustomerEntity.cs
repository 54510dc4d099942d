/*
 * Carries one customer's fields as a PersistableObjectSet, so CustomerManager can fill it and pass
 * it to a SqlPersistenceContainer. The same type serves as the payload for insert and update, as
 * the key holder for delete and detail lookups, and as the holder of select results in ResultSet.
 * FinalizeData names the first result table Customers, which GetAllCustomers does before it
 * returns that table.
 */
using System;
using System.Data;
using GW.CMPServices;

namespace TELMENIA.Web.CustomerManage.Data
{
	public class CustomerEntity : PersistableObjectSet
	{
		/// <summary>
		/// Key for delete, update and detail lookups. It stays 0 unless set, as on insert.
		/// </summary>
		private Int64 m_CustomerID;
		private string m_CustomerName;
		private string m_WebSite;
		private string m_Email;
		private string m_CustomerKey;
		private string m_Country;
		private string m_IDD;
		/// <summary>
		/// Int fields such as this one stay 0 when a caller leaves them unset.
		/// </summary>
		private int m_Salary;
		private int m_EmployeeNum;
		private string m_Province;
		private string m_CityNo;
		private string m_City;
		private string m_ZIP;
		private string m_Address;
		private string m_Tel;
		private string m_Fax;
		private string m_Profession;
		private string m_CustomerSource;
		private string m_CustomerType;
		private string m_CustomerState;
		/// <summary>
		/// Left at DateTime.MinValue unless assigned, and UpdateCustomer never sets it.
		/// </summary>
		private DateTime m_CreateDate;
		private string m_CreateName;
		public CustomerEntity()
		{

		}
		/// <summary>
		/// Applies the static renaming to the inherited internalData set, so a select must already
		/// have filled that set with at least one table.
		/// </summary>
		public override void FinalizeData()
		{
			FinalizeData(internalData);
		}

	    /// <summary>
	    /// Renames the first table to Customers. It throws IndexOutOfRangeException if the set has
	    /// no tables and NullReferenceException if data is null.
	    /// </summary>
	    public static void FinalizeData(DataSet data)
		{
			data.Tables[0].TableName = "Customers";
		}

		/// <summary>
		/// This property and every one after it is a plain getter and setter pair with no
		/// validation. Null strings pass straight through to the container.
		/// </summary>
		public Int64 CustomerID
		{
			get
			{
				return this.m_CustomerID;
			}
			set
			{
				this.m_CustomerID=value;
			}
		}
		public string CustomerName
		{
			get
			{
				return this.m_CustomerName;
			}
			set
			{
				this.m_CustomerName=value;
			}
		}
		public string WebSite
		{
			get
			{
				return this.m_WebSite;
			}
			set
			{
				this.m_WebSite=value;
			}
		}
		public string Email
		{
			get
			{
				return this.m_Email;
			}
			set
			{
				this.m_Email=value;
			}
		}
		public string CustomerKey
		{
			get
			{
				return this.m_CustomerKey;
			}
			set
			{
				this.m_CustomerKey=value;
			}
		}
		public string Country
		{
			get
			{
				return this.m_Country;
			}
			set
			{
				this.m_Country=value;
			}
		}
		public string IDD
		{
			get
			{
				return this.m_IDD;
			}
			set
			{
				this.m_IDD=value;
			}
		}
		public int Salary
		{
			get
			{
				return this.m_Salary;
			}
			set
			{
				this.m_Salary=value;
			}
		}
		public int EmployeeNum
		{
			get
			{
				return this.m_EmployeeNum;
			}
			set
			{
				this.m_EmployeeNum=value;
			}
		}
		public string Province
		{
			get
			{
				return this.m_Province;
			}
			set
			{
				this.m_Province=value;
			}
		}
		public string CityNo
		{
			get
			{
				return this.m_CityNo;
			}
			set
			{
				m_CityNo=value;
			}
		}
		public string City
		{
			get
			{
				return this.m_City;
			}
			set
			{
				this.m_City=value;
			}
		}
		public string ZIP
		{
			get
			{
				return this.m_ZIP;
			}
			set
			{
				this.m_ZIP=value;
			}
		}
		public string Address
		{
			get
			{
				return this.m_Address;
			}
			set
			{
				this.m_Address=value;
			}
		}
		public string Tel
		{
			get
			{
				return this.m_Tel;
			}
			set
			{
				this.m_Tel=value;
			}
		}
		public string Fax
		{
			get
			{
				return this.m_Fax;
			}
			set
			{
				this.m_Fax=value;
			}
		}
		public string Profession
		{
			get
			{
				return this.m_Profession;
			}
			set
			{
				this.m_Profession=value;
			}
		}
		public string CustomerSource
		{
			get
			{
				return this.m_CustomerSource;
			}
			set
			{
				this.m_CustomerSource=value;
			}
		}
		public string CustomerType
		{
			get
			{
				return this.m_CustomerType;
			}
			set
			{
				this.m_CustomerType=value;
			}
		}
		public string CustomerState
		{
			get
			{
				return this.m_CustomerState;
			}
			set
			{
				this.m_CustomerState=value;
			}
		}
		public DateTime CreateDate
		{
			get
			{
				return this.m_CreateDate;
			}
			set
			{
				this.m_CreateDate=value;
			}
		}
		public string CreateName
		{
			get
			{
				return this.m_CreateName;
			}
			set
			{
				this.m_CreateName=value;
			}
		}
	}
}

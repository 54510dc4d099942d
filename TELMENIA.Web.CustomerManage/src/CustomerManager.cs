/*
 * Wraps customer create, read, update and delete in static methods. Each call builds a fresh
 * SqlPersistenceContainer from a map in CMPConfigurationHandler.ContainerMaps and a fresh
 * CustomerEntity. It copies the arguments onto the entity and hands the entity to the container,
 * so no state is kept between calls. The container maps must be loaded before any method runs, as
 * the unit test's constructor does.
 */
using System;
using System.Data;
using System.Diagnostics;
using GW.CMPServices;
using TELMENIA.Web.CustomerManage.Data;
using CYDAREL.MonitorServices;
using CYDAREL.MonitorServices.Logging;

namespace TELMENIA.Web.CustomerManage
{
	public class CustomerManager
	{
		/// <summary>
		/// Creates one customer row from the given values. A failure is traced by customer name and
		/// then rethrown as a plain Exception whose message depends on the error id that
		/// GWException gives the failure. The original exception is kept as the inner exception.
		/// </summary>
		public static void AddCustomer(string CustomerName,string WebSite,string Email,string CustomerKey, string Country,string IDD,int Salary,int EmployeeNum,string Province,string CityNo,string City,string ZIP,string Address,string Tel,string Fax,string Profession,string CustomerSource,string CustomerType,string CustomerState, DateTime CreateDate, string CreateName)
		{
		
			//添加一个实例
			SqlPersistenceContainer cont = new SqlPersistenceContainer(CMPConfigurationHandler.ContainerMaps["Customer"]);
			CustomerEntity cust = new CustomerEntity();
			cust.CustomerName=CustomerName;
			cust.WebSite=WebSite;
			cust.Email=Email;
			cust.CustomerKey=CustomerKey;
			cust.Country=Country;
			cust.IDD=IDD;
			cust.Salary=Salary;
			cust.EmployeeNum=EmployeeNum;
			cust.Province=Province;
			cust.CityNo=CityNo;
			cust.City=City;
			cust.ZIP=ZIP;
			cust.Address=Address;
			cust.Tel=Tel;
			cust.Fax=Fax;
			cust.Profession=Profession;
			cust.CustomerSource=CustomerSource;
			cust.CustomerType=CustomerType;
			cust.CustomerState=CustomerState;
			cust.CreateDate=CreateDate;
			cust.CreateName=CreateName;
            
			try
			{
				cont.Insert(cust);

			}
			catch (Exception ex)
			{
				GWTrace.Trace(TraceLevel.Error,"添加{0}到数据库的时候出错了",cust.CustomerName);
				GWException cEx = new GWException(GWExceptionMessages.ExceptionFromDataBase,ex,cust,"添加");
				// The error id picks the message. A positive id such as 5 gives the
				// required-fields message, exactly -1 gives the database-service message, and 0 or
				// any other negative such as -2 gives the maintenance message.
				if(cEx.GWErrorId>0)
					throw new Exception("可能是你没有给客户填写必须填写的值，所以出错了",ex);
				else if(cEx.GWErrorId==-1)
					throw new Exception("数据库出错了，请检查数据库服务是否已经打开",ex);
				else
					throw new Exception("系统正在维护，请稍后访问",ex);
			}
		}

		/// <summary>
		/// Selects through the "Customer" map with no fields set on the entity and returns the
		/// first result table.
		/// </summary>
		public static DataTable GetAllCustomers()
		{

			SqlPersistenceContainer cont = new SqlPersistenceContainer(CMPConfigurationHandler.ContainerMaps["Customer"]);
			CustomerEntity cust = new CustomerEntity();
			cont.Select(cust);
		    // Renames the first table to Customers before it is returned.
		    cust.FinalizeData();
			return cust.ResultSet.Tables[0];
		}


		/// <summary>
		/// Looks up one customer through the separate "CustomerDetail" map, keyed by customerID. It
		/// returns the entity itself rather than a table, and FinalizeData is not called here.
		/// </summary>
		public static CustomerEntity GetCustomerDetail(long customerID)
		{

			SqlPersistenceContainer cont = new SqlPersistenceContainer(CMPConfigurationHandler.ContainerMaps["CustomerDetail"]);
			CustomerEntity cust = new CustomerEntity();
			cust.CustomerID =customerID; 
			cont.Select(cust);
			return cust;
		}


		/// <summary>
		/// Deletes by customerID alone, and any container error reaches the caller unwrapped.
		/// </summary>
		public static void DeleteCustomer(long customerID)
		{
			SqlPersistenceContainer cont = new SqlPersistenceContainer(CMPConfigurationHandler.ContainerMaps["Customer"]);
			CustomerEntity cust = new CustomerEntity();
			cust.CustomerID =customerID;
			cont.Delete(cust);
		}

		/// <summary>
		/// Writes every editable field of the customer keyed by CustomerID. CreateDate and
		/// CreateName are not assigned here. A failure is rethrown as a GWException, without the
		/// tracing that AddCustomer does.
		/// </summary>
		public static void UpdateCustomer(string CustomerName,string WebSite,string Email,string CustomerKey, string Country,string IDD,int Salary,int EmployeeNum,string Province,string CityNo,string City,string ZIP,string Address,string Tel,string Fax,string Profession,string CustomerSource,string CustomerType,string CustomerState, long CustomerID)
		{
		
			SqlPersistenceContainer cont = new SqlPersistenceContainer(CMPConfigurationHandler.ContainerMaps["Customer"]);
			CustomerEntity cust = new CustomerEntity();
			cust.CustomerName=CustomerName;
			cust.WebSite=WebSite;
			cust.Email=Email;
			cust.CustomerKey=CustomerKey;
			cust.Country=Country;
			cust.IDD=IDD;
			cust.Salary=Salary;
			cust.EmployeeNum=EmployeeNum;
			cust.Province=Province;
			cust.CityNo=CityNo;
			cust.City=City;
			cust.ZIP=ZIP;
			cust.Address=Address;
			cust.Tel=Tel;
			cust.Fax=Fax;
			cust.Profession=Profession;
			cust.CustomerSource=CustomerSource;
			cust.CustomerType=CustomerType;
			cust.CustomerState=CustomerState;
			cust.CustomerID=CustomerID;
			try
			{
				cont.Update(cust);

			}
			catch(Exception ex)
			{
				throw new GWException(GWExceptionMessages.ExceptionFromDataBase,ex);
			}


		}
	}
}

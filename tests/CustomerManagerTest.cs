/*
 * Runs CustomerManager's add, read, update and delete against the database that the assembly-wide
 * setup configures, and each test creates its own customer. TestSetup is declared outside any
 * namespace, so it applies to every fixture in the assembly. Its WithoutDatabase helper lets a
 * test see how the code fails when no server answers.
 */
using System;
using System.Data;
using GW.ConfigurationServices;
using NUnit.Framework;
using TELMENIA.Web.CustomerManage;
using TELMENIA.Web.CustomerManage.Data;

/// <summary>
/// Sets up the data source and mappings for every fixture, as CustomerNUnitTest's constructor does.
/// </summary>
[SetUpFixture]
public class TestSetup
{
	[OneTimeSetUp]
	public void Init()
	{
		// The instance is dropped, since only its constructor's configuration work is wanted.
		new CustomerNUnitTest();
	}

	/// <summary>
	/// Runs the action with the data source pointing at no server, then puts it back.
	/// </summary>
	public static void WithoutDatabase(Action action)
	{
		string dataSource = SiteProfile.DefaultDataSource;
		SiteProfile.DefaultDataSource = "server=127.0.0.1;port=1;database=TelmeNia;uid=telmenia;pwd=telmenia";
		try
		{
			action();
		}
		finally
		{
			// Restored in finally so that a failing assertion inside the action does not leave
			// later tests without a database.
			SiteProfile.DefaultDataSource = dataSource;
		}
	}
}

namespace TELMENIA.Web.CustomerManage
{
	[TestFixture]
	public class CustomerManagerTest
	{
		private static void Add(string name)
		{
			CustomerManager.AddCustomer(name, "http://www.sample-company.example", "contact@mail.example", "示例", "中国", "086", 500, 20,
				"河北省", "0311", "石家庄", "050011", "石家庄市示例路1号", "0311-5550000", "0311-5550001",
				"网站制作", "报纸杂志", "重点客户", "发展中", DateTime.Now, "测试用户");
		}

		/// <summary>
		/// Adds a customer with a new name and returns its id, found in the list.
		/// </summary>
		private static long AddNew(out string name)
		{
			// The GUID in N format adds 32 hex digits, so the name is new on each run and holds no
			// quote that would break the filter below.
			name = "测试客户" + Guid.NewGuid().ToString("N");
			Add(name);
			// Indexing [0] throws if the add left no matching row.
			return (long)CustomerManager.GetAllCustomers().Select("CustomerName = '" + name + "'")[0]["CustomerID"];
		}

		[Test]
		public void GetCustomerDetailFillsTheEntity()
		{
			string name;
			long id = AddNew(out name);
			CustomerEntity cust = CustomerManager.GetCustomerDetail(id);
			Assert.AreEqual(id, cust.CustomerID);
			Assert.AreEqual(name, cust.CustomerName);
			Assert.AreEqual(500, cust.Salary);
			Assert.AreEqual("0311-5550001", cust.Fax);
			Assert.AreEqual("发展中", cust.CustomerState);
		}

		[Test]
		public void UpdateCustomerKeepsCreateDateAndName()
		{
			string name;
			long id = AddNew(out name);
			CustomerEntity before = CustomerManager.GetCustomerDetail(id);
			// The update takes no creation date or creator, so those must survive from the add.
			CustomerManager.UpdateCustomer(name + "改", "", "", "", "中国", "086", 800, 30, "北京", "010", "北京", "100000", "新地址", "", "",
				"软件开发", "网络", "普通客户", "已成交", id);
			CustomerEntity after = CustomerManager.GetCustomerDetail(id);
			Assert.AreEqual(name + "改", after.CustomerName);
			Assert.AreEqual(800, after.Salary);
			Assert.AreEqual("新地址", after.Address);
			Assert.AreEqual("已成交", after.CustomerState);
			Assert.AreEqual(before.CreateDate, after.CreateDate);
			Assert.AreEqual("测试用户", after.CreateName);
		}

		[Test]
		public void DeleteCustomerRemovesIt()
		{
			string name;
			long id = AddNew(out name);
			CustomerManager.DeleteCustomer(id);
			DataTable customers = CustomerManager.GetAllCustomers();
			Assert.AreEqual("Customers", customers.TableName);
			Assert.AreEqual(0, customers.Select("CustomerID = " + id).Length);
		}

		[Test]
		public void AddCustomerFailureMessages()
		{
			// Assert.Throws requires the exact type Exception, not a subclass.
			Exception ex = Assert.Throws<Exception>(() => Add(null));
			Assert.AreEqual("可能是你没有给客户填写必须填写的值，所以出错了", ex.Message);
			// The lambda assigns the captured ex, so the second message is checked after the data
			// source is back.
			TestSetup.WithoutDatabase(() => ex = Assert.Throws<Exception>(() => Add("无法连接")));
			Assert.AreEqual("数据库出错了，请检查数据库服务是否已经打开", ex.Message);
		}
	}
}

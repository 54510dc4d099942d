/*
 * Runs an NUnit check, against a live database set up in the constructor, that adding a customer
 * through CustomerManager raises the customer count by exactly one.
 */
using System;
using NUnit.Framework;
using TELMENIA.Web.CustomerManage;
using System.Data;
using GW.CMPServices;
using GW.ConfigurationServices;

namespace TELMENIA.Web.CustomerManage
{
    [TestFixture]
    public class CustomerNUnitTest
    {
        /// <summary>
        /// Points SiteProfile at the database and loads the container mappings from a path relative
        /// to the test directory. CustomerManager cannot resolve its "Customer" map without this.
        /// </summary>
        public CustomerNUnitTest()
        {
            SiteProfile.DefaultDataSource = "server=127.0.0.1;database=TelmeNia;uid=telmenia;pwd=telmenia";
            SiteProfile.initDbTypeHints();
            CMPConfigurationHandler.initContainerMappingSet(
                System.IO.Path.Combine(TestContext.CurrentContext.TestDirectory, "../../TELMENIA/src/Config/Customer.xml"));
        }
        [Test]
        public void TestCustomerManage()
        {

            DataTable dt = CustomerManager.GetAllCustomers();
            int originalCount=dt.Rows.Count;//原始行数
            // Inserts a real row that is not removed afterwards, so each run leaves one more
            // customer. An insert from elsewhere between the two counts would make the assertion
            // fail.
            CustomerManager.AddCustomer("示例科技公司", "http://www.sample-company.example", "contact@mail.example", "示例", "中国", "086", 500, 500,
                "河北省", "0311", "石家庄", "050011", "石家庄市示例路1号", "0311-5550000", "0311-5550000",
                "网站制作", "报纸杂志", "重点客户", "发展中", DateTime.Now, 
                "测试用户");
            int addAfterCount=CustomerManager.GetAllCustomers().Rows.Count;//添加1行后
            Assert.AreEqual(originalCount+1,addAfterCount);
        }
    }
}

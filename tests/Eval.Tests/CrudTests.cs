using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using rennenex.business;
using eval.business;
using Xunit;

// The business objects share one database connection: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Eval.Tests
{
	/// <summary>
	/// Each business object that ABOFactory.BOFactory hands out inserts, updates, reads and deletes its row.
	/// </summary>
	public class CrudTests
	{
		public static TheoryData<string> Getters()
		{
			TheoryData<string> data = new TheoryData<string>();
			foreach (MethodInfo m in typeof(ABOFactory).GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.IsAbstract))
				data.Add(m.Name);
			return data;
		}

		[Theory, MemberData(nameof(Getters))]
		public void Crud(string getter)
		{
			MethodInfo get = typeof(ABOFactory).GetMethod(getter);
			BusinessInterface bo = (BusinessInterface)get.Invoke(ABOFactory.BOFactory, null);
			string error = null;
			bo.FireBusinessError += (s, e) => error = e.ErrMsg;
			Assert.True(bo.Insert(), error);
			string id = bo.IDValue;
			Assert.False(string.IsNullOrEmpty(id));

			// the last column still empty after the insert (not the key) gets a value
			Type row = bo.GetType().GetInterfaces().First(i => i.Name.StartsWith("Default") && i.GetProperties().Length > 0);
			PropertyInfo column = row.GetProperties().Last(p => p.GetValue(bo) == null);
			column.SetValue(bo, "7");
			Assert.True(bo.Update(), error);

			BusinessInterface read = (BusinessInterface)get.Invoke(ABOFactory.BOFactory, null);
			read.IDValue = id;
			Assert.True(read.Retrieve());
			Assert.Equal(7m, decimal.Parse((string)column.GetValue(read), CultureInfo.InvariantCulture));
			Assert.True(read.QueryByCondition(null).Count > 0);
			Assert.True(read.Delete());
			Assert.False(read.Retrieve());
		}
	}
}

/*
 * Registers the SQLite EF6 provider factory, then opens a NorthwindContainer context and reads the
 * first employee before disposing it.
 */
using Northwind.Data.Entity;
using System.Data.Common;
using System.Data.SQLite.EF6;
using System.Linq;

namespace Northwind
{
    class Program
    {
        static void Main(string[] args)
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            using (var context = new NorthwindContainer())
            {
                // First throws an exception when Employees has no rows.
                var firstEmployee = context.Employees.First();
            }
        }
    }
}

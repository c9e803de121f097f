/*
 * Each test runs against a fresh SQLite database: the constructor registers the provider, moves
 * into a new temporary working directory and applies the schema script there, and each test then
 * works through the entity container. The tests cover the program's entry point, saving and
 * editing employees, and rejecting a null required field.
 */
using Northwind.Data.Entity;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace Northwind.Tests
{
    public class NorthwindTests
    {
        public NorthwindTests()
        {
            Assert.SkipUnless(RuntimeInformation.ProcessArchitecture == Architecture.X64, "System.Data.SQLite ships for x64 only.");
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            // The script is read from the absolute output directory, so changing the working
            // directory afterwards does not affect it.
            var schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Entity.Northwind.sql"));
            // xUnit creates a new instance for each test, so each test gets its own empty
            // directory, where the relative Northwind.db used below resolves.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            using (var context = new NorthwindContainer())
            {
                context.ExecuteStoreCommand(schema);
            }
        }

        [Fact]
        public void MainReadsTheFirstEmployee()
        {
            var main = Assembly.Load("Northwind").EntryPoint;
            // Invoke wraps anything the entry point throws in TargetInvocationException, which is
            // why the next line unwraps it.
            Func<object> run = () => main.Invoke(null, new object[] { new string[0] });
            // With no employee stored yet, the entry point is expected to fail.
            Assert.IsType<InvalidOperationException>(Assert.Throws<TargetInvocationException>(run).InnerException);
            using (var context = new NorthwindContainer())
            {
                context.AddToEmployees(Employee.CreateEmployee(1, "Nancy", "Davolio", "nancy@example.com"));
                context.SaveChanges();
            }
            run();
        }

        [Fact]
        public void EmployeesAreAddedAndEdited()
        {
            using (var context = new NorthwindContainer())
            {
                var nancy = Employee.CreateEmployee(1, "Nancy", "Davolio", "nancy@example.com");
                context.AddToEmployees(nancy);
                context.AddToEmployees(Employee.CreateEmployee(2, "Andrew", "Fuller", "andrew@example.com"));
                context.SaveChanges();
                nancy.Email = "nancy.davolio@example.com";
                // This second save persists an edit to an entity the context already tracks.
                context.SaveChanges();
            }
            // A separate context with an explicit connection string rereads the file, so the
            // values come from the database rather than from the first context.
            using (var context = new NorthwindContainer("metadata=res://NorthwindDataEntity/;provider=System.Data.SQLite.EF6;provider connection string='Data Source=Northwind.db'"))
            {
                var emails = context.Employees.OrderBy(e => e.Id).Select(e => e.Email).ToArray();
                Assert.Equal(new[] { "nancy.davolio@example.com", "andrew@example.com" }, emails);
            }
        }

        [Fact]
        public void AnEmptyRequiredFieldIsRefused()
        {
            // The null email is expected to be refused by CreateEmployee itself, before any
            // context is involved.
            Assert.Throws<ConstraintException>(() => Employee.CreateEmployee(1, "Nancy", "Davolio", null));
        }
    }
}

using Northwind.Data;
using System.Linq;

namespace Northwind
{
    class Program
    {
        static void Main(string[] args)
        {
            // using disposes the context even if First() throws.
            using (var context = new DataContext())
            {
                // First() throws if Employees is empty; the result is never used.
                var firstEmployee = context.Employees.First();
            }
        }
    }
}

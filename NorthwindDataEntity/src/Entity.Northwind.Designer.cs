namespace Northwind.Data.Entity {
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    public class NorthwindContainer : ObjectContext {
        private ObjectSet<Employee> _Employees;

        public NorthwindContainer() : 
                base("name=NorthwindContainer", "NorthwindContainer") {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public NorthwindContainer(string connectionString) : 
                base(connectionString, "NorthwindContainer") {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public NorthwindContainer(EntityConnection connection) : 
                base(connection, "NorthwindContainer") {
            ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<Employee> Employees {
            get {
                if ((_Employees == null)) {
                    _Employees = CreateObjectSet<Employee>("Employees");
                }
                return _Employees;
            }
        }

        public void AddToEmployees(Employee employee) {
            AddObject("Employees", employee);
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Northwind", Name="Employee")]
    public class Employee : EntityObject {
        private int _Id;
        
        private string _FirstName;

        private string _LastName;

        private string _Email;

        public static Employee CreateEmployee(int id, string firstName, string lastName, string email) {
            Employee employee = new Employee();
            employee.Id = id;
            employee.FirstName = firstName;
            employee.LastName = lastName;
            employee.Email = email;
            return employee;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if ((_Id != value)) {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LastName {
            get {
                return _LastName;
            }
            set {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Email");
            }
        }
    }
}

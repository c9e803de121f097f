CREATE TABLE Employees (
    Id integer NOT NULL PRIMARY KEY,
    FirstName nvarchar NOT NULL,
    LastName nvarchar NOT NULL,
    Email nvarchar NOT NULL
);

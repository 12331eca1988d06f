-- taqeemi database: the tables that the DAL reads and writes, and the departments and employees
-- that Home lists (no page adds them).

CREATE TABLE Users (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100),
    Password nvarchar(100),
    Type nvarchar(50),
    Status bit,
    CustomerInfoID int
);

CREATE TABLE EmployeeInfo (
    ID int IDENTITY(1,1) PRIMARY KEY,
    EmployeeFirstName nvarchar(100),
    EmployeeLastName nvarchar(100),
    EmployeeMobile nvarchar(50),
    EmployeeGender bit,
    EmployeeBirthDate datetime,
    EmployeeEmail nvarchar(100),
    EmployeeJop nvarchar(100),
    UserID int
);

CREATE TABLE Department (
    ID int IDENTITY(1,1) PRIMARY KEY,
    DepartmentName nvarchar(100)
);

CREATE TABLE Employee (
    ID int IDENTITY(1,1) PRIMARY KEY,
    EmployeeName nvarchar(100),
    DepartmentID int
);

CREATE TABLE DepartmentStatement (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Statement nvarchar(500),
    DepartmentID int
);

CREATE TABLE Review (
    ID int IDENTITY(1,1) PRIMARY KEY,
    EmployeeID int,
    CustomerID int,
    DepartmentID int,
    DepartmentName nvarchar(100),
    WorkingHours float,
    Dealing float,
    Attention float,
    Cleanliness float,
    UnderPressure float,
    Policies float,
    Performance float,
    Responsibility float,
    Attendance float,
    CheckBugs float,
    constructive float,
    SolveProblems float,
    OutOfTheBox float,
    General float,
    PositiveComment nvarchar(4000),
    NegativeComment nvarchar(4000),
    Total float,
    Date datetime
);

INSERT INTO Department (DepartmentName) VALUES ('Accounting');
INSERT INTO Department (DepartmentName) VALUES ('It');
INSERT INTO Department (DepartmentName) VALUES ('Reception');
INSERT INTO Department (DepartmentName) VALUES ('House Keeping');
INSERT INTO Department (DepartmentName) VALUES ('VelsaVik');

INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Ahmed Saleh', 1);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Mona Fathy', 1);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Omar Khaled', 2);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Sara Nabil', 2);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Hassan Ali', 3);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Laila Adel', 3);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Youssef Samir', 4);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Nour Hany', 4);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Karim Tarek', 5);
INSERT INTO Employee (EmployeeName, DepartmentID) VALUES ('Dina Magdy', 5);

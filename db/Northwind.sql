-- Northwind tables and columns that the order pages read, with a few sample rows of our own.
-- Order 10249 has no ship region, 10250 is not shipped yet and 10251 has no detail lines.
CREATE TABLE Customers (
	CustomerID nchar(5) PRIMARY KEY,
	CompanyName nvarchar(40) NOT NULL
);
CREATE TABLE Employees (
	EmployeeID int PRIMARY KEY,
	LastName nvarchar(20) NOT NULL,
	FirstName nvarchar(10) NOT NULL
);
CREATE TABLE Products (
	ProductID int PRIMARY KEY,
	ProductName nvarchar(40) NOT NULL
);
CREATE TABLE Orders (
	OrderID int PRIMARY KEY,
	CustomerID nchar(5) REFERENCES Customers (CustomerID),
	EmployeeID int REFERENCES Employees (EmployeeID),
	OrderDate datetime,
	RequiredDate datetime,
	ShippedDate datetime,
	ShipVia int,
	Freight money,
	ShipName nvarchar(40),
	ShipAddress nvarchar(60),
	ShipCity nvarchar(15),
	ShipRegion nvarchar(15),
	ShipPostalCode nvarchar(10),
	ShipCountry nvarchar(15)
);
CREATE TABLE [Order Details] (
	OrderID int NOT NULL REFERENCES Orders (OrderID),
	ProductID int NOT NULL REFERENCES Products (ProductID),
	UnitPrice money NOT NULL,
	Quantity smallint NOT NULL,
	Discount real NOT NULL,
	PRIMARY KEY (OrderID, ProductID)
);

INSERT INTO Customers (CustomerID, CompanyName) VALUES
	('HARBR', 'Harbor Street Grocers'),
	('MILLW', 'Millwheel Bakery'),
	('NORDL', 'Nordlicht Delikatessen');
INSERT INTO Employees (EmployeeID, LastName, FirstName) VALUES
	(1, 'Okafor', 'Ada'),
	(2, 'Lindqvist', 'Per');
INSERT INTO Products (ProductID, ProductName) VALUES
	(1, 'Barley Tea'),
	(2, 'Smoked Trout'),
	(3, 'Rye Crispbread'),
	(4, 'Cloudberry Jam');
INSERT INTO Orders (OrderID, CustomerID, EmployeeID, OrderDate, RequiredDate, ShippedDate, ShipVia, Freight,
	ShipName, ShipAddress, ShipCity, ShipRegion, ShipPostalCode, ShipCountry) VALUES
	(10248, 'HARBR', 1, '2026-03-02T00:00:00', '2026-03-30T00:00:00', '2026-03-09T00:00:00', 3, 32.38,
		'Harbor Street Grocers', '12 Harbor St', 'Portland', 'OR', '97201', 'USA'),
	(10249, 'NORDL', 2, '2026-03-03T00:00:00', '2026-04-14T00:00:00', '2026-03-08T00:00:00', 1, 11.61,
		'Nordlicht Delikatessen', 'Fjordgatan 4', 'Bergen', NULL, '5003', 'Norway'),
	(10250, 'MILLW', 1, '2026-03-04T00:00:00', '2026-04-01T00:00:00', NULL, 2, 65.83,
		'Millwheel Bakery', '7 Mill Lane', 'Leeds', 'West Yorkshire', 'LS1 4AP', 'UK'),
	(10251, 'HARBR', 2, '2026-03-05T00:00:00', '2026-04-02T00:00:00', '2026-03-12T00:00:00', 1, 41.34,
		'Harbor Street Grocers', '12 Harbor St', 'Portland', 'OR', '97201', 'USA');
INSERT INTO [Order Details] (OrderID, ProductID, UnitPrice, Quantity, Discount) VALUES
	(10248, 1, 14.00, 12, 0),
	(10248, 2, 9.80, 10, 0),
	(10249, 3, 18.60, 9, 0.05),
	(10249, 4, 42.40, 40, 0),
	(10250, 2, 7.70, 10, 0.15);

CREATE TABLE Categories (
    CategoryID INTEGER PRIMARY KEY AUTOINCREMENT,
    CategoryName NVARCHAR(20) NOT NULL
);

CREATE TABLE Cards (
    CardID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardName NVARCHAR(30) NOT NULL,
    ImageIndex INT,
    ImageCategoryID INT,
    IsFavorite BIT NOT NULL,
    CategoryID INT NOT NULL
);

CREATE TABLE CardDetail (
    CardID INT PRIMARY KEY,
    WebLink NVARCHAR(50),
    Label1 NVARCHAR(30),
    Value1 NVARCHAR(30),
    Label2 NVARCHAR(30),
    Value2 NVARCHAR(30),
    Label3 NVARCHAR(30),
    Value3 NVARCHAR(30),
    Label4 NVARCHAR(30),
    Value4 NVARCHAR(30),
    Label5 NVARCHAR(30),
    Value5 NVARCHAR(30),
    Note NVARCHAR(250)
);

INSERT INTO Categories (CategoryName) VALUES ('Personal');
INSERT INTO Categories (CategoryName) VALUES ('Business');
INSERT INTO Categories (CategoryName) VALUES ('Web');

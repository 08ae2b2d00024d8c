CREATE TABLE admins (Id integer PRIMARY KEY AUTOINCREMENT, uname nvarchar, password nvarchar);
CREATE TABLE students (Id integer PRIMARY KEY AUTOINCREMENT, fname nvarchar, lname nvarchar, father nvarchar, cnic nvarchar, email nvarchar, mphone nvarchar, qualification nvarchar, cgpa nvarchar, institute nvarchar, dob nvarchar, address nvarchar, country nvarchar, province nvarchar, city nvarchar, hphone nvarchar, status nvarchar);
INSERT INTO admins (uname, password) VALUES ('admin', 'admin');

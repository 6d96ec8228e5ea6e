CREATE TABLE Projects (ProjectID INTEGER PRIMARY KEY, ProjectDescription TEXT);
CREATE TABLE TimePunches (TimePunchID INTEGER PRIMARY KEY, EmployeeID INT, PunchDate TEXT, ProjectID INT, WorkDescription TEXT, Hours DECIMAL);
INSERT INTO Projects (ProjectDescription) VALUES ('Project 1'), ('Project 2'), ('Project 3');

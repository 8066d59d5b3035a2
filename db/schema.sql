-- Dorvivo database (MariaDB): the tables the model maps and the stored procedures the code calls by name.

CREATE TABLE Company (
  CompanyID INT AUTO_INCREMENT PRIMARY KEY,
  ContactPreson VARCHAR(255), Email VARCHAR(255), PassWord VARCHAR(255),
  Active BOOLEAN, logged_in BOOLEAN, activation_Code INT,
  CompanyName VARCHAR(255), CompanyKind VARCHAR(255), TheBusiness VARCHAR(255), `Describe` TEXT,
  Phone VARCHAR(50), City VARCHAR(255), Nationality VARCHAR(255),
  NumberBranches INT, NumberSaudis INT, CommercialRecordNum VARCHAR(255), NumberWorkHour INT,
  CompanyLogo VARCHAR(255)
);

CREATE TABLE JobSeeker (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255), familyName VARCHAR(255), age VARCHAR(50),
  Educational_Qualification VARCHAR(255), Specialization VARCHAR(255), Experience_years INT,
  Field_experience VARCHAR(255), City VARCHAR(255), Area VARCHAR(255), Phone VARCHAR(50),
  Favorite_Jobs VARCHAR(255), about_me TEXT, languages VARCHAR(255), IdNumber BIGINT,
  special_reqire BOOLEAN, Email VARCHAR(255), PassWord VARCHAR(255),
  Active BOOLEAN, logged_in BOOLEAN, EmployeeID INT
);

CREATE TABLE Employee (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255), familyName VARCHAR(255), age VARCHAR(50),
  Educational_Qualification VARCHAR(255), Specialization VARCHAR(255), Field_experience VARCHAR(255),
  Experience_years INT, City VARCHAR(255), Area VARCHAR(255), Phone VARCHAR(50),
  CompanyID INT NOT NULL, IdNumber BIGINT, JobID INT, Salary VARCHAR(255),
  special_reqire BOOLEAN, JobSeekerID INT
);

CREATE TABLE Login (
  id INT AUTO_INCREMENT PRIMARY KEY,
  date DATETIME NOT NULL, Email VARCHAR(255), WhoLogged VARCHAR(50), ID_Logged INT NOT NULL
);

CREATE TABLE Jobs2 (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CompanyID INT NOT NULL, Name VARCHAR(255), `Describe` TEXT, salary VARCHAR(255), tasks TEXT,
  city VARCHAR(255), date DATETIME, Active BOOLEAN, rejectManage BOOLEAN, activeStr VARCHAR(255),
  EmployeeID INT
);

CREATE TABLE Company_File (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CommercialRecord VARCHAR(255), CompanyID INT NOT NULL
);

CREATE TABLE Employment (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CompanyID INT NOT NULL, JobSeekerID INT NOT NULL, JobID INT NOT NULL, Date DATETIME, EmployeeID INT
);

CREATE TABLE CV (
  id INT AUTO_INCREMENT PRIMARY KEY,
  FileName VARCHAR(255), JobSeekerID INT, EmployeeID INT
);

CREATE TABLE MessagesToManagement (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255), Email VARCHAR(255), phone VARCHAR(50), message TEXT, sender VARCHAR(255),
  dateSent DATETIME, timeSent VARCHAR(50), active BOOLEAN
);

CREATE TABLE MessagesJobseekersManagement (
  id INT AUTO_INCREMENT PRIMARY KEY,
  JobSeekerID INT NOT NULL, message TEXT, sender VARCHAR(255), dateSent DATETIME, timeSent VARCHAR(50),
  fileName VARCHAR(255), uploadFile LONGBLOB, active BOOLEAN
);

CREATE TABLE MessagesEmployeeManagement (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmpID INT NOT NULL, message TEXT, sender VARCHAR(255), dateSent DATETIME, timeSent VARCHAR(50),
  fileName VARCHAR(255), uploadFile LONGBLOB, active BOOLEAN
);

CREATE TABLE MessagesCompanyEmploye (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmpID INT NOT NULL, ComID INT NOT NULL, message TEXT, sender VARCHAR(255), dateSent DATETIME,
  timeSent VARCHAR(50), fileName VARCHAR(255), uploadFile LONGBLOB, active BOOLEAN
);

CREATE TABLE Cours (
  CourseID INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255), subjects TEXT
);

CREATE TABLE AttachmentsCourse2 (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CourseID INT NOT NULL, FileName VARCHAR(255)
);

CREATE TABLE Attandance_Courses (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmpID INT NOT NULL, CourseID INT NOT NULL, Attandance_Course BOOLEAN, Benefits TEXT, EmpComment TEXT,
  forView BOOLEAN
);

CREATE TABLE Attandance (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID INT NOT NULL, CompanyID INT NOT NULL, Date DATETIME, TimeAttandance VARCHAR(50), Late VARCHAR(50),
  TimeLeave VARCHAR(50), OverTime VARCHAR(50), WorkHours INT, EarlyLeave VARCHAR(50), active BOOLEAN
);

CREATE TABLE Attandance2 (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID INT NOT NULL, CompanyID INT NOT NULL, Date DATETIME, TimeAttandance VARCHAR(50),
  TimeLeave VARCHAR(50), Total_Mintues INT, Overtime VARCHAR(50), countLogin INT, active BOOLEAN
);

CREATE TABLE CompanyOption (
  id INT AUTO_INCREMENT PRIMARY KEY,
  CompanyID INT NOT NULL, AttandanceTime TIME, LeaveTime TIME
);

CREATE TABLE Projects2 (
  ProjectID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectName VARCHAR(255), TasksNum INT, TasksDoneNum INT, Completion_Rate VARCHAR(50),
  Finish BOOLEAN, ForView BOOLEAN
);

CREATE TABLE Tasks2 (
  TaskId INT AUTO_INCREMENT PRIMARY KEY,
  ProjectId INT NOT NULL, TaskName VARCHAR(255), Finish BOOLEAN, FinshTime VARCHAR(50), commentEmp TEXT
);

CREATE TABLE EmployeeTask (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID INT NOT NULL, ProjectID INT NOT NULL, TotalTime VARCHAR(50), Finish BOOLEAN
);

CREATE TABLE Evaluation (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmpID INT NOT NULL, PeriodStart DATETIME NOT NULL, PeriodEnd DATETIME NOT NULL,
  EstLaborOfficeId INT NOT NULL DEFAULT 0, EstSequenceNumber INT NOT NULL DEFAULT 0,
  IdNumber BIGINT NOT NULL DEFAULT 0, ActivityLevel DECIMAL(18,2) NOT NULL DEFAULT 0,
  LoginCount INT NOT NULL DEFAULT 0, LogoutCount INT NOT NULL DEFAULT 0,
  AssignedTasks INT NOT NULL DEFAULT 0, CompletedTasks INT NOT NULL DEFAULT 0, TotalWorkTime INT NOT NULL DEFAULT 0
);

CREATE TABLE Chat_Emp_Com (
  id INT AUTO_INCREMENT PRIMARY KEY,
  EmpID INT NOT NULL, CompanyID INT NOT NULL, SenderID INT NOT NULL, message TEXT,
  sentTime VARCHAR(50), sentDate VARCHAR(50)
);

DELIMITER //

CREATE PROCEDURE GetTelworkEvaluatio(IN PeriodStart DATETIME, IN PeriodEnd DATETIME)
BEGIN
  SELECT e.* FROM Evaluation e WHERE e.PeriodStart <= PeriodEnd AND e.PeriodEnd >= PeriodStart;
END //

CREATE PROCEDURE insert_Chat(IN EmpID INT, IN CompanyID INT, IN SenderID INT, IN message TEXT, IN sentTime VARCHAR(50), IN sentDate VARCHAR(50))
BEGIN
  INSERT INTO Chat_Emp_Com (EmpID, CompanyID, SenderID, message, sentTime, sentDate)
  VALUES (EmpID, CompanyID, SenderID, message, sentTime, sentDate);
END //

CREATE PROCEDURE getChat(IN EmpID INT, IN CompanyID INT)
BEGIN
  SELECT c.message, c.CompanyID, c.EmpID, c.SenderID AS Sender, c.sentDate, c.sentTime
  FROM Chat_Emp_Com c WHERE c.EmpID = EmpID AND c.CompanyID = CompanyID ORDER BY c.id;
END //

CREATE PROCEDURE updateTask(IN TaskId INT, IN Finish BOOLEAN, IN FinshTime VARCHAR(50), IN commentEmp TEXT)
BEGIN
  UPDATE Tasks2 t SET t.Finish = Finish, t.FinshTime = FinshTime, t.commentEmp = commentEmp WHERE t.TaskId = TaskId;
END //

CREATE PROCEDURE GetJobsByCompanyID(IN CompanyID INT)
BEGIN
  SELECT j.* FROM Jobs2 j WHERE j.CompanyID = CompanyID;
END //

DELIMITER ;

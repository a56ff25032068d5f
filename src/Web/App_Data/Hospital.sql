-- 医院网站后台的表和初始数据（可重复执行）
CREATE TABLE IF NOT EXISTS Drug (Id int AUTO_INCREMENT PRIMARY KEY, DName varchar(100), ImgURL varchar(200),
  DContent text, Effect text, `Usage` text, Description text, BuyURL varchar(200), ViewUser int, IsUse varchar(1),
  InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS H_new (Id int AUTO_INCREMENT PRIMARY KEY, Title varchar(200), SubHead varchar(200),
  ViewUser int, IsNew varchar(1), IsUse varchar(1), MainBody text, InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS HospitalMeg (Id int AUTO_INCREMENT PRIMARY KEY, Description text, IsUse varchar(1),
  InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS HospitalUser (Id int AUTO_INCREMENT PRIMARY KEY, UserName varchar(50), Pwd varchar(64),
  IsUse varchar(1));
CREATE TABLE IF NOT EXISTS H_Offic (Id int AUTO_INCREMENT PRIMARY KEY, OName varchar(100), ViewUser int,
  IsUse varchar(1), Description text, ImgURL varchar(200), InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS Doctor (Id int AUTO_INCREMENT PRIMARY KEY, DName varchar(50), ImgURL varchar(200),
  Duty varchar(100), Position varchar(100), GoodAt varchar(200), Description text, H_Offic_Id int, Sex varchar(1),
  WorkTime varchar(100), ViewUser int, IsUse varchar(1), InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS ImportantCase (Id int AUTO_INCREMENT PRIMARY KEY, ITitle varchar(200), ViewUser int,
  IsUse varchar(1), Description text, InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS Science (Id int AUTO_INCREMENT PRIMARY KEY, STitle varchar(200), ViewUser int,
  IsUse varchar(1), Description text, InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS ScienceField (Id int AUTO_INCREMENT PRIMARY KEY, FTitle varchar(200), ViewUser int,
  IsUse varchar(1), Description text, InUser int, InTime datetime);
CREATE TABLE IF NOT EXISTS OnLineConsult (Id int AUTO_INCREMENT PRIMARY KEY, CName varchar(50), Sex varchar(1),
  Age varchar(10), Phone varchar(50), Email varchar(100), DiseaseTime varchar(50), ContinueTime varchar(50),
  DiseaseDes text, Cure text, ReplyContent text, IsReply varchar(1), ReplayDoctor int, ReplayTime datetime,
  IsUse varchar(1));
CREATE TABLE IF NOT EXISTS Limits (LimitID int PRIMARY KEY, LimitName varchar(50), ParentId int, ToPage varchar(100));

-- 管理员 admin，密码 admin123（MD5）
INSERT INTO HospitalUser (Id, UserName, Pwd, IsUse) VALUES (1, 'admin', '0192023a7bbd73250516f069df18b500', '1')
  ON DUPLICATE KEY UPDATE Id = Id;

-- 后台菜单：根节点及各列表页
INSERT IGNORE INTO Limits (LimitID, LimitName, ParentId, ToPage) VALUES
  (1, '后台管理', 0, '../Main/Default2.aspx'),
  (2, '用户管理', 1, 'HospitalUser.aspx'),
  (3, '科室管理', 1, 'HospitalOffic.aspx'),
  (4, '专家管理', 1, 'Doctors.aspx'),
  (5, '中药管理', 1, 'ChinaDoctor.aspx'),
  (6, '新闻管理', 1, 'H_New.aspx'),
  (7, '医院信息', 1, 'HospitalMessage.aspx'),
  (8, '重要病例', 1, 'ImportantCase.aspx'),
  (9, '科普文章', 1, 'Science.aspx'),
  (10, '科普领域', 1, 'ScienceField.aspx'),
  (11, '在线咨询', 1, 'OnlineConsult.aspx');

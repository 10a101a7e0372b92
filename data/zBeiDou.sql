-- zBeiDou.db: the schema of the program's database (papers, questions, users, statistics).
-- The build creates bin/zBeiDou.db from this file when it is absent.
CREATE TABLE config(SubjectType INTEGER, ExamNotes TEXT, Duration INTEGER, ChoisesCount INTEGER);
CREATE TABLE paper(_key TEXT PRIMARY KEY, Name TEXT, Count INTEGER, Subject INTEGER, SubjectType INTEGER,
  paperNo TEXT, content TEXT, UsedTimes INTEGER, Answer TEXT, Score REAL, Simple TEXT, PaperClass TEXT, new TEXT);
CREATE TABLE Question(GUID TEXT, SeqNo INTEGER, QuestionSeqNo INTEGER, QuestionType INTEGER, Title TEXT,
  Steps TEXT, MDGUID TEXT, IsLike INTEGER, IsCommon INTEGER, AnswerFileName TEXT, O1id TEXT, HasItems INTEGER);
CREATE TABLE Question2Item(GUID TEXT, SeqNo TEXT, QuestionSeqNo INTEGER, IsCorrect INTEGER);
CREATE TABLE Attach(GUID TEXT, AttachName TEXT);
CREATE TABLE paperquestion(guid TEXT, paperguid TEXT);
CREATE TABLE officerules(ID INTEGER, RuleFile TEXT, XmlFile TEXT, folder TEXT, Tag TEXT, RefTag TEXT,
  RefsWhat TEXT, RefAttr TEXT, RefPredicate INTEGER, RefValue TEXT, RefShip TEXT, NextWhat TEXT,
  ReverseFind BOOLEAN, rowIndex INTEGER, cIndex INTEGER, TagsWhat TEXT, Property TEXT, Predicate INTEGER,
  StartPos TEXT, EndPos TEXT, Value1 TEXT, Value2 TEXT, Value3 TEXT, Value4 TEXT, Value5 TEXT, Score REAL, ErrTips TEXT);
CREATE TABLE questionlink(questionguid TEXT, answertguid TEXT);
CREATE TABLE answertag(answertguid TEXT, codename TEXT);
CREATE TABLE tb_bug_log(logtxt TEXT, logdatetime TEXT);
CREATE TABLE FaultPapers(PaperID TEXT, UserID TEXT);
CREATE TABLE userstate(status INTEGER, guid TEXT, userguid TEXT, datetime TEXT, val);
CREATE TABLE tbUserSetting(userName TEXT, autologin TEXT, accessToken TEXT, loginTime INTEGER, rscUrl TEXT,
  userMobile TEXT UNIQUE, avatar TEXT, userGUID TEXT GENERATED ALWAYS AS (userMobile) VIRTUAL);
CREATE VIEW users AS SELECT userGUID AS ID, userName AS Name FROM tbUserSetting;
CREATE TABLE T_CQuestion(Name TEXT, UID TEXT, ldqID TEXT, Title TEXT, Content TEXT, Chapter TEXT, Tag TEXT,
  Answer TEXT, Analysis TEXT, Score INTEGER, Level INTEGER, Source TEXT, UserID TEXT, Remark TEXT, Like BOOLEAN,
  SelfAnswer INTEGER, RightCount INTEGER, ErrorCount INTEGER, CreateTime TEXT, UpdateTime TEXT);
CREATE TABLE latestpaper(latestpapers TEXT);
INSERT INTO latestpaper VALUES('1');
CREATE VIEW paper_join_user AS SELECT p.*, u.userGUID AS UserGuid FROM paper p CROSS JOIN tbUserSetting u;

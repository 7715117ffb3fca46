-- 课程题库结构（Ncre\<课程标识>\JFTExam.db）
CREATE TABLE Course (Name TEXT, Csss TEXT);
CREATE TABLE JFT_Exam (Number TEXT, Time INTEGER); -- Time：考试时长（秒），TipFrm 从它倒计时
CREATE TABLE JFT_ProblemType (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE JFT_Match (ExamNumber TEXT, ProblemTypeId INTEGER, MatchExamNumber INTEGER);
CREATE TABLE JFT_Problem (ResID INTEGER PRIMARY KEY, CourseId INTEGER, ttype INTEGER, scount INTEGER, up INTEGER, sanswer TEXT, fscore REAL, fsolution TEXT);
CREATE TABLE JFT_Record (ResId INTEGER, AddTime TEXT, Totals INTEGER, IfRight INTEGER, Wrongs INTEGER, ExamId TEXT);
CREATE TABLE JFT_Memory (ResId INTEGER, AddTime TEXT, MemoryStep INTEGER);
CREATE TABLE JFT_Note (ResId INTEGER, Content TEXT, AddTime TEXT);
CREATE TABLE JFT_Error (ResId INTEGER, Sign TEXT, Content TEXT, AddTime TEXT);

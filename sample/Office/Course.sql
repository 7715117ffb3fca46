-- 示例课程 Office，考试号 1：Word、Excel、PPT 各一题，另有一组三道单选题
INSERT INTO Course VALUES ('计算机应用基础', 'default.css');
INSERT INTO JFT_Exam VALUES ('1', 7200);
INSERT INTO JFT_ProblemType VALUES (1, '单选题'), (241, 'Word文件操作'), (242, 'Excel文件操作'), (243, 'PPT文件操作');
INSERT INTO JFT_Match VALUES ('1', 241, 1), ('1', 242, 1), ('1', 243, 1);
INSERT INTO JFT_Problem VALUES
 (1, 1, 241, 1, 0, '', 20, '打开考生文件夹中的 dWp6GuM7TX.doc，将标题设为黑体、二号、居中，保存。'),
 (2, 1, 242, 1, 0, '', 20, '打开考生文件夹中的 4Dqwr7Hx1D.xls，在 D 列求出每行的合计，保存。'),
 (3, 1, 243, 1, 0, '', 20, '打开考生文件夹中的 6Oew26g2fJ.ppt，给第一张幻灯片加上标题“练习”，保存。'),
 (10, 1, 241, 1, -1, '', 0, '单选题组'),
 (11, 1, 1, 1, 10, '<p>A</p>', 2, '计算机的核心部件是 CPU。'),
 (12, 1, 1, 1, 10, '<p>B </p>', 2, '1 KB 等于 1024 字节。'),
 (13, 1, 1, 1, 10, 'C'||char(13,10), 2, 'Ctrl+C 是复制。');

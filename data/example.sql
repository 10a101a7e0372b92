-- Example data: the R2Office subject (SubjectType 5) with one paper of three choice questions and the
-- Word, Excel and PowerPoint questions. Load it with: sqlite3 bin/zBeiDou.db < data/example.sql
INSERT INTO config VALUES(5, '考试须知：请在规定时间内完成全部题目。', 120, 3);
INSERT INTO paper(_key, Name, Count, Subject, SubjectType, paperNo, content, UsedTimes, Answer, Score, Simple, PaperClass, new)
  VALUES('2024-09-01', '2024年9月真题', 6, 5, 5, '2024-09-01', 'P1', 0, '', 0, 'Y', '', 'Y');
INSERT INTO Question VALUES('P1', 1, 1, 1, '计算机中数据的最小单位是', '位（bit）是最小单位。', 'Q1', 0, 1, '', '', 1);
INSERT INTO Question VALUES('P1', 2, 2, 1, '一个字节由几个二进制位组成', '1 字节 = 8 位。', 'Q2', 0, 1, '', '', 1);
INSERT INTO Question VALUES('P1', 3, 3, 1, '下列属于输出设备的是', '打印机是输出设备。', 'Q3', 0, 0, '', '', 1);
INSERT INTO Question VALUES('P1', 21, 21, 7, '按要求编辑 Word 文档', '', 'Q21', 0, 0, 'Word.docx', '', 0);
INSERT INTO Question VALUES('P1', 22, 22, 8, '按要求编辑 Excel 工作簿', '', 'Q22', 0, 0, 'Excel.xlsx', '', 0);
INSERT INTO Question VALUES('P1', 23, 23, 9, '按要求编辑 PowerPoint 演示文稿', '', 'Q23', 0, 0, 'PowerPoint.pptx', '', 0);
INSERT INTO Question2Item VALUES('P1', '位', 1, 1), ('P1', '双字', 1, 0), ('P1', '字', 1, 0), ('P1', '字节', 1, 0);
INSERT INTO Question2Item VALUES('P1', '1', 2, 0), ('P1', '2', 2, 0), ('P1', '4', 2, 0), ('P1', '8', 2, 1);
INSERT INTO Question2Item VALUES('P1', '打印机', 3, 1), ('P1', '扫描仪', 3, 0), ('P1', '键盘', 3, 0), ('P1', '鼠标', 3, 0);

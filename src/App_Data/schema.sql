-- 房屋模块数据表（SQLite）
CREATE TABLE Room_Class (id INTEGER PRIMARY KEY AUTOINCREMENT, classname TEXT, classnum INTEGER);

-- 房屋模块数据表（SQLite）
CREATE TABLE Room_Class (id INTEGER PRIMARY KEY AUTOINCREMENT, classname TEXT, classnum INTEGER);
CREATE TABLE Room_Items (id INTEGER PRIMARY KEY AUTOINCREMENT, OrnamentName TEXT, OrnamentSrc TEXT, Price REAL, Rank REAL, Point REAL, OrderID INTEGER, Shelves INTEGER, Validity INTEGER, ObjectClass INTEGER, ItemInfo TEXT);

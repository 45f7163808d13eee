-- The program's database: one table a data class in 010, one column a member of its Column enum.
-- The build makes the empty OblaTo.PlayEditor.Football.mdb beside the exe from this file, for the
-- Access stand-in in stubs/ (an SQLite file). Long columns are INT and come back as Int32.
CREATE TABLE Player (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(50), AbbreviatedNameOrNumber TEXT(50), GradientColor1 TEXT(50), GradientColor2 TEXT(50), ShapeType TEXT(50), LastEdited DATETIME);
CREATE TABLE Play (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(50), BackgroundImage TEXT(50), Width INT, Height INT, LastEdited DATETIME);
CREATE TABLE PlayPlayer (ID INTEGER PRIMARY KEY AUTOINCREMENT, Play_ID INT, Player_ID INT, Route_ID INT, XPosition INT, YPosition INT);
CREATE TABLE Route (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(50), Color TEXT(50), LineType TEXT(50), EndType TEXT(51));
CREATE TABLE RoutePoint (ID INTEGER PRIMARY KEY AUTOINCREMENT, Route_ID INT, PointX INT, PointY INT);
CREATE TABLE Playbook (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(50), LastEdited DATETIME);
CREATE TABLE PlaybookPlay (ID INTEGER PRIMARY KEY AUTOINCREMENT, Playbook_ID INT, Play_ID INT);

CREATE TABLE Schedulle (
    SchedulleName TEXT COLLATE NOCASE PRIMARY KEY,
    Description TEXT
);

CREATE TABLE SchedulleEvent (
    idEvent INTEGER PRIMARY KEY AUTOINCREMENT,
    SchedulleName TEXT COLLATE NOCASE REFERENCES Schedulle (SchedulleName) ON UPDATE CASCADE ON DELETE CASCADE,
    SceneNumber SMALLINT,
    Description TEXT,
    TimeMoment DATETIME,
    PresetNumber TINYINT,
    Selected BIT,
    Override BIT,
    DayOfWeek TEXT,
    Misc1 TEXT,
    Misc2 TEXT
);

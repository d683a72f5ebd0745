-- Schema and seed rows of the local store DB/ObvoRia.db3, which ApplicationFolders copies
-- to the user's folder on first start. Columns follow the entity classes in src/ and the SQL
-- in ConverterToNewDatabase.cs; the build makes ObvoRia.db3 from this file.
CREATE TABLE Buddy_Types (
    Id               INTEGER PRIMARY KEY NOT NULL,
    Buddy_Type_Title VARCHAR(50) NOT NULL);

CREATE TABLE Categories_Type (
    id         INTEGER PRIMARY KEY NOT NULL,
    Type_Title VARCHAR(50));

CREATE TABLE Categories (
    Id                  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    Category_Title      NVARCHAR(100) NOT NULL,
    onlineAddressBookId VARCHAR(255),
    TypeId              INTEGER REFERENCES Categories_Type (id),
    LastUpdate          DATETIME);

CREATE TABLE Contacts (
    Id                INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    First_Name        NVARCHAR(100),
    Last_Name         NVARCHAR(100),
    Display_Name      NVARCHAR(255) NOT NULL,
    Birthday          DATETIME,
    Company           NVARCHAR(255),
    Department        NVARCHAR(255),
    Office            NVARCHAR(255),
    Title             NVARCHAR(255),
    Profession        NVARCHAR(255),
    Home_Address      NVARCHAR(255),
    Business_Address  NVARCHAR(255),
    Other_Address     NVARCHAR(255),
    Country           NVARCHAR(100),
    Save_History      BOOL,
    Avatar            BLOB,
    isonline          BOOL,
    gwContactUpdated  BOOL,
    idgroupwise       VARCHAR(255),
    CategoryId        INTEGER REFERENCES Categories (Id) ON DELETE CASCADE,
    IgnoreBuddyAvatar BOOL DEFAULT 0,
    ContactMarker     INT DEFAULT 0);

CREATE TABLE Buddies (
    Id                  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    Contact_Id          INTEGER REFERENCES Contacts (Id) ON DELETE CASCADE,
    Buddy_Type_Id       INTEGER REFERENCES Buddy_Types (Id),
    buddy               NVARCHAR(255) NOT NULL,
    Is_Default_Phone    BOOL,
    Is_Default_IM       BOOL,
    Presence            INTEGER,
    PresenceDescription NVARCHAR(255),
    Account             NVARCHAR(255),
    Avatar              BLOB);

CREATE TABLE History (
    Id              INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    Account         NVARCHAR(255),
    Account_Type    INTEGER REFERENCES Buddy_Types (Id),
    Event_Type      VARCHAR(20),
    Event_Status    VARCHAR(50),
    Remote_Party_Id NVARCHAR(255),
    Contact_Id      INTEGER REFERENCES Contacts (Id) ON DELETE SET NULL,
    Event_Time      DATETIME,
    Duration        INTEGER,
    Text            TEXT,
    Sync            BOOL,
    record_path     NVARCHAR(255),
    NeedSync        BOOL,
    Guid            VARCHAR(50),
    IsSecure        BOOL DEFAULT 0);

CREATE TABLE FreeModeLimits (
    id              INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    ImportGwABLimit INTEGER,
    GwPhoneLimit    INTEGER,
    GwSmsLimit      INTEGER,
    GwImLimit       INTEGER);

CREATE TABLE CustomAvatars (
    Id        INTEGER PRIMARY KEY AUTOINCREMENT,
    ContactId INTEGER NOT NULL REFERENCES Contacts (Id),
    Avatar    BLOB NOT NULL);

CREATE TABLE SynchronizerType (
    Id                  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    SyncronizerTypeName VARCHAR(50) NOT NULL);

CREATE TABLE HistorySynchQueue (
    Id                 INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    HistoryId          INTEGER REFERENCES History (Id),
    SynchronizerTypeId INTEGER REFERENCES SynchronizerType (Id));

CREATE TABLE MarkedContacts (
    Id           INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    ContactId    INTEGER NOT NULL REFERENCES Contacts (Id) ON DELETE CASCADE,
    CategoryID   INTEGER REFERENCES Categories (Id) ON DELETE SET NULL ON UPDATE CASCADE,
    CategoryName VARCHAR(20));

CREATE TABLE PostInfo (
    Id            INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    Message       TEXT NOT NULL,
    ImageFilePath TEXT NOT NULL,
    TimeToPost    DATETIME NOT NULL,
    Privacy       CHAR(20) NOT NULL);

CREATE TABLE ScheduledPost (
    Id          INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    IdPost      INTEGER NOT NULL REFERENCES PostInfo (Id) ON DELETE CASCADE ON UPDATE CASCADE,
    AccountType VARCHAR(20),
    GuidProfile VARCHAR(40) NOT NULL,
    GroupName   NVARCHAR(50),
    Status      INT NOT NULL DEFAULT 0,
    Reason      TEXT DEFAULT 'There is no errors');

CREATE TABLE PriorityTypes (
    Priority      INTEGER,
    IdAddressBook INTEGER,
    [ACTION]      INTEGER,
    Id            INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL);

CREATE TABLE GChatHistory (
    Id             INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    GChatName      NVARCHAR(100) NOT NULL,
    Start          DATETIME NOT NULL,
    [End]          DATETIME,
    Guid           VARCHAR(50),
    IsSynchronized BOOLEAN DEFAULT 0,
    Note           NVARCHAR);

CREATE TABLE GChatParticipant (
    Id          INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    IdGChat     INTEGER NOT NULL REFERENCES GChatHistory (Id) ON DELETE CASCADE ON UPDATE CASCADE,
    Name        NVARCHAR(100),
    IdBuddyType INTEGER REFERENCES Buddy_Types (Id) ON UPDATE CASCADE,
    IdBuddy     INTEGER REFERENCES Buddies (Id) ON DELETE SET NULL ON UPDATE CASCADE,
    MyMark      BOOLEAN DEFAULT 0);

CREATE TABLE GChatMessage (
    Id             INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    IdGroupChat    INTEGER NOT NULL REFERENCES GChatHistory (Id) ON DELETE CASCADE ON UPDATE CASCADE,
    IdParticipant  INTEGER NOT NULL REFERENCES GChatParticipant (Id) ON DELETE CASCADE,
    Message        TEXT NOT NULL,
    MessageTime    DATETIME NOT NULL,
    IsSynchronized BOOLEAN DEFAULT 0,
    Guid           VARCHAR(50));

CREATE TABLE GChatHistorySynchQueue (
    Id                 INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    GChatHistoryId     INTEGER REFERENCES GChatHistory (Id),
    SynchronizerTypeId INTEGER REFERENCES SynchronizerType (Id));

CREATE TABLE GChatLastActivity (
    Id      INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
    GChatId INTEGER NOT NULL REFERENCES GChatHistory (Id) ON DELETE CASCADE ON UPDATE CASCADE,
    Date    DATETIME NOT NULL);

CREATE TABLE Group_Chat_Name (
    Id            INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    Name          NVARCHAR(100) NOT NULL,
    GChatHistoryID INTEGER REFERENCES GChatHistory (Id));

CREATE TABLE Group_Chat_Participant (
    Id           INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    Id_Chat_Name INTEGER NOT NULL REFERENCES Group_Chat_Name (Id) ON DELETE CASCADE ON UPDATE CASCADE,
    Buddy_Type   INTEGER NOT NULL REFERENCES Buddy_Types (Id),
    Buddy        NVARCHAR(255) NOT NULL,
    Display_Name NVARCHAR(70));

CREATE VIEW ContactListView AS
       SELECT Categories.Id AS CategoryId,
              Categories.Category_Title AS CategoryTitle,
              Categories_Type.id AS CategoryTypeId,
              Contacts.Id AS ContactId,
              Contacts.Display_Name AS DisplayName,
              Contacts.Save_History AS SaveHistory,
              Contacts.ContactMarker AS ContactStatus
         FROM Categories
              INNER JOIN Contacts ON Categories.Id = Contacts.CategoryId
              INNER JOIN Categories_Type ON Categories.TypeId = Categories_Type.id
       UNION
       SELECT Categories_1.Id AS CategoryId,
              Categories_1.Category_Title AS CategoryTitle,
              Categories_Type_1.id AS CategoryTypeId,
              -1 AS ContactId,
              '' AS DisplayName,
              0 AS SaveHistory,
              0 AS ContactStatus
         FROM Categories Categories_1
              INNER JOIN Categories_Type Categories_Type_1 ON Categories_1.TypeId = Categories_Type_1.id
        ORDER BY CategoryTitle COLLATE NOCASE;

-- Ids are the values of ElleLia.Enums.BuddyType and DataStore.Operations.CategoryType.
INSERT INTO Buddy_Types (Id, Buddy_Type_Title) VALUES
    (1, 'SIP'), (2, 'XMPP'), (3, 'SKYPE'), (7, 'NOVELL'),
    (10, 'OfficePhone'), (11, 'MobilePhone'), (12, 'HomePhone'), (13, 'OtherPhone'), (15, 'Fax'),
    (20, 'Email'), (21, 'Facebook'), (22, 'GoogleTalk'), (23, 'Unknown'), (24, 'VKontakte'),
    (25, 'Twitter'), (26, 'AIM'), (27, 'Lync'), (28, 'MultiGroupChat'), (29, 'ICQ'),
    (30, 'Dropbox'), (31, 'TwitterFollower'),
    (32, 'SIP_C_P'), (33, 'PHONE'), (34, 'RC_NAME'), (35, 'B_MYSELF_PHONE'), (36, 'PAGER'), (37, 'OFFICE_COMM_SERVER'), (38, 'MYSELF_LINKEDIN'), (39, 'OTHER_LINKEDIN'), (40, 'Google_Drive'), (41, 'Secure'), (42, 'Webcam'), (43, 'Office365'), (44, 'GroupWise'), (45, 'LyncGroup'), (46, 'LyncGroupContact'), (47, 'MSN'), (48, 'Yahoo'), (49, 'MyGChat'), (50, 'Microsoft_Lync_2010'), (51, 'Meta'), (52, 'GroupChat'), (53, 'GlobalGroup'), (54, 'Chat'), (55, 'BUDDYTYPE_SIP'), (56, 'BUDDYTYPE_YAHOOMESSENGER'), (57, 'BUDDYTYPE_JABBERMESSENGER'), (58, 'BUDDYTYPE_GTALKMESSENGER'), (59, 'BUDDYTYPE_AIMMESSENGER'), (60, 'BUDDYTYPE_ICQMESSENGER'), (61, 'BUDDYTYPE_MSNMESSENGER'), (62, 'BUDDYTYPE_SKYPESIP'), (63, 'BUDDYTYPE_SIPX'), (64, 'BUDDYTYPE_VB'), (65, 'BUDDYTYPE_SWISSTELECOM'), (66, 'BUDDYTYPE_STARHUB'), (67, 'Google_Talk');

INSERT INTO Categories_Type (id, Type_Title) VALUES
    (1, 'local'), (2, 'gwonlineab'), (3, 'exchangeonlineab'), (4, 'pincategory');

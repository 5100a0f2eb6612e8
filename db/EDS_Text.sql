-- Schema of the EDS_Text catalog (text messages from customers and other sources).
-- Plain T-SQL; the SQL Server stand-in loads it with: --load EDS_Text db/EDS_Text.sql
CREATE TABLE RawMessages (
    Id int NOT NULL,
    TimeStamp datetime,
    Text nvarchar(max)
)
GO
CREATE TABLE HistoryMessages (
    Id int NOT NULL,
    Lat float,
    Lon float,
    TimeStamp_Reporting datetime,
    TimeStamp_Start datetime,
    TimeStamp_End datetime,
    DataSource nvarchar(100),
    Address nvarchar(200),
    EventDescription nvarchar(max),
    RelatedTo nvarchar(100),
    Category nvarchar(50),
    Severity int
)
GO
CREATE TABLE Polygons (
    Name nvarchar(100) NOT NULL,
    Points nvarchar(max)
)
GO

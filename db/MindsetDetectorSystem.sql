-- Schema of the MindsetDetectorSystem catalog (the list of models), as DetectorThinClient reads it.
-- Plain T-SQL; the SQL Server stand-in loads it with: --load MindsetDetectorSystem db/MindsetDetectorSystem.sql
CREATE TABLE ModelsList (
    ModelName nvarchar(100) NOT NULL,
    Domain nvarchar(100),
    Description nvarchar(400),
    ModelStatus int,
    ModelAlarmStatus int,
    GIS_Lat float,
    GIS_Lon float,
    StationType int,
    LastRecordTimeStamp datetime
)
GO
CREATE TABLE ExternalCommands (
    ModelName nvarchar(100) NOT NULL,
    CommandCode int
)
GO

-- Schema of one model catalog (one per model, named as the model), with the variables PH, CL, CO, TU.
-- ModelData: ordinals 0-5 are fixed, one float column per variable from ordinal 6.
-- Plain T-SQL; the SQL Server stand-in loads it with: --load <Model> db/Model.sql
CREATE TABLE ModelData (
    TimeStamp datetime NOT NULL,
    RelativeSimilarity float,
    Topology float,
    Distance float,
    AlarmStatus int,
    UserTag int,
    PH float,
    CL float,
    CO float,
    TU float
)
GO
CREATE TABLE ModelMulti (
    TimeStamp datetime NOT NULL,
    Combination nvarchar(50) NOT NULL,
    Similarity int,
    RelativeSimilarity float,
    Topology float,
    Distance float,
    BADDistance float,
    BM float,
    PR float,
    LH float
)
GO
CREATE TABLE ModelDensity (
    PH float NOT NULL,
    CL float NOT NULL,
    CO float NOT NULL,
    TU float NOT NULL,
    RelativeSimilarity float NOT NULL
)
GO
CREATE TABLE ModelAlertPolicy (
    AlarmTypeKey int NOT NULL,
    P1 float
)
GO
CREATE TABLE ModelEvents (
    Id int NOT NULL,
    EventStatus int,
    Severity int,
    PendingTimeStamp datetime,
    TriggerTimeStamp datetime,
    CloseTimeStamp datetime,
    CLassificationTimeStamp datetime,
    LastUpdateTimeStamp datetime,
    EventDetails ntext,
    UserDetails ntext,
    UserClassification int,
    SystemClassification int,
    EventGroupClassification int
)
GO
CREATE TABLE ManualQualitySamples (
    TimeStamp datetime NOT NULL,
    SampleCount int,
    FreeCL float,
    TotalCL float,
    Turbidity float,
    pH float,
    Conductivity float
)
GO
CREATE TABLE Caliberation (
    TimeStamp datetime NOT NULL,
    Sensor nvarchar(50),
    Gain float,
    Slope float
)
GO
CREATE TABLE ModelVariables (
    Name nvarchar(50) NOT NULL,
    SemanticName nvarchar(50),
    Units nvarchar(20),
    VarRole int,
    UserLow float,
    UserHigh float
)
GO
CREATE TABLE ModelRules (
    Logic nvarchar(400)
)
GO

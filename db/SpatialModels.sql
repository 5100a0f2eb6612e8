-- Schema of the SpatialModels catalog (travel delays between stations).
-- Plain T-SQL; the SQL Server stand-in loads it with: --load SpatialModels db/SpatialModels.sql
CREATE TABLE SpatialModel (
    OriginStation nvarchar(100) NOT NULL,
    TargetStation nvarchar(100) NOT NULL,
    DelayTime nvarchar(50)
)
GO

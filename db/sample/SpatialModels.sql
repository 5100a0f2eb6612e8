-- Sample data for the SpatialModels catalog (delays between stations); load after its schema: --load SpatialModels db/SpatialModels.sql db/sample/SpatialModels.sql
INSERT INTO SpatialModel (OriginStation, TargetStation, DelayTime) VALUES ('Carmel', 'Bay', '00:20'), ('Bay', 'Kinneret', '01:30');
GO

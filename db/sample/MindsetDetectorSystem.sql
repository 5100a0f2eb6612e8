-- Sample data for the MindsetDetectorSystem catalog (two domains, three models); load after its schema: --load MindsetDetectorSystem db/MindsetDetectorSystem.sql db/sample/MindsetDetectorSystem.sql
INSERT INTO ModelsList (ModelName, Domain, Description, ModelStatus, ModelAlarmStatus, GIS_Lat, GIS_Lon, StationType, LastRecordTimeStamp) VALUES
('Carmel','Haifa','Carmel reservoir outlet',1,2,32.794,34.9896,1,'2026-12-10 23:30:00'),
('Bay','Haifa','Haifa Bay pumping station',1,5,32.8156,35.034,2,'2026-12-10 23:30:00'),
('Kinneret','Galilee','Kinneret intake',1,1,32.8244,35.5883,5,'2026-12-10 23:30:00');
GO

-- Sample data for the EDS_Text catalog (text messages); load after its schema: --load EDS_Text db/EDS_Text.sql db/sample/EDS_Text.sql
INSERT INTO RawMessages (Id, TimeStamp, Text) VALUES
(1,'2026-12-10 07:40:00','Water pressure is low on Hanassi Ave since the morning'),
(2,'2026-12-10 08:10:00','The tap water tastes strange, no chlorine smell at all (Carmel Center)'),
(3,'2026-12-10 14:20:00','Water looks cloudy in Tiberias, near the promenade');
GO
INSERT INTO HistoryMessages (Id, Lat, Lon, TimeStamp_Reporting, TimeStamp_Start, TimeStamp_End, DataSource, Address, EventDescription, RelatedTo, Category, Severity) VALUES
(1,32.7985,34.9912,'2026-12-10 07:45:00','2026-12-10 07:00:00','2026-12-10 09:00:00','Call center','Hanassi Ave 120, Haifa','Low water pressure','Carmel','Pressure',1),
(2,32.7921,34.9858,'2026-12-10 08:12:00','2026-12-10 08:00:00',NULL,'Mobile app','Carmel Center, Haifa','Taste of water, no chlorine smell','Carmel','Taste',2),
(3,32.7890,35.5420,'2026-12-10 14:25:00','2026-12-10 14:00:00',NULL,'Social media','Promenade, Tiberias','Cloudy water','Kinneret','Turbidity',3);
GO
INSERT INTO Polygons (Name, Points) VALUES ('Carmel Center', '32.7990,34.9800;32.8010,34.9950;32.7900,35.0010;32.7860,34.9850');
GO

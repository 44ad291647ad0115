-- Sample rows for the database stand-in (SQLite), loaded by stubs/start after src/Database/schema.sql.
INSERT INTO tb_Profile VALUES ('B001', 'Sukhumvit 24', 'Sukhumvit 24', 'Example Parcel',
    'Open Mon-Fri 08:00-18:00 Sat-Sun 09:00-15:00', '020000000', '16:30');

-- Called today and waiting to be announced (CalledCount 1); counter 3 calls twice.
INSERT INTO tb_JalratroQueue VALUES ('A042', datetime('now','localtime','-30 minutes'), '09:01', '127.0.0.1', datetime('now','localtime'), '3', 1);
INSERT INTO tb_JalratroQueue VALUES ('B007', datetime('now','localtime','-20 minutes'), '09:11', '127.0.0.1', datetime('now','localtime'), '1', 1);
INSERT INTO tb_JalratroQueue VALUES ('A043', datetime('now','localtime','-10 minutes'), '09:21', '127.0.0.1', datetime('now','localtime'), '3', 1);
-- Announced already and waiting for the board (CalledCount 100).
INSERT INTO tb_JalratroQueue VALUES ('C015', datetime('now','localtime','-40 minutes'), '08:51', '127.0.0.1', datetime('now','localtime','-1 minutes'), '2', 100);
-- Not called yet, and a call of yesterday: neither is taken.
INSERT INTO tb_JalratroQueue VALUES ('A044', datetime('now','localtime','-5 minutes'), '09:26', '127.0.0.1', NULL, NULL, 0);
INSERT INTO tb_JalratroQueue VALUES ('A099', datetime('now','localtime','-1 days'), '15:00', '127.0.0.1', datetime('now','localtime','-1 days'), '4', 1);

insert into News (name, contents, author, date) values
('News 01', 'Text 01', 'Desk', '2026-01-01 09:00:00'),
('News 02', 'Text 02', 'Desk', '2026-01-02 09:00:00'),
('News 03', 'Text 03', 'Desk', '2026-01-03 09:00:00'),
('News 04', 'Text 04', 'Desk', '2026-01-04 09:00:00'),
('News 05', 'Text 05', 'Desk', '2026-01-05 09:00:00'),
('News 06', 'Text 06', 'Desk', '2026-01-06 09:00:00'),
('News 07', 'Text 07', 'Desk', '2026-01-07 09:00:00'),
('News 08', 'Text 08', 'Desk', '2026-01-08 09:00:00'),
('News 09', 'Text 09', 'Desk', '2026-01-09 09:00:00'),
('News 10', 'Text 10', 'Desk', '2026-01-10 09:00:00'),
('News 11', 'Text 11', 'Desk', '2026-01-11 09:00:00'),
('News 12', 'Text 12', 'Desk', '2026-01-12 09:00:00'),
('News 13', 'Text 13', 'Desk', '2026-01-13 09:00:00'),
('News 14', 'Text 14', 'Desk', '2026-01-14 09:00:00'),
('News 15', 'Text 15', 'Desk', '2026-01-15 09:00:00'),
('News 16', 'Text 16', 'Desk', '2026-01-16 09:00:00'),
('News 17', 'Text 17', 'Desk', '2026-01-17 09:00:00');
insert into kf (name, contents) values ('Room 01', 'Bed'), ('Room 02', 'Bed'), ('Room 03', 'Bed'), ('Room 04', 'Bed'), ('Room 05', 'Bed'), ('Room 06', 'Bed'), ('Room 07', 'Bed'), ('Room 08', 'Bed'), ('Room 09', 'Bed'), ('Room 10', 'Bed'), ('Room 11', 'Bed'), ('Room 12', 'Bed');
insert into ct (name, contents) values ('Restaurant row', 'Food');
insert into TS (name, contents) values ('Cuisine row', 'Dish');
insert into kl (name, contents) values ('Leisure row', 'Pool');
insert into hy (name, contents) values ('Meeting row', 'Hall');
insert into theme (name, contents) values ('Culture row', 'Art');
insert into theme1 (name, contents) values ('Theme1 row', 'One');
insert into theme2 (name, contents) values ('Theme2 row', 'Two');
insert into zp (name, contents) values ('Chef', 'Cooks');
insert into doc (title, name, tel, doc, link, date) values ('Chef', 'Old', '1', 'taken.doc', 'file/taken.doc', '2026-01-01');
insert into link (name, www, photo, audit) values ('Partner', 'http://partner.example/', 'p.gif', 1);
insert into IP (usersnameIP) values ('127.0.0.1');
insert into Administrators (mid, midpwd) values ('admin', '5EBE2294ECD0E0F08EAB7690D2A6EE69');
insert into message (theme, name, contents, img, date, ip, zip) values
('Older', 'Ann', 'First', 'qq/3.gif', '2026-01-01 08:00:00', '127.0.0.1', 1),
('Newer', 'Ben', 'Second', 'qq/4.gif', '2026-01-02 08:00:00', '127.0.0.1', 1),
('Waiting', 'Cy', 'Please reply', 'qq/5.gif', '2026-01-03 08:00:00', '127.0.0.1', 0);

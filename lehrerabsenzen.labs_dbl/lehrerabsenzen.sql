-- Datenbank lehrerabsenzen.mdb in Version 1 (SQLite, für den OleDb-Stand-in in stubs/).
-- dbupdate.update bringt sie auf den neuesten Stand. Texte vergleichen ohne Groß-/Kleinschreibung wie Jet.
CREATE TABLE tbl_dienstart (ID INTEGER PRIMARY KEY AUTOINCREMENT, dienstart varchar(255) COLLATE NOCASE);
INSERT INTO tbl_dienstart (ID, dienstart) VALUES (0, 'unbekannt');

CREATE TABLE tbl_absenzenart (ID INTEGER PRIMARY KEY AUTOINCREMENT, art varchar(255) COLLATE NOCASE);
INSERT INTO tbl_absenzenart (ID, art) VALUES (0, 'unbekannt');

CREATE TABLE tbl_lehrer (ID INTEGER PRIMARY KEY AUTOINCREMENT, nachname varchar(255) COLLATE NOCASE,
  vorname varchar(255) COLLATE NOCASE, kuerzel varchar(255) COLLATE NOCASE, dienstart_id int not null);

CREATE TABLE tbl_absenzen (ID INTEGER PRIMARY KEY AUTOINCREMENT, id_lehrer int not null, id_absenzenart int not null,
  datum datetime, s1 int, s2 int, s3 int, s4 int, s5 int, s6 int, s7 int, s8 int, s9 int, s10 int, s11 int, s12 int,
  bemerkung text COLLATE NOCASE);

CREATE TABLE tbl_tage (ID INTEGER PRIMARY KEY AUTOINCREMENT, id_absenz int not null, datum datetime);

CREATE TABLE tbl_tagesinfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, datum datetime, information text COLLATE NOCASE);

CREATE TABLE tbl_benutzer (ID INTEGER PRIMARY KEY AUTOINCREMENT, username varchar(255) COLLATE NOCASE,
  pwhash varchar(255), admin bit not null, allesehen bit not null, schreibrechte bit not null);

CREATE TABLE tbl_filtermatrix (ID INTEGER PRIMARY KEY AUTOINCREMENT, Bezeichung varchar(255) COLLATE NOCASE,
  Beschreibung text COLLATE NOCASE, terminfilteraktiv bit not null, absenzenartfilteraktiv bit not null,
  dienstartfilteraktiv bit not null, lehrerfilteraktiv bit not null, termin_von datetime, termin_bis datetime);
CREATE TABLE tbl_filtermatrix_lehrer (ID INTEGER PRIMARY KEY AUTOINCREMENT, id_filtermatrix int not null, id_lehrer int not null);
CREATE TABLE tbl_filtermatrix_absenzenart (ID INTEGER PRIMARY KEY AUTOINCREMENT, id_filtermatrix int not null, id_absenzenart int not null);
CREATE TABLE tbl_filtermatrix_dienstart (ID INTEGER PRIMARY KEY AUTOINCREMENT, id_filtermatrix int not null, id_dienstart int not null);

-- EVVOLIN database: every table and column that the SQL in src/ names, keyed as its inserts expect.
-- Column types are written as SQL Server Compact would declare them; under the SQLite stand-in the
-- declared type decides what Mono.Data.Sqlite returns: bigint Int64, int Int32, float Double,
-- nvarchar String, datetime DateTime.

-- Cards.
CREATE TABLE kartlar (
    kartno        bigint NOT NULL PRIMARY KEY,
    ad            nvarchar(50),
    soyad         nvarchar(50),
    sicil         nvarchar(50),
    bolum         nvarchar(50),
    saat_ucret    float,
    tarih1        datetime,
    tarih2        datetime,
    g_gecis       bigint,
    g_sure        bigint,
    genel_kontor  float,
    anti_pb       nvarchar(1),
    gg_kont       nvarchar(1),
    gs_kont       nvarchar(1),
    kapasite_kont nvarchar(1),
    kontor_kont   nvarchar(1),
    skontor_kont  nvarchar(1),
    s_disi_kont   nvarchar(1),
    gg_gec_kont   nvarchar(1),
    kart_grup     bigint NULL,
    resim         nvarchar(255),
    tcno          nvarchar(20),
    tel           nvarchar(50),
    adres         nvarchar(255),
    e_mail        nvarchar(100),
    hesap         nvarchar(50),
    notlar        nvarchar(255),
    giris_tarih   datetime
);

-- Passages read from the terminals.
CREATE TABLE kart_hareket (
    kartno       bigint NOT NULL,
    tarih        datetime NOT NULL,
    term_id      int NOT NULL,
    reader_id    int NOT NULL,
    ad           nvarchar(50),
    soyad        nvarchar(50),
    sicil        nvarchar(50),
    bolum        nvarchar(50),
    kart_grup    bigint,
    reader_tanim nvarchar(50),
    term_tanim   nvarchar(50),
    saat_ucret   float,
    PRIMARY KEY (kartno, tarih, term_id, reader_id)
);

-- Log of deleted cards.
CREATE TABLE silinen_kartlar (
    kartno bigint,
    tarih  datetime
);

-- Departments.
CREATE TABLE bolum (
    bolum nvarchar(50) NOT NULL PRIMARY KEY
);

-- Card groups and, per group and terminal, the time windows and pass counts.
CREATE TABLE kart_grubu (
    kart_grup bigint NOT NULL PRIMARY KEY,
    tanim     nvarchar(50)
);

CREATE TABLE kart_grubu_detay (
    kart_grup bigint NOT NULL,
    id_no     int NOT NULL,
    ip_no     nvarchar(15),
    saat11    datetime,
    saat12    datetime,
    saat21    datetime,
    saat22    datetime,
    saat31    datetime,
    saat32    datetime,
    saat41    datetime,
    saat42    datetime,
    saat51    datetime,
    saat52    datetime,
    kontor1   int,
    kontor2   int,
    kontor3   int,
    kontor4   int,
    kontor5   int,
    anti_pb   nvarchar(1),
    PRIMARY KEY (kart_grup, id_no)
);

-- Terminals: id, name, address, port and function (GIRIS entry / CIKIS exit).
CREATE TABLE ipler (
    id_no int NOT NULL PRIMARY KEY,
    tanim nvarchar(50),
    ip_no nvarchar(15),
    port  int,
    fonk  nvarchar(10)
);

CREATE TABLE terminal (
    term_id int NOT NULL PRIMARY KEY,
    tanim   nvarchar(50)
);

-- Readers of a terminal; gir_cik 1 entry, 2 exit.
CREATE TABLE reader (
    r_termid int NOT NULL,
    r_id     int NOT NULL,
    r_grup   int,
    tanim    nvarchar(50),
    kapi_no  int,
    gir_cik  int,
    PRIMARY KEY (r_termid, r_id)
);

-- Doors: the entry and exit terminal and reader of each door.
CREATE TABLE kapi (
    kapi     int NOT NULL PRIMARY KEY,
    giris_id int,
    giris_rd int,
    cikis_id int,
    cikis_rd int
);

-- Company name, the free allowance in minutes, a length and the fee multiplier.
CREATE TABLE bilgi (
    sirket  nvarchar(100),
    sure    int,
    sayi    int,
    katsayi float
);

-- Licence.
CREATE TABLE kart_index (
    gizli nvarchar(100)
);

-- Tables the program only empties (and reads kart_grup once); their columns are otherwise unknown.
CREATE TABLE kart_grup (
    kart_grup bigint NOT NULL PRIMARY KEY,
    tanim     nvarchar(50)
);

CREATE TABLE kart_grup_detay (
    kart_grup bigint NOT NULL,
    id_no     int NOT NULL,
    PRIMARY KEY (kart_grup, id_no)
);

CREATE TABLE terminal_grup (
    grup    int NOT NULL,
    term_id int NOT NULL,
    PRIMARY KEY (grup, term_id)
);

CREATE TABLE planla (
    id    int NOT NULL PRIMARY KEY,
    tarih datetime
);

CREATE TABLE islem (
    id    int NOT NULL PRIMARY KEY,
    tarih datetime
);

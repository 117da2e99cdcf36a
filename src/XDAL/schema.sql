-- Run once per connection string on first open (SqliteHelper): the base data tables and their seed rows.
CREATE TABLE IF NOT EXISTS labwaretype (
    labwaretype_id TEXT PRIMARY KEY,
    labwaretype_name TEXT,
    labware_well_name_en TEXT,
    is_default_type INTEGER,
    labware_type_status INTEGER,
    labware_type_timestamp TEXT
);
CREATE TABLE IF NOT EXISTS labwareroundshape (roundshape_id TEXT PRIMARY KEY, roundshape_name TEXT);
CREATE TABLE IF NOT EXISTS labwarerounddiameter (rounddiameter_id TEXT PRIMARY KEY, rounddiameter_name TEXT);
CREATE TABLE IF NOT EXISTS labwareroundheight (roundheight_id TEXT PRIMARY KEY, roundheight_name TEXT);
CREATE TABLE IF NOT EXISTS lattice (lattice_id TEXT PRIMARY KEY, lattice_num TEXT, labware_id TEXT);
CREATE TABLE IF NOT EXISTS method (method_id INTEGER PRIMARY KEY, method_name TEXT);
CREATE TABLE IF NOT EXISTS softwareinformation (
    software_id TEXT PRIMARY KEY,
    software_name TEXT,
    software_version TEXT,
    is_available INTEGER
);
CREATE TABLE IF NOT EXISTS alluser (
    user_id TEXT PRIMARY KEY,
    user_name TEXT,
    user_password TEXT,
    user_status INTEGER,
    user_type INTEGER,
    timestamp TEXT
);

INSERT OR IGNORE INTO labwareroundshape VALUES ('1', '圆形'), ('2', '方形');
-- diameters and heights in mm
INSERT OR IGNORE INTO labwarerounddiameter VALUES ('1', '6.4'), ('2', '8.0');
INSERT OR IGNORE INTO labwareroundheight VALUES ('1', '10.9'), ('2', '14.4');
INSERT OR IGNORE INTO lattice VALUES ('1', '1', ''), ('2', '2', ''), ('3', '3', ''), ('4', '4', ''), ('5', '5', ''), ('6', '6', '');
-- the step kinds of MethodListBll.getNumByMethodName, by number
INSERT OR IGNORE INTO method VALUES
    (0, '开始'), (1, '结束'), (2, '吸液'), (3, '排液'), (4, '备注'), (5, '文件'), (6, '抓板转移'), (7, '复位'),
    (8, '混合'), (9, '设置通道'), (10, '安装枪头'), (11, '卸载枪头'), (12, '组合'), (13, '开始循环'), (14, '暂停'),
    (15, '振荡'), (16, '温控'), (17, '结束循环'), (18, '结束组合'), (19, '拍照'), (20, '挑选'), (21, '涂布'),
    (22, '涂布文件'), (23, '涂布报告');
INSERT OR IGNORE INTO softwareinformation VALUES ('1', 'XCore', '1.0.0', 1);

-- The station's database (MariaDB), loaded by sql/start-db.sh; every statement is safe to run again.
-- One row per vehicle type (车辆类型) and plate colour (车牌颜色); the "Y"/"N" columns say what is measured.
CREATE TABLE IF NOT EXISTS `车辆类型` (
  `ID` VARCHAR(16), `MC` TEXT, `Display` CHAR(1), `LENGTH` CHAR(1), `WIDTH` CHAR(1), `HEIGHT` CHAR(1),
  `LB` CHAR(1), `HXLENGTH` CHAR(1), `HXWIDTH` CHAR(1), `HXHEIGHT` CHAR(1), PRIMARY KEY (ID)
);
CREATE TABLE IF NOT EXISTS `车牌颜色` (`ID` VARCHAR(16), `MC` TEXT, PRIMARY KEY (ID));

-- Users: NAME logs in with PASSWORD; YL1 is the real name, YL2 the id card number.
CREATE TABLE IF NOT EXISTS `用户` (
  `ID` VARCHAR(64), `NAME` VARCHAR(64), `PASSWORD` TEXT, `YL1` TEXT, `YL2` TEXT, PRIMARY KEY (ID), UNIQUE (NAME)
);

-- The line: its station id, serial counter and the day the counter was last reset.
CREATE TABLE IF NOT EXISTS `检测线` (`STATIONID` VARCHAR(16), `COUNT` INT, `DATE` DATE, PRIMARY KEY (STATIONID));

-- Detect records and waiting vehicles: one column per member of recordModel / carWaitModel.
CREATE TABLE IF NOT EXISTS `检测记录` (
  `CLID` VARCHAR(64), `LSH` TEXT, `STATIONID` TEXT, `CLHP` TEXT, `HPZL` TEXT, `CPYS` TEXT,
  `CLLX` TEXT, `CZ` TEXT, `VIN` TEXT, `Fdjhm` TEXT, `Ppxh` TEXT, `JCCS` TEXT,
  `JCSJ` DATETIME, `LWH` BOOL, `LB` BOOL, `ZJ` BOOL, `HX` BOOL, `ZBZL` BOOL, `LENGTH` TEXT,
  `WIDTH` TEXT, `HEIGHT` TEXT, `LENGTHBZ` TEXT, `WIDTHBZ` TEXT, `HEIGHTBZ` TEXT,
  `LENGTHWC` TEXT, `WIDTHWC` TEXT, `HEIGHTWC` TEXT, `LENGTHPD` TEXT, `WIDTHPD` TEXT,
  `HEIGHTPD` TEXT, `LBLEFT` TEXT, `LBRIGHT` TEXT, `LBBZ` TEXT, `LBWC` TEXT, `LBPD` TEXT,
  `HXLENGTH` TEXT, `HXWIDTH` TEXT, `HXHEIGHT` TEXT, `HXLENGTHBZ` TEXT, `HXWIDTHBZ` TEXT,
  `HXHEIGHTBZ` TEXT, `HXLENGTHWC` TEXT, `HXWIDTHWC` TEXT, `HXHEIGHTWC` TEXT,
  `HXLENGTHPD` TEXT, `HXWIDTHPD` TEXT, `HXHEIGHTPD` TEXT, `GB1589ISUSE` TEXT,
  `GB1589LENGTH` TEXT, `GB1589WIDTH` TEXT, `GB1589HEIGHT` TEXT, `QYCZBZL` TEXT,
  `GCZBZL` TEXT, `ZCZBZL` TEXT, `PDJG` TEXT, `DLZZBZ` TEXT, `DLCZS` TEXT, `DLYZZLZ` TEXT,
  `DLYZYLZ` TEXT, `DLYZLZ` TEXT, `DLEZZLZ` TEXT, `DLEZYLZ` TEXT, `DLEZLZ` TEXT,
  `DLSANZZLZ` TEXT, `DLSANZYLZ` TEXT, `DLSANZLZ` TEXT, `DLSIZZLZ` TEXT, `DLSIZYLZ` TEXT,
  `DLSIZLZ` TEXT, `DLWUZZLZ` TEXT, `DLWUZYLZ` TEXT, `DLWUZLZ` TEXT, `DLLZZLZ` TEXT,
  `DLLZYLZ` TEXT, `DLLZLZ` TEXT, `YL1` TEXT, `YL3` TEXT, `YL4` TEXT, `YL5` TEXT, `YL6` TEXT,
  `YL7` TEXT, `YL8` TEXT, `SCBJ` CHAR(1) DEFAULT 'N', PRIMARY KEY (CLID)
);

CREATE TABLE IF NOT EXISTS `待检车辆` (
  `CLID` VARCHAR(64), `STATIONID` TEXT, `CLHP` TEXT, `Hpzl` TEXT, `CPYS` TEXT, `CLLX` TEXT,
  `CZ` TEXT, `VIN` TEXT, `Fdjhm` TEXT, `Ppxh` TEXT, `Jccs` TEXT, `DLSJ` DATETIME, `LWH` BOOL,
  `LB` BOOL, `ZJ` BOOL, `HX` BOOL, `ZBZL` BOOL, `zs` INT, `LENGTHBZ` TEXT, `WIDTHBZ` TEXT,
  `HEIGHTBZ` TEXT, `LBBZ` TEXT, `HXLENGTHBZ` TEXT, `HXWIDTHBZ` TEXT, `HXHEIGHTBZ` TEXT,
  `UseXz` BOOL, `lengthWc` INT, `widthWc` INT, `heightWc` INT, `lbWc` INT, `zbzlWc` INT,
  `AtctrualMass` TEXT, `YL1` TEXT, `YL3` TEXT, `YL4` TEXT, `YL5` TEXT, `YL6` TEXT,
  `YL7` TEXT, `YL8` TEXT, PRIMARY KEY (CLID)
);

-- Photo paths and manual modifications of a record (by LSH).
CREATE TABLE IF NOT EXISTS `图片` (`LSH` VARCHAR(64), `IMAGEFRONTDIR` TEXT, `IMAGEBACKDIR` TEXT, PRIMARY KEY (LSH));
CREATE TABLE IF NOT EXISTS `修改记录` (
  `ID` VARCHAR(64), `modifycontent` TEXT, `username` TEXT, `modifytime` DATETIME, `LSH` TEXT, PRIMARY KEY (ID)
);

-- First login: admin / admin. Station 01.
INSERT IGNORE INTO `用户` VALUES ('1', 'admin', 'admin', '管理员', '');
INSERT IGNORE INTO `检测线` VALUES ('01', 1, CURDATE());
INSERT IGNORE INTO `车辆类型` VALUES
  ('H11','重型普通货车','Y','Y','Y','Y','Y','N','N','N'),
  ('H12','重型厢式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H13','重型封闭货车','Y','Y','Y','Y','N','N','N','N'),
  ('H14','重型罐式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H15','重型平板货车','Y','Y','Y','Y','N','N','N','N'),
  ('H16','重型集装厢车','Y','Y','Y','Y','N','N','N','N'),
  ('H17','重型自卸货车','Y','Y','Y','Y','N','N','N','N'),
  ('H18','重型特殊结构货车','Y','Y','Y','Y','N','N','N','N'),
  ('H19','重型仓栅式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H21','中型普通货车','Y','Y','Y','Y','Y','N','N','N'),
  ('H22','中型厢式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H23','中型封闭货车','Y','Y','Y','Y','N','N','N','N'),
  ('H24','中型罐式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H25','中型平板货车','Y','Y','Y','Y','N','N','N','N'),
  ('H26','中型集装厢车','Y','Y','Y','Y','N','N','N','N'),
  ('H27','中型自卸货车','Y','Y','Y','Y','N','N','N','N'),
  ('H28','中型特殊结构货车','Y','Y','Y','Y','N','N','N','N'),
  ('H29','中型仓栅式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H31','轻型普通货车','Y','Y','Y','Y','Y','N','N','N'),
  ('H32','轻型厢式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H33','轻型封闭货车','Y','Y','Y','Y','N','N','N','N'),
  ('H34','轻型罐式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H35','轻型平板货车','Y','Y','Y','Y','N','N','N','N'),
  ('H36','轻型集装厢车','Y','Y','Y','Y','N','N','N','N'),
  ('H37','轻型自卸货车','Y','Y','Y','Y','N','N','N','N'),
  ('H38','轻型特殊结构货车','Y','Y','Y','Y','N','N','N','N'),
  ('H39','轻型仓栅式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H41','微型普通货车','Y','Y','Y','Y','Y','N','N','N'),
  ('H42','微型厢式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H43','微型封闭货车','Y','Y','Y','Y','N','N','N','N'),
  ('H44','微型罐式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H45','微型自卸货车','Y','Y','Y','Y','N','N','N','N'),
  ('H46','微型特殊结构货车','Y','Y','Y','Y','N','N','N','N'),
  ('H47','微型仓栅式货车','Y','Y','Y','Y','N','N','N','N'),
  ('H51','普通低速货车','Y','Y','Y','Y','Y','N','N','N'),
  ('H52','厢式低速货车','Y','Y','Y','Y','N','N','N','N'),
  ('H53','罐式低速货车','Y','Y','Y','Y','N','N','N','N'),
  ('H54','自卸低速货车','Y','Y','Y','Y','N','N','N','N'),
  ('H55','仓栅式低速货车','Y','Y','Y','Y','N','N','N','N'),
  ('Q11','重型半挂牵引车','Y','Y','Y','Y','N','N','N','N'),
  ('Q21','中型半挂牵引车','Y','Y','Y','Y','N','N','N','N'),
  ('Q31','轻型半挂牵引车','Y','Y','Y','Y','N','N','N','N'),
  ('B11','重型普通半挂车','Y','Y','Y','Y','Y','N','N','N'),
  ('B12','重型厢式半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('B13','重型罐式半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('B14','重型平板半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('B15','重型集装箱半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('B16','重型自卸半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('B17','重型特殊结构半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('B18','重型仓栅式半挂车','Y','Y','Y','Y','N','N','N','N'),
  ('K11','大型普通客车','Y','Y','Y','Y','N','N','N','N'),
  ('K21','中型普通客车','Y','Y','Y','Y','N','N','N','N'),
  ('K31','小型普通客车','Y','Y','Y','Y','N','N','N','N'),
  ('K33','轿车','Y','Y','Y','Y','N','N','N','N'),
  ('K41','微型普通客车','Y','Y','Y','Y','N','N','N','N'),
  ('Z11','大型专项作业车','Y','Y','Y','Y','N','N','N','N'),
  ('Z21','中型专项作业车','Y','Y','Y','Y','N','N','N','N'),
  ('Z31','小型专项作业车','Y','Y','Y','Y','N','N','N','N'),
  ('N11','三轮汽车','Y','Y','Y','Y','N','N','N','N');

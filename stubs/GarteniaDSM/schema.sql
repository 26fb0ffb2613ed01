-- Schema of the SQLite files the Gartenia data server (GarteniaDSM) writes and CycliLab reads.
-- Stand-in for the data server's own file layout, written from what Entities.MeasurementData
-- and CyvaLix read. The data-server stand-in and the tests build their files from it.
-- Each file's tables follow a line "-- @file <name>"; a reader runs only that section on a new file.

-- @file index
-- <measurement folder>\index.sqlite: one row per measurement file. Entities.MeasurementData opens it with
-- FailIfMissing and skips a row whose file, serialnumber, method, project, technique, title, path,
-- start_time or dbver is NULL. The measurement file is <folder>\<path>\<file>.
CREATE TABLE IF NOT EXISTS measurements (
    file TEXT,
    measurement_id INTEGER,
    serialnumber TEXT,
    device_alias TEXT NULL,
    start_time TEXT,
    end_time TEXT NULL,
    technique TEXT,          -- stored technique name, e.g. 'CycliScan'
    method TEXT,             -- stored method name, e.g. 'Transients'
    title TEXT,
    project TEXT,
    path TEXT,
    operator TEXT NULL,
    dbver INTEGER
);

-- @file measurement
-- One measurement file (<serial>_<start>.idf.sqlite), opened with FailIfMissing.
CREATE TABLE IF NOT EXISTS metadata (
    key TEXT,                -- 'DeviceAlias', 'DatabaseVersion' (an integer), 'SoftwareVersion', 'CreationDate', 'CreationTime'
    value TEXT
);
CREATE TABLE IF NOT EXISTS devicerecord (
    measurement_id INTEGER,
    k TEXT,                  -- 'SerialNumber' (the first two characters are a prefix), 'PConfig1', 'FirmwareVersion'
    v TEXT
);
CREATE TABLE IF NOT EXISTS measurement (
    measurement_id INTEGER PRIMARY KEY,
    start_time TEXT,
    end_time TEXT NULL,      -- NULL while the measurement runs
    mt BLOB NULL
);
-- The method's parameters as key/value rows. Keys read by Entities.MeasurementData:
--   Method, Technique, Dconfig, Title, _Project, _Operator, BiStat ('true'/'false'),
--   Tasks (count n), Cycles, and per task i = 1..n: Tasks.Label[i] ('CH1:', 'CH2:' charge,
--   'DCH1:', 'DCH2:' discharge), Tasks.Mode[i] ('OCP' ...), Tasks.Tech[i] ('EIS' ...),
--   Tasks.Loop[i] ('LoopStart' ...), Tasks.Cycles[i];
--   Data Options.A_A, .A_B, .A_C, .A_Transform, .A_A2, .A_B2, .A_C2, .A_Transform2 (integers and
--   AnalogInputTransform names), Data Options.Area, .Cap0, .E_correction (numbers);
--   BCcontrol (present for battery cycling) and BCcontrol.Area, .AreaUnit, .pModule, .ActiveMass,
--   .ActiveMassUnit, .Density, .DensityUnit, .Crate, .CrateUnit.
CREATE TABLE IF NOT EXISTS method (
    measurement_id INTEGER,
    k TEXT,
    v TEXT
);
-- cycle = repeat, level = task number (1-based), usercycle = charge cycle.
-- muxchannel and wexchannel are read when DatabaseVersion > 6.
CREATE TABLE IF NOT EXISTS measurementpart (
    measurementpart_id INTEGER PRIMARY KEY,
    measurement_id INTEGER,
    cycle INTEGER,
    level INTEGER,
    tstep INTEGER,
    sequenceindex INTEGER,
    sequencedepth INTEGER,
    usercycle INTEGER,
    muxchannel INTEGER,
    wexchannel INTEGER
);
-- One recorded point: t the time; x, y, z hold the quantities the technique's layout names
-- (CycliScan: x time, y current, z potential); q the charge.
CREATE TABLE IF NOT EXISTS point (
    point_id INTEGER PRIMARY KEY,
    measurementpart_id INTEGER,
    t REAL,
    x REAL,
    y REAL,
    z REAL,
    q REAL
);
CREATE INDEX IF NOT EXISTS Idx_point_measurementpart_id ON point (measurementpart_id);
-- Raw samples of a point; a point enters Entities.MeasurementData's lookup table only when it has pointdata rows.
CREATE TABLE IF NOT EXISTS pointdata (
    point_id INTEGER,
    i REAL,
    e REAL
);
-- Impedance point: Z1 = Z', Z2 = Z'', f the frequency; THD and TLE are optional columns. The
-- columns after them are the analyser's raw values that CyvaLix reads as numbers (FraDataRead, the
-- FRA detail and signal-view reads); a point written without them reads 0.
CREATE TABLE IF NOT EXISTS pointfra (
    point_id INTEGER,
    Z1 REAL,
    Z2 REAL,
    f REAL,
    THD REAL,
    TLE REAL,
    cr REAL DEFAULT 0, devicestatus REAL DEFAULT 0, gainx REAL DEFAULT 0, gainy REAL DEFAULT 0,
    config2 REAL DEFAULT 0, lastedc REAL DEFAULT 0, lastidc REAL DEFAULT 0, ocp REAL DEFAULT 0,
    date1 REAL DEFAULT 0, date2 REAL DEFAULT 0, bcr REAL DEFAULT 0, f15 REAL DEFAULT 0,
    f16 REAL DEFAULT 0, cosx REAL DEFAULT 0, sinx REAL DEFAULT 0, cosy REAL DEFAULT 0,
    siny REAL DEFAULT 0, duration REAL DEFAULT 0, f22 REAL DEFAULT 0, f23 REAL DEFAULT 0,
    cos3x REAL DEFAULT 0, sin3x REAL DEFAULT 0, cos3y REAL DEFAULT 0, sin3y REAL DEFAULT 0,
    data1 REAL DEFAULT 0, data2 REAL DEFAULT 0, fraquality REAL DEFAULT 0, ohr REAL DEFAULT 0,
    dummy REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS analog (
    point_id INTEGER,
    channel INTEGER,
    e REAL
);

-- @file calc
-- The calc file (.calc.sqlite, beside the .idf.sqlite) holds what CycliLab derives; Entities.MeasurementData creates
-- it and every table it reads (analysis*, cycledata, batterydata, calculated), so no table is
-- needed up front.

-- @file config
-- config.sqlite (the equivalent-circuit library); Entities.MeasurementData creates it with its analysis_FitSettings
-- table when it is missing, so no table is needed up front.

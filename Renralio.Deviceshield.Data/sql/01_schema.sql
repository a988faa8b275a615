-- The DeviceShield database on PostgreSQL: the tables that TableNames names, plus ALERT and
-- SETTINGS. Names are unquoted, so both the functions and the inline SQL of the service (which
-- writes HISTORY and _DATE in upper case) reach them.

-- Computers and their domains: a domain has _FLAGS 0 (Domain) and _PARENT 0, a computer the
-- _ID of its domain and an odd _FLAGS (1 = Computer, plus the client's bits).
CREATE TABLE pc (
    _id serial PRIMARY KEY,
    _name varchar NOT NULL,
    _parent int NOT NULL DEFAULT 0,
    _flags int NOT NULL,
    _user varchar,
    _policy varchar,
    _active timestamp,
    _version varchar,
    _protect int NOT NULL DEFAULT 0
);

CREATE TABLE port (
    _id serial PRIMARY KEY,
    _name varchar NOT NULL,
    _alias varchar NOT NULL DEFAULT ''
);

CREATE TABLE devtype (
    _id serial PRIMARY KEY,
    _name varchar NOT NULL,
    _alias varchar NOT NULL DEFAULT ''
);

-- Policies below the implicit "Everyone" policy (id 0): _PARENT 0 is a child of Everyone;
-- _FLAGS 1 = user policy, 2 = group policy.
CREATE TABLE policy (
    _id serial PRIMARY KEY,
    _name varchar NOT NULL,
    _parent int NOT NULL DEFAULT 0,
    _flags int NOT NULL
);

-- Rules of a policy (_POLICY 0 = Everyone); _TYPE: 1 port, 2 device, 3 device model, 4 file type.
CREATE TABLE rules (
    _id serial PRIMARY KEY,
    _policy int NOT NULL,
    _type int NOT NULL,
    _name varchar NOT NULL,
    _alias varchar NOT NULL DEFAULT '',
    _access int NOT NULL,
    _flags int NOT NULL,
    _encrypt int NOT NULL DEFAULT 0
);

-- One record per file operation that a client reported.
CREATE TABLE history (
    _id serial PRIMARY KEY,
    _date timestamp NOT NULL,
    _user varchar,
    _asset varchar,
    _port varchar,
    _devtype varchar,
    _devmodel varchar,
    _devvolume varchar,
    _file varchar,
    _fileext varchar,
    _srcfile varchar,
    _destfile varchar,
    _size bigint,
    _application varchar,
    _summary varchar,
    _flags int,
    _rule varchar
);

-- Custom reports: comma-separated HISTORY column keys to show and to group by.
CREATE TABLE reports (
    _id serial PRIMARY KEY,
    _name varchar NOT NULL UNIQUE,
    _columns varchar NOT NULL DEFAULT '',
    _grouping varchar NOT NULL DEFAULT ''
);

CREATE TABLE alert (
    _id serial PRIMARY KEY,
    _type int NOT NULL,
    _scope_type int NOT NULL,
    _scope_value varchar,
    _comparison_value varchar,
    _multi_preceding_minutes int,
    _multi_next_alert_minutes int,
    _last_alert timestamp
);

CREATE TABLE settings (
    _name varchar PRIMARY KEY,
    _value varchar
);

-- One function per stored procedure that the data layer calls, named as the code names it, with
-- the SqlParameter names less the "@". Result columns carry the upper-case names the callers read.

-- alert_ (ALERT) ---------------------------------------------------------------------------------

CREATE FUNCTION alert_GetTable()
RETURNS TABLE ("_ID" int, "_TYPE" int, "_SCOPE_TYPE" int, "_SCOPE_VALUE" varchar,
               "_COMPARISON_VALUE" varchar, "_MULTI_PRECEDING_MINUTES" int,
               "_MULTI_NEXT_ALERT_MINUTES" int, "_LAST_ALERT" timestamp)
LANGUAGE sql AS $$
    SELECT _id, _type, _scope_type, _scope_value, _comparison_value, _multi_preceding_minutes,
           _multi_next_alert_minutes, _last_alert
    FROM alert ORDER BY _id
$$;

CREATE FUNCTION alert_Add(alertType int, scope int, scopeValue varchar, comparisonValue varchar,
                          pastMinutes int, nextAlertMinutes int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO alert (_type, _scope_type, _scope_value, _comparison_value,
                       _multi_preceding_minutes, _multi_next_alert_minutes)
    VALUES (alertType, scope, scopeValue, comparisonValue, pastMinutes, nextAlertMinutes)
$$;

CREATE FUNCTION alert_Delete(id int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM alert WHERE _id = alert_Delete.id
$$;

CREATE FUNCTION alert_UpdateLastAlert(id int, lastAlert timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE alert SET _last_alert = lastAlert WHERE _id = alert_UpdateLastAlert.id
$$;

-- pc_ (PC) ---------------------------------------------------------------------------------------

CREATE FUNCTION pc_GetTable()
RETURNS TABLE ("_ID" int, "_NAME" varchar, "_PARENT" int, "_FLAGS" int, "_USER" varchar,
               "_POLICY" varchar, "_ACTIVE" timestamp, "_VERSION" varchar, "_PROTECT" int)
LANGUAGE sql AS $$
    SELECT _id, _name, _parent, _flags, _user, _policy, _active, _version, _protect
    FROM pc ORDER BY _id
$$;

-- Domains (the groups of computers).
CREATE FUNCTION pc_GetGroups()
RETURNS TABLE ("_ID" int, "_NAME" varchar, "_PARENT" int, "_FLAGS" int)
LANGUAGE sql AS $$
    SELECT _id, _name, _parent, _flags FROM pc WHERE _flags = 0 ORDER BY _name
$$;

CREATE FUNCTION pc_GetComputers()
RETURNS TABLE ("_ID" int, "_PARENT" int, "_NAME" varchar, "_FLAGS" int, "_USER" varchar,
               "_POLICY" varchar, "_ACTIVE" timestamp, "_VERSION" varchar)
LANGUAGE sql AS $$
    SELECT _id, _parent, _name, _flags, _user, _policy, _active, _version
    FROM pc WHERE _flags <> 0 ORDER BY _name
$$;

CREATE FUNCTION pc_GetGroupComputers(groupname varchar)
RETURNS TABLE ("_ID" int, "_PARENT" int, "_NAME" varchar, "_FLAGS" int, "_USER" varchar,
               "_POLICY" varchar, "_ACTIVE" timestamp, "_VERSION" varchar)
LANGUAGE sql AS $$
    SELECT c._id, c._parent, c._name, c._flags, c._user, c._policy, c._active, c._version
    FROM pc c JOIN pc g ON g._id = c._parent AND g._flags = 0
    WHERE g._name = groupname AND c._flags <> 0 ORDER BY c._name
$$;

-- Every entry, computer or domain, with this name.
CREATE FUNCTION pc_GetComputerDetails(name varchar)
RETURNS TABLE ("_ID" int, "_NAME" varchar, "_PARENT" int, "_FLAGS" int, "_USER" varchar,
               "_POLICY" varchar, "_ACTIVE" timestamp, "_VERSION" varchar, "_PROTECT" int)
LANGUAGE sql AS $$
    SELECT _id, _name, _parent, _flags, _user, _policy, _active, _version, _protect
    FROM pc WHERE _name = pc_GetComputerDetails.name ORDER BY _id
$$;

CREATE FUNCTION pc_AddComputer(name varchar, parent_id int, flags int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO pc (_name, _parent, _flags) VALUES (pc_AddComputer.name, parent_id, flags)
$$;

-- Deletes a computer, or a domain with its computers.
CREATE FUNCTION pc_DeleteComputer(name varchar)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM pc
    WHERE _name = pc_DeleteComputer.name
       OR _parent IN (SELECT _id FROM pc WHERE _name = pc_DeleteComputer.name AND _flags = 0)
$$;

CREATE FUNCTION pc_UpdateComputerDetails(computer_name varchar, parent_id int, user_name varchar,
                                         policy_name varchar, flags_value int)
RETURNS void LANGUAGE sql AS $$
    UPDATE pc SET _parent = parent_id, _user = user_name, _policy = policy_name, _flags = flags_value
    WHERE _name = computer_name AND _flags <> 0
$$;

-- A client reported in: its user, policy and version, stamped with the time.
CREATE FUNCTION pc_UpdateComputerActive(computer_name varchar, user_name varchar,
                                        policy_name varchar, version varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE pc SET _user = user_name, _policy = policy_name, _version = pc_UpdateComputerActive.version,
                  _active = localtimestamp(0)
    WHERE _name = computer_name AND _flags <> 0
$$;

-- The tamper-protection level of every computer, kept as the PROTECT setting too.
CREATE FUNCTION pc_UpdateProtect(protect_value int)
RETURNS void LANGUAGE sql AS $$
    UPDATE pc SET _protect = protect_value WHERE _flags <> 0;
    INSERT INTO settings (_name, _value) VALUES ('PROTECT', protect_value::varchar)
    ON CONFLICT (_name) DO UPDATE SET _value = EXCLUDED._value
$$;

CREATE FUNCTION pc_UpdateProtectComputer(computer_name varchar, protect_value int)
RETURNS void LANGUAGE sql AS $$
    UPDATE pc SET _protect = protect_value WHERE _name = computer_name AND _flags <> 0
$$;

-- port_, device_ (PORT, DEVTYPE) -----------------------------------------------------------------

CREATE FUNCTION port_GetTable()
RETURNS TABLE ("_ID" int, "_NAME" varchar, "_ALIAS" varchar)
LANGUAGE sql AS $$
    SELECT _id, _name, _alias FROM port ORDER BY _id
$$;

CREATE FUNCTION device_GetTable()
RETURNS TABLE ("_ID" int, "_NAME" varchar, "_ALIAS" varchar)
LANGUAGE sql AS $$
    SELECT _id, _name, _alias FROM devtype ORDER BY _id
$$;

-- policy_ (POLICY) -------------------------------------------------------------------------------

-- Policies below Everyone, each after its parent.
CREATE FUNCTION policy_GetTable()
RETURNS TABLE ("_NAME" varchar, "_ID" int, "_PARENT" int, "_FLAGS" int)
LANGUAGE sql AS $$
    WITH RECURSIVE tree AS (
        SELECT _id, _name, _parent, _flags, 1 AS depth FROM policy WHERE _parent = 0
        UNION ALL
        SELECT p._id, p._name, p._parent, p._flags, tree.depth + 1
        FROM policy p JOIN tree ON p._parent = tree._id
    )
    SELECT _name, _id, _parent, _flags FROM tree ORDER BY depth, _id
$$;

CREATE FUNCTION policy_GetPolicy(policy_id int)
RETURNS TABLE ("_NAME" varchar, "_ID" int, "_PARENT" int, "_FLAGS" int)
LANGUAGE sql AS $$
    SELECT _name, _id, _parent, _flags FROM policy WHERE _id = policy_id
$$;

CREATE FUNCTION policy_Add(policy_name varchar, policy_parent int, policy_flag int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO policy (_name, _parent, _flags) VALUES (policy_name, policy_parent, policy_flag)
$$;

-- The policy and its rules (the caller deletes its children first).
CREATE FUNCTION policy_Delete(policy_id int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM rules WHERE _policy = policy_id;
    DELETE FROM policy WHERE _id = policy_id
$$;

-- rule_ (RULES) ----------------------------------------------------------------------------------

CREATE FUNCTION rule_GetTable()
RETURNS TABLE ("_ID" int, "_POLICY" int, "_TYPE" int, "_NAME" varchar, "_ALIAS" varchar,
               "_ACCESS" int, "_FLAGS" int, "_ENCRYPT" int)
LANGUAGE sql AS $$
    SELECT _id, _policy, _type, _name, _alias, _access, _flags, _encrypt FROM rules ORDER BY _id
$$;

CREATE FUNCTION rule_GetPolicyRules(policy_id int)
RETURNS TABLE ("_ID" int, "_POLICY" int, "_TYPE" int, "_NAME" varchar, "_ALIAS" varchar,
               "_ACCESS" int, "_FLAGS" int, "_ENCRYPT" int)
LANGUAGE sql AS $$
    SELECT _id, _policy, _type, _name, _alias, _access, _flags, _encrypt
    FROM rules WHERE _policy = policy_id ORDER BY _id
$$;

CREATE FUNCTION rule_Add(policy_id int, rule_type int, rule_name varchar, rule_alias varchar,
                         rule_access int, rule_flag int, rule_encrypt int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO rules (_policy, _type, _name, _alias, _access, _flags, _encrypt)
    VALUES (policy_id, rule_type, rule_name, coalesce(rule_alias, ''), rule_access, rule_flag,
            rule_encrypt)
$$;

CREATE FUNCTION rule_Delete(policy_id int, rule_name varchar)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM rules WHERE _policy = policy_id AND _name = rule_name
$$;

CREATE FUNCTION rule_Update(policy_id int, rule_name varchar, rule_access int, rule_encrypt int)
RETURNS void LANGUAGE sql AS $$
    UPDATE rules SET _access = rule_access, _encrypt = rule_encrypt
    WHERE _policy = policy_id AND _name = rule_name
$$;

-- history_ (HISTORY) -----------------------------------------------------------------------------

CREATE FUNCTION history_GetDeviceModels()
RETURNS TABLE ("_DEVMODEL" varchar)
LANGUAGE sql AS $$
    SELECT DISTINCT _devmodel FROM history WHERE _devmodel IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION history_GetDeviceVolumes()
RETURNS TABLE ("_DEVVOLUME" varchar)
LANGUAGE sql AS $$
    SELECT DISTINCT _devvolume FROM history WHERE _devvolume IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION history_GetDeviceModelVolumes(model_name varchar)
RETURNS TABLE ("_DEVVOLUME" varchar)
LANGUAGE sql AS $$
    SELECT DISTINCT _devvolume FROM history
    WHERE _devmodel = model_name AND _devvolume IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION history_GetUsers()
RETURNS TABLE ("_USER" varchar)
LANGUAGE sql AS $$
    SELECT DISTINCT _user FROM history WHERE _user IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION history_GetComputers()
RETURNS TABLE ("_ASSET" varchar)
LANGUAGE sql AS $$
    SELECT DISTINCT _asset FROM history WHERE _asset IS NOT NULL ORDER BY 1
$$;

-- Always one row: NULL when there is no history.
CREATE FUNCTION history_GetMinDate()
RETURNS TABLE ("_DATE" timestamp)
LANGUAGE sql AS $$
    SELECT min(_date) FROM history
$$;

CREATE FUNCTION history_GetMaxDate()
RETURNS TABLE ("_DATE" timestamp)
LANGUAGE sql AS $$
    SELECT max(_date) FROM history
$$;

-- Overview (OverviewDataAccess): records in a range, oldest first; top lists label then count;
-- an upload is a record whose summary says "to Removable", a download "Removable to".

CREATE FUNCTION history_GetHistory(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_ID" int, "_DATE" timestamp, "_USER" varchar, "_ASSET" varchar, "_PORT" varchar,
               "_DEVTYPE" varchar, "_DEVMODEL" varchar, "_DEVVOLUME" varchar, "_FILE" varchar,
               "_FILEEXT" varchar, "_SRCFILE" varchar, "_DESTFILE" varchar, "_SIZE" bigint,
               "_APPLICATION" varchar, "_SUMMARY" varchar, "_FLAGS" int, "_RULE" varchar)
LANGUAGE sql AS $$
    SELECT _id, _date, _user, _asset, _port, _devtype, _devmodel, _devvolume, _file, _fileext,
           _srcfile, _destfile, _size, _application, _summary, _flags, _rule
    FROM history WHERE _date BETWEEN startDate AND endDate ORDER BY _date, _id
$$;

CREATE FUNCTION history_GetTopFileExt(startDate timestamp, endDate timestamp, top int)
RETURNS TABLE ("_FILEEXT" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _fileext, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND coalesce(_fileext, '') <> ''
    GROUP BY _fileext ORDER BY 2 DESC, 1 LIMIT top
$$;

CREATE FUNCTION history_GetTopUsers(startDate timestamp, endDate timestamp, top int)
RETURNS TABLE ("_USER" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _user, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND coalesce(_user, '') <> ''
    GROUP BY _user ORDER BY 2 DESC, 1 LIMIT top
$$;

CREATE FUNCTION history_GetTopDeviceTypes(startDate timestamp, endDate timestamp, top int)
RETURNS TABLE ("_DEVTYPE" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devtype, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND coalesce(_devtype, '') <> ''
    GROUP BY _devtype ORDER BY 2 DESC, 1 LIMIT top
$$;

CREATE FUNCTION history_GetUploadedCount(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_COUNT" int)
LANGUAGE sql AS $$
    SELECT count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _summary LIKE '%to Removable%'
$$;

CREATE FUNCTION history_GetDownloadedCount(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_COUNT" int)
LANGUAGE sql AS $$
    SELECT count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _summary LIKE '%Removable to%'
$$;

CREATE FUNCTION history_GetUploadedAmount(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_SIZE" bigint)
LANGUAGE sql AS $$
    SELECT coalesce(sum(_size), 0)::bigint FROM history
    WHERE _date BETWEEN startDate AND endDate AND _summary LIKE '%to Removable%'
$$;

CREATE FUNCTION history_GetDownloadedAmount(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_SIZE" bigint)
LANGUAGE sql AS $$
    SELECT coalesce(sum(_size), 0)::bigint FROM history
    WHERE _date BETWEEN startDate AND endDate AND _summary LIKE '%Removable to%'
$$;

-- Chart reports (ReportingDataAccess.GetReport): Activity gives one row per day with records,
-- ascending; DeviceModel, DeviceType and Files give the label and its count. The User and
-- Computer kinds keep the records of one user or computer.

CREATE FUNCTION history_ReportActivity(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DATE" timestamp, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT date_trunc('day', _date), count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate GROUP BY 1 ORDER BY 1
$$;

CREATE FUNCTION history_ReportActivityUser(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DATE" timestamp, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT date_trunc('day', _date), count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _user = filterValue GROUP BY 1 ORDER BY 1
$$;

CREATE FUNCTION history_ReportActivityComputer(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DATE" timestamp, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT date_trunc('day', _date), count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _asset = filterValue GROUP BY 1 ORDER BY 1
$$;

CREATE FUNCTION history_ReportDeviceModel(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DEVMODEL" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devmodel, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _devmodel IS NOT NULL GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportDeviceModelUser(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DEVMODEL" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devmodel, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _devmodel IS NOT NULL AND _user = filterValue
    GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportDeviceModelComputer(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DEVMODEL" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devmodel, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _devmodel IS NOT NULL AND _asset = filterValue
    GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportDeviceType(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DEVTYPE" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devtype, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _devtype IS NOT NULL GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportDeviceTypeUser(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DEVTYPE" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devtype, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _devtype IS NOT NULL AND _user = filterValue
    GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportDeviceTypeComputer(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_DEVTYPE" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _devtype, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _devtype IS NOT NULL AND _asset = filterValue
    GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportFiles(startDate timestamp, endDate timestamp)
RETURNS TABLE ("_FILEEXT" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _fileext, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _fileext IS NOT NULL GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportFilesUser(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_FILEEXT" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _fileext, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _fileext IS NOT NULL AND _user = filterValue
    GROUP BY 1 ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION history_ReportFilesComputer(filterValue varchar, startDate timestamp, endDate timestamp)
RETURNS TABLE ("_FILEEXT" varchar, "_COUNT" int)
LANGUAGE sql AS $$
    SELECT _fileext, count(*)::int FROM history
    WHERE _date BETWEEN startDate AND endDate AND _fileext IS NOT NULL AND _asset = filterValue
    GROUP BY 1 ORDER BY 2 DESC, 1
$$;

-- reports_ (REPORTS) -----------------------------------------------------------------------------

CREATE FUNCTION reports_GetCustomReportNames()
RETURNS TABLE ("_NAME" varchar)
LANGUAGE sql AS $$
    SELECT _name FROM reports ORDER BY _name
$$;

CREATE FUNCTION reports_Delete(reportName varchar)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM reports WHERE _name = reportName
$$;

CREATE FUNCTION reports_GetReportColumns(report_name varchar)
RETURNS TABLE ("_COLUMNS" varchar)
LANGUAGE sql AS $$
    SELECT _columns FROM reports WHERE _name = report_name
$$;

CREATE FUNCTION reports_GetReportGroups(report_name varchar)
RETURNS TABLE ("_GROUPING" varchar)
LANGUAGE sql AS $$
    SELECT _grouping FROM reports WHERE _name = report_name
$$;

-- A report saved again under its name replaces the one before.
CREATE FUNCTION reports_Add(reportName varchar, reportColumns varchar, reportGrouping varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO reports (_name, _columns, _grouping)
    VALUES (reportName, coalesce(reportColumns, ''), coalesce(reportGrouping, ''))
    ON CONFLICT (_name) DO UPDATE SET _columns = EXCLUDED._columns, _grouping = EXCLUDED._grouping
$$;

-- settings_ (SETTINGS) ---------------------------------------------------------------------------

-- One row with the value, or none when the setting is not stored.
CREATE FUNCTION settings_GetSetting(setting_name varchar)
RETURNS TABLE ("_VALUE" varchar)
LANGUAGE sql AS $$
    SELECT _value FROM settings WHERE _name = setting_name
$$;

CREATE FUNCTION settings_SetSetting(setting_name varchar, setting_value varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO settings (_name, _value) VALUES (setting_name, setting_value)
    ON CONFLICT (_name) DO UPDATE SET _value = EXCLUDED._value
$$;

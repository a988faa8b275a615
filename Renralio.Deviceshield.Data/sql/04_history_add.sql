-- history_Add: the system service stores each HISTORY record that a client sends (TcpController
-- of the service, parameters named after the HISTORY columns). Every value but the date arrives as text.
CREATE FUNCTION history_Add(_date timestamp, _user varchar, _asset varchar, _port varchar,
                            _devtype varchar, _devmodel varchar, _devvolume varchar, _file varchar,
                            _fileext varchar, _srcfile varchar, _destfile varchar, _size varchar,
                            _application varchar, _summary varchar, _flags varchar, _rule varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO history (_date, _user, _asset, _port, _devtype, _devmodel, _devvolume, _file,
                         _fileext, _srcfile, _destfile, _size, _application, _summary, _flags, _rule)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12::bigint, $13, $14, $15::int, $16)
$$;

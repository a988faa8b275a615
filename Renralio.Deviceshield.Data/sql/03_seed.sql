-- What the product reads before anyone has set it: the report mail goes out daily, and the
-- clients reach the system service on port 32000.
INSERT INTO settings (_name, _value) VALUES
    ('MailFrequency', 'Daily'),
    ('ServerPort', '32000');

-- The ports and device types that rules can be made for (the rule forms list them): names as the
-- client reports them (PortName, DeviceName in the Policies module), aliases as the console shows
-- them.
INSERT INTO port (_name, _alias) VALUES
    ('USB', 'USB Ports'), ('SERIAL', 'Serial Ports'), ('PARALLEL', 'Parallel Ports'),
    ('FIREWIRE', 'FireWire Ports'), ('PCMCIA', 'PCMCIA Slots'), ('BLUETOOTH', 'Bluetooth'),
    ('INFRARED', 'Infrared'), ('WIFI', 'Wi-Fi');
INSERT INTO devtype (_name, _alias) VALUES
    ('PNP_STORAGE', 'USB Storage Devices'), ('CD_DVD', 'CD/DVD Drives'), ('FLOPPY', 'Floppy Drives'),
    ('IPOD', 'iPods'), ('IPHONE', 'iPhones'), ('RIM', 'BlackBerry Devices'), ('Palm', 'Palm Devices'),
    ('WCEUSBS', 'Windows Mobile Devices'), ('IMAGE', 'Scanners and Cameras'), ('MODEM', 'Modems'),
    ('TAPEDRIVE', 'Tape Drives'), ('PRINTER', 'Printers'), ('PNP_Other', 'Other Plug and Play Devices');

-- What the product reads before anyone has set it: the report mail goes out daily, and the
-- clients reach the system service on port 32000.
INSERT INTO settings (_name, _value) VALUES
    ('MailFrequency', 'Daily'),
    ('ServerPort', '32000');

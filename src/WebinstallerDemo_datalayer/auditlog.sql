CREATE TABLE auditlog (
    time TEXT NOT NULL,
    user TEXT,
    activity TEXT
);

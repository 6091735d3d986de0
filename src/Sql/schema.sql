-- The tables of schema "current" that XtraRPT reads and writes.
CREATE SCHEMA IF NOT EXISTS current;

-- Report layouts; noid is the large object that holds the layout.
CREATE TABLE IF NOT EXISTS current.xtrareports (
    reports  text NOT NULL,
    diengiai text,
    tenmay   text,
    tenmayw  text,
    module   text,
    loai     text,
    noid     oid
);

-- The log of what each account did.
CREATE TABLE IF NOT EXISTS current.nhatky (
    taikhoan text,
    ngaygio  timestamp,
    tenmay   text,
    tacvu    text,
    module   text,
    noidung  text,
    hoadon   text
);

-- The name that each machine (tenmayw) has in a module.
CREATE TABLE IF NOT EXISTS current.cauhinhmay (
    tenmay  text,
    tenmayw text,
    module  text
);

#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server (not the real server), for this project only.

SQL Server can't be had on these machines, so this small TDS 7.4 server answers the
statements and procedures that the code generator sends through System.Data.SqlClient,
and hands the storage to SQLite: an attached ".mdf" is an SQLite database file whose
tables use SQL Server type names. SELECT statements run in SQLite over that data, with
sys.databases, sys.tables, sys.columns and sys.types built from it.

  python3 stubs/sqlserver/server.py --user NAME --password SECRET [--port 1433] [--state FILE]

--user/--password is the one SQL login it accepts (App.config's ConnectionString uses it);
--state is the JSON file that keeps the attached databases across restarts.
"""
import argparse
import json
import os
import re
import socketserver
import sqlite3
import struct
import threading
from contextlib import closing

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # SQL_Latin1_General_CP1_CI_AS
PACKET_SIZE = 4096


class SqlError(Exception):
    def __init__(self, number, message, severity=16):
        super().__init__(message)
        self.number, self.severity = number, severity


class Catalog:
    """master plus the attached databases, kept in the state file."""

    def __init__(self, state):
        self.state, self.lock = state, threading.Lock()
        self.attached = {}
        if os.path.exists(state):
            with open(state) as f:
                self.attached = json.load(f)

    def _save(self):
        with open(self.state, "w") as f:
            json.dump(self.attached, f, indent=1)

    def find(self, name):
        if name.lower() == "master":
            return "master"
        for key in self.attached:
            if key.lower() == name.lower():
                return key
        raise SqlError(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % name)

    def names(self):
        return ["master"] + list(self.attached)

    def connect(self, name):
        name = self.find(name)
        return sqlite3.connect(":memory:" if name == "master" else self.attached[name])

    def attach(self, name, path):
        with self.lock:
            if name.lower() == "master" or any(k.lower() == name.lower() for k in self.attached):
                raise SqlError(1801, "Database '%s' already exists. Choose a different database name." % name)
            local = path.replace("\\", "/")  # a Windows-style path, read as SQL Server on Linux does
            if not os.path.isfile(local):
                raise SqlError(5120, 'Unable to open the physical file "%s". Operating system error 2: '
                                     '"2(The system cannot find the file specified.)".' % path)
            with open(local, "rb") as f:
                if f.read(16) != b"SQLite format 3\0":
                    raise SqlError(5172, "The header for file '%s' is not a valid database file header." % path)
            self.attached[name] = os.path.abspath(local)
            self._save()

    def detach(self, name):
        with self.lock:
            key = self.find(name)
            if key == "master":
                raise SqlError(3703, "Cannot detach the master database.")
            del self.attached[key]
            self._save()


def unquote(identifier):
    if identifier.startswith("["):
        return identifier[1:-1].replace("]]", "]")
    return identifier


class Reader:
    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, n):
        chunk = self.data[self.pos:self.pos + n]
        self.pos += n
        return chunk

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def text(self, chars):
        return self.take(chars * 2).decode("utf-16-le")


# ---- token writers -------------------------------------------------------------------------

def b_varchar(s):
    return bytes([len(s)]) + s.encode("utf-16-le")


def us_varchar(s):
    return struct.pack("<H", len(s)) + s.encode("utf-16-le")


def envchange(kind, new, old=""):
    body = bytes([kind]) + b_varchar(new) + b_varchar(old)
    return b"\xE3" + struct.pack("<H", len(body)) + body


def done(token=0xFD, status=0, command=0, count=0):
    return struct.pack("<BHHQ", token, status, command, count)


def error(exc):
    body = (struct.pack("<iBB", exc.number, 1, exc.severity) + us_varchar(str(exc))
            + b_varchar("localhost") + b_varchar("") + struct.pack("<i", 1))
    return b"\xAA" + struct.pack("<H", len(body)) + body


def result_set(columns, rows, token):
    out = b"\x81" + struct.pack("<H", len(columns))
    for name in columns:
        out += struct.pack("<IHBH", 0, 0x0001, 0xE7, 256) + COLLATION + b_varchar(name)
    for row in rows:
        out += b"\xD1"
        for value in row:
            if value is None:
                out += b"\xFF\xFF"  # NULL
                continue
            data = str(value).encode("utf-16-le")
            out += struct.pack("<H", len(data)) + data
    return out + done(token, 0x10 | (token == 0xFF), 0xC1, len(rows))


# ---- statements ----------------------------------------------------------------------------

IDENT = r"(\[(?:[^\]]|\]\])*\]|\w+)"
USE = re.compile(r"^\s*use\s+" + IDENT + r"\s*;?", re.I)
SYS = re.compile(r"\bsys\.(databases|tables|columns|types)\b", re.I)
PARAMETER = re.compile(r"@(\w+)")
# The built-in rows of sys.types as (name, system_type_id, user_type_id): sysname is an alias of
# nvarchar, and hierarchyid, geometry and geography share one system type.
TYPES = [(name, number, number) for name, number in [
    ("image", 34), ("text", 35), ("uniqueidentifier", 36), ("date", 40), ("time", 41), ("datetime2", 42),
    ("datetimeoffset", 43), ("tinyint", 48), ("smallint", 52), ("int", 56), ("smalldatetime", 58), ("real", 59),
    ("money", 60), ("datetime", 61), ("float", 62), ("sql_variant", 98), ("ntext", 99), ("bit", 104),
    ("decimal", 106), ("numeric", 108), ("smallmoney", 122), ("bigint", 127), ("varbinary", 165),
    ("varchar", 167), ("binary", 173), ("char", 175), ("timestamp", 189), ("nvarchar", 231), ("nchar", 239),
    ("xml", 241)]] + [("hierarchyid", 240, 128), ("geometry", 240, 129), ("geography", 240, 130), ("sysname", 231, 256)]


def tables(conn):
    return [r[0] for r in conn.execute(
        "select name from sqlite_master where type = 'table' and name not like 'sqlite_%' order by rowid")]


def catalog_views(conn, databases):
    """Fills sys.databases, sys.tables, sys.columns and sys.types (as temp tables sys_*) for this database."""
    conn.executescript("""
        create temp table sys_databases(name text collate nocase);
        create temp table sys_types(name text collate nocase, system_type_id int, user_type_id int);
        create temp table sys_tables(object_id integer primary key, name text collate nocase);
        create temp table sys_columns(object_id int, column_id int, name text collate nocase,
                                      system_type_id int, user_type_id int);""")
    conn.executemany("insert into sys_databases values (?)", [(name,) for name in databases])
    conn.executemany("insert into sys_types values (?, ?, ?)", TYPES)
    ids = {name: (system, user) for name, system, user in TYPES}
    for table in tables(conn):
        object_id = conn.execute("insert into sys_tables(name) values (?)", (table,)).lastrowid
        for cid, name, kind in conn.execute("select cid, name, type from pragma_table_info(?)", (table,)).fetchall():
            system, user = ids.get(kind.split("(")[0].strip().lower(), (None, None))
            conn.execute("insert into sys_columns values (?, ?, ?, ?, ?)", (object_id, cid + 1, name, system, user))


def execute(catalog, sql, params, database, token=0xFD):
    """Runs one batch (token 0xFD) or sp_executesql (0xFF); returns (tokens, database in force after it)."""
    out = b""
    use = USE.match(sql)
    if use:
        database = catalog.find(unquote(use.group(1)))
        out += envchange(1, database)
        sql = sql[use.end():]
    if not sql.strip().rstrip(";"):
        return out + done(token), database
    if not re.match(r"\s*select\b", sql, re.I):
        raise SqlError(50000, "The SQL Server stand-in runs only SELECT statements: " + sql.strip()[:200])
    with closing(catalog.connect(database)) as conn:
        catalog_views(conn, catalog.names())
        try:
            cursor = conn.execute(SYS.sub(r"sys_\1", PARAMETER.sub(lambda m: ":" + m.group(1).lower(), sql)),
                                  {name[1:]: value for name, value in params.items()})
            rows = cursor.fetchall()
        except sqlite3.Error as exc:
            raise SqlError(102, "The SQL Server stand-in could not run this statement (%s): %s" % (exc, sql.strip()[:200]))
        return out + result_set(column_names(sql, cursor.description), rows, token), database


def column_names(sql, description):
    """SQL Server names a result column as the select list spells it (b.Name gives "Name"); SQLite does not."""
    listed = re.match(r"\s*select\s+(.*?)\s+from\b", sql, re.I | re.S)
    written = [item.strip().split(".")[-1] for item in listed.group(1).split(",")] if listed else []
    if len(written) != len(description):
        return [d[0] for d in description]
    return [w if w.lower() == d[0].lower() else d[0] for w, d in zip(written, description)]


def procedure(catalog, name, params):
    parts = [unquote(p).lower() for p in re.findall(IDENT, name)]
    if parts[:-1] not in ([], ["dbo"], ["sys"], ["master", "dbo"]):
        raise SqlError(2812, "Could not find stored procedure '%s'." % name)
    if parts[-1] == "sp_attach_db":
        catalog.attach(params.get("@dbname", ""), params.get("@filename1", ""))
    elif parts[-1] == "sp_detach_db":
        catalog.detach(params.get("@dbname", ""))
    else:
        raise SqlError(2812, "Could not find stored procedure '%s'." % name)


# ---- the connection ------------------------------------------------------------------------

class Session(socketserver.BaseRequestHandler):
    def send(self, payload):
        chunk, packet = PACKET_SIZE - 8, 1
        for start in range(0, max(len(payload), 1), chunk):
            part = payload[start:start + chunk]
            last = start + chunk >= len(payload)
            header = struct.pack(">BBHHBB", 0x04, 0x01 if last else 0x00, len(part) + 8, 0x33, packet & 0xFF, 0)
            self.request.sendall(header + part)
            packet += 1

    def receive(self):
        data, kind, status = b"", None, 0
        while True:
            header = self.exact(8)
            if header is None:
                return None, None, None
            kind, flags, length = struct.unpack(">BBH", header[:4])
            status |= flags
            data += self.exact(length - 8) or b""
            if flags & 0x01:
                return kind, status, data

    def exact(self, n):
        buf = b""
        while len(buf) < n:
            part = self.request.recv(n - len(buf))
            if not part:
                return None
            buf += part
        return buf

    def handle(self):
        self.database = self.login_database = None
        while True:
            kind, status, data = self.receive()
            if kind is None:
                return
            if status & 0x08:  # a pooled connection coming back: reset the session
                self.database = self.login_database
            try:
                if kind == 0x12:
                    self.send(self.prelogin())
                elif kind == 0x10:
                    self.send(self.login(data))
                elif self.database is None:
                    return
                elif kind == 0x01:
                    self.send(self.batch(data))
                elif kind == 0x03:
                    self.send(self.rpc(data))
                else:
                    raise SqlError(50000, "The SQL Server stand-in does not support TDS packet type %d." % kind)
            except SqlError as exc:
                self.send(error(exc) + done(status=0x02))
                if kind == 0x10:
                    return

    def prelogin(self):
        options = [(0, bytes([14, 0, 0x0C, 0x1C, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
        offset, head, body = 5 * len(options) + 1, b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(body), len(value))
            body += value
        return head + b"\xFF" + body

    def login(self, data):
        fields = [struct.unpack_from("<HH", data, 36 + 4 * i) for i in range(9)]
        text = lambda i: data[fields[i][0]:fields[i][0] + 2 * fields[i][1]]
        user = text(1).decode("utf-16-le")
        password = bytes((((b ^ 0xA5) & 0x0F) << 4) | ((b ^ 0xA5) >> 4) for b in text(2)).decode("utf-16-le")
        requested = text(8).decode("utf-16-le")
        client_packet = struct.unpack_from("<I", data, 8)[0]
        if (user, password) != (self.server.user, self.server.password):
            raise SqlError(18456, "Login failed for user '%s'." % user, 14)
        self.database = self.login_database = self.server.catalog.find(requested or "master")
        version = b"\x74\x00\x00\x04"
        ack = b"\x01" + version + b_varchar("SQL Server stand-in") + bytes([14, 0, 0x0C, 0x1C])
        collation = bytes([7, 5]) + COLLATION + b"\x00"
        return (envchange(1, self.database, "master")
                + b"\xE3" + struct.pack("<H", len(collation)) + collation
                + envchange(4, str(PACKET_SIZE), str(client_packet))
                + b"\xAD" + struct.pack("<H", len(ack)) + ack + done())

    def batch(self, data):
        r = Reader(data)
        r.pos = r.unpack("<I")  # ALL_HEADERS
        tokens, self.database = execute(self.server.catalog, r.text((len(data) - r.pos) // 2), {}, self.database)
        return tokens

    def rpc(self, data):
        r = Reader(data)
        r.pos = r.unpack("<I")
        length = r.unpack("<H")
        if length != 0xFFFF:
            name = r.text(length)
        elif r.unpack("<H") == 10:
            name = "sp_executesql"
        else:
            raise SqlError(50000, "The SQL Server stand-in supports no other system procedure than sp_executesql.")
        r.unpack("<H")  # option flags
        positional, named = [], {}
        while r.pos < len(data):
            pname = r.text(r.unpack("<B"))
            r.unpack("<B")  # status flags
            value = self.parameter(r)
            if pname:
                named[pname.lower()] = value
            else:
                positional.append(value)
        if name == "sp_executesql":
            tokens, _ = execute(self.server.catalog, positional[0], named, self.database, 0xFF)
            return tokens + struct.pack("<Bi", 0x79, 0) + done(0xFE)
        procedure(self.server.catalog, name, named)
        return struct.pack("<Bi", 0x79, 0) + done(0xFE)

    def parameter(self, r):
        kind = r.unpack("<B")
        if kind not in (0xE7, 0xEF):
            raise SqlError(50000, "The SQL Server stand-in takes only nvarchar and nchar parameters.")
        size = r.unpack("<H")
        r.take(5)  # collation
        if size != 0xFFFF:
            length = r.unpack("<H")
            return None if length == 0xFFFF else r.take(length).decode("utf-16-le")
        if r.unpack("<Q") == 0xFFFFFFFFFFFFFFFF:
            return None
        value = b""
        while True:
            chunk = r.unpack("<I")
            if chunk == 0:
                return value.decode("utf-16-le")
            value += r.take(chunk)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description="Stand-in for SQL Server over TDS, stored in SQLite.")
    parser.add_argument("--user", required=True)
    parser.add_argument("--password", required=True)
    parser.add_argument("--port", type=int, default=1433)
    parser.add_argument("--state", default=os.path.join(here, "attached.json"))
    args = parser.parse_args()
    server = Server(("127.0.0.1", args.port), Session)
    server.user, server.password, server.catalog = args.user, args.password, Catalog(args.state)
    print("SQL Server stand-in listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()

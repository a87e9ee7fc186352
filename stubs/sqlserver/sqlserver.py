#!/usr/bin/python3
# Stand-in for Microsoft SQL Server 2008 R2 and for SQL Server Browser's instance look-up (SSRP).
# This Debian machine has no SQL Server, and no served package is a TDS server, so this program
# speaks TDS 7.3 itself on 127.0.0.1 (TCP, default port 1433) for Mono's System.Data.SqlClient and
# answers SSRP instance look-ups for any instance name on UDP 127.0.0.1:1434 with that TCP port.
# Databases are SQLite files; logins, the database list, database users, role members and server
# options are kept in DIR/master.mdf. A new DIR is filled by running seed.sql (beside this file).
#   /usr/bin/python3 stubs/sqlserver/sqlserver.py --data DIR [--port N]
# It prints "ready" once it listens and runs until killed (SIGTERM ends it cleanly).
import argparse, datetime, os, re, signal, socket, socketserver, sqlite3, struct, sys, threading, uuid, zlib

HOST = socket.gethostname().upper()
SERVERNAME = HOST + '\\SQLEXPRESS'
VERSION = ('Microsoft SQL Server 2008 R2 (SP2) - 10.50.4000.0 (X64) \n\tJun 28 2012 08:36:30 \n\t'
           'Copyright (c) Microsoft Corporation\n\tExpress Edition with Advanced Services (64-bit) '
           'on Windows NT 6.1 <X64> (Build 7601: Service Pack 1)\n')
DBVERSION = 661                                  # database version of SQL Server 2008 R2
COLLATION = 'Danish_Norwegian_CI_AS'
COLL = bytes([0x06, 0x04, 0xD0, 0x00, 0x00])     # LCID 1030, case-insensitive, sort id 0
PROPS = {'collation': COLLATION, 'productversion': '10.50.4000.0', 'productlevel': 'SP2',
         'edition': 'Express Edition with Advanced Services (64-bit)', 'engineedition': 4,
         'servername': SERVERNAME, 'machinename': HOST, 'instancename': 'SQLEXPRESS',
         'isintegratedsecurityonly': 0, 'isclustered': 0}
UA = ['MULTI_USER', 'SINGLE_USER', 'RESTRICTED_USER']
LOCK = threading.RLock()        # every batch runs under this lock
DATA = CAT = CUR = None         # data folder, catalog connection, session running now
CONNS, SESSIONS, LASTERR = {}, {}, [None]


class SqlErr(Exception):
    def __init__(self, num, msg, cls=16, state=1, more=()):
        Exception.__init__(self, msg)
        self.num, self.msg, self.cls, self.state, self.more = num, msg, cls, state, more


class Return(Exception):
    pass


def abnormal(what):
    return [(3013, '%s is terminating abnormally.' % what)]

# ---------------------------------------------------------------- values and types


class TinyInt(int): pass
class SmallInt(int): pass
class BigInt(int): pass


CHARS = {'varchar', 'nvarchar', 'char', 'nchar', 'text', 'ntext', 'sysname', 'uniqueidentifier', 'xml'}
INTS = {'int': int, 'integer': int, 'smallint': SmallInt, 'tinyint': TinyInt, 'bigint': BigInt}
FLOATS = {'float', 'real', 'decimal', 'numeric', 'money', 'smallmoney'}
DATES = {'datetime', 'smalldatetime', 'date', 'datetime2', 'datetimeoffset'}
BINS = {'varbinary', 'binary', 'image', 'timestamp', 'rowversion'}
DTF = ('%Y-%m-%d %H:%M:%S.%f', '%Y-%m-%d %H:%M:%S', '%Y-%m-%dT%H:%M:%S.%f', '%Y-%m-%dT%H:%M:%S',
       '%Y-%m-%d %H:%M', '%Y-%m-%d', '%Y%m%d', '%Y%m%d %H:%M:%S', '%d.%m.%Y', '%d.%m.%Y %H:%M:%S',
       '%m/%d/%Y', '%m/%d/%Y %H:%M:%S', '%b %d %Y %I:%M%p')


def parse_dt(s):
    if isinstance(s, datetime.datetime):
        return s
    if not isinstance(s, str):
        return None
    s = ' '.join(s.split())
    for f in DTF:
        try:
            return datetime.datetime.strptime(s, f)
        except ValueError:
            pass
    return None


def dtstr(d):
    return d.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (d.microsecond // 1000)


def now():
    return dtstr(datetime.datetime.now())


def fmt_style(d, st):
    st = int(st)
    if st in (121, 126):
        return d.strftime('%Y-%m-%d %H:%M:%S.' if st == 121 else '%Y-%m-%dT%H:%M:%S.') + '%03d' % (d.microsecond // 1000)
    f = {101: '%m/%d/%Y', 102: '%Y.%m.%d', 103: '%d/%m/%Y', 104: '%d.%m.%Y', 105: '%d-%m-%Y', 106: '%d %b %Y',
         108: '%H:%M:%S', 110: '%m-%d-%Y', 111: '%Y/%m/%d', 112: '%Y%m%d', 120: '%Y-%m-%d %H:%M:%S', 23: '%Y-%m-%d',
         1: '%m/%d/%y', 3: '%d/%m/%y', 4: '%d.%m.%y', 8: '%H:%M:%S'}.get(st)
    if f:
        return d.strftime(f)
    h = d.hour % 12 or 12
    return '%s %2d %d %2d:%02d%s' % (d.strftime('%b'), d.day, d.year, h, d.minute, 'AM' if d.hour < 12 else 'PM')


def tostr(v):
    if v is None or isinstance(v, str):
        return v
    if isinstance(v, bool):
        return '1' if v else '0'
    if isinstance(v, float):
        return '%.15g' % v
    if isinstance(v, bytes):
        return v.decode('latin-1')
    if isinstance(v, datetime.datetime):
        return fmt_style(v, 0)
    return str(v)


def parse_type(s):
    m = re.match(r'\s*\[?(\w+)\]?\s*(?:\(\s*(\w+)\s*(?:,\s*\w+\s*)?\))?', s or '')
    if not m:
        return (s.lower(), None)
    n = m.group(2)
    return (m.group(1).lower(), None if n is None else ('max' if n.lower() == 'max' else int(n)))


def coerce(typ, v, style=None, dflt=30):
    if typ is None or v is None:
        return v
    base, n = typ
    if base in CHARS:
        d = parse_dt(v) if style is not None else None
        s = fmt_style(d, style) if d else tostr(v)
        n = dflt if n is None else n
        return s if n == 'max' else s[:n]
    if base in INTS or base == 'bit':
        try:
            x = int(v.strip()) if isinstance(v, str) else int(v)
        except (ValueError, TypeError):
            raise SqlErr(245, "Conversion failed when converting the varchar value '%s' to data type %s." % (tostr(v), base))
        return (1 if x else 0) if base == 'bit' else x
    if base in FLOATS:
        try:
            return float(v)
        except (ValueError, TypeError):
            raise SqlErr(8114, 'Error converting data type varchar to %s.' % base)
    if base in DATES:
        d = parse_dt(v)
        if d is None:
            raise SqlErr(241, 'Conversion failed when converting date and/or time from character string.')
        return dtstr(d)
    if base in BINS:
        return v if isinstance(v, bytes) else tostr(v).encode('latin-1', 'replace')
    return v


def _conv(kind):
    def f(b):
        if kind == 'bytes':
            return b
        s = b.decode('utf-8', 'replace')
        if kind == 'str':
            return s
        if kind == 'dt':
            return parse_dt(s) or s
        if kind == 'bit':
            return s not in ('0', '', 'False', 'false')
        try:
            return float(s) if kind == 'float' else kind(int(s))
        except ValueError:
            try:
                return float(s)
            except ValueError:
                return s
    return f


for _n, _c in INTS.items():
    sqlite3.register_converter(_n, _conv(_c))
for _ns, _k in ((CHARS, 'str'), (FLOATS, 'float'), (DATES, 'dt'), (BINS, 'bytes'), ({'bit'}, 'bit')):
    for _n in _ns:
        sqlite3.register_converter(_n, _conv(_k))

# ---------------------------------------------------------------- functions inside SQLite


def f_var(n):
    return CUR.vars[n][1]


def f_set(n, v):
    if n not in CUR.vars:
        raise SqlErr(137, 'Must declare the scalar variable "@%s".' % n)
    CUR.vars[n][1] = coerce(CUR.vars[n][0], v)
    return v


def f_plus(a, b):
    if a is None or b is None:
        return None
    if isinstance(a, str) and isinstance(b, str) or isinstance(a, bytes) and isinstance(b, bytes):
        return a + b
    if isinstance(a, str) or isinstance(b, str):
        s = a if isinstance(a, str) else b
        try:
            x = int(s.strip()) if re.fullmatch(r'\s*[-+]?\d+\s*', s) else float(s)
        except ValueError:
            raise SqlErr(245, "Conversion failed when converting the varchar value '%s' to data type int." % s)
        return (x + b) if s is a else (a + x)
    return a + b


def f_convert(typ, v, style=None):
    return coerce(parse_type(typ), v, style)


def f_len(s):
    return None if s is None else len(tostr(s).rstrip(' '))


def f_db_id(name=None):
    if name is None:
        name = CUR.db
    r = dbrow(tostr(name))
    return r[0] if r else None


FUNCS = {'tsql_var': (1, f_var), 'tsql_set': (2, f_set), 'tsql_plus': (2, f_plus), 'tsql_convert': (-1, f_convert),
         'tsql_left': (2, lambda s, n: None if s is None else tostr(s)[:max(n, 0)]),
         'tsql_len': (1, f_len), 'getdate': (0, now), 'db_id': (-1, f_db_id),
         'serverproperty': (1, lambda p: PROPS.get(str(p).lower()))}
RENAME = {'LEFT': 'tsql_left', 'LEN': 'tsql_len', 'GETDATE': 'getdate', 'CONVERT': 'tsql_convert', 'DB_ID': 'db_id',
          'SERVERPROPERTY': 'serverproperty'}


def wrap(f):
    def g(*a):
        try:
            return f(*a)
        except SqlErr as e:
            LASTERR[0] = e
            raise
        except Exception as e:
            LASTERR[0] = SqlErr(50000, str(e))
            raise
    return g

# ---------------------------------------------------------------- catalog and database files


SCHEMA = '''
CREATE TABLE stub_logins(name TEXT COLLATE NOCASE PRIMARY KEY, password TEXT, type TEXT, sid BLOB,
  principal_id INTEGER, create_date TEXT, modify_date TEXT, default_db TEXT, check_policy INTEGER,
  check_expiration INTEGER, is_disabled INTEGER, sysadmin INTEGER);
CREATE TABLE stub_databases(database_id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE UNIQUE, path TEXT,
  logical TEXT, owner TEXT COLLATE NOCASE, user_access INTEGER, create_date TEXT);
CREATE TABLE stub_users(db TEXT COLLATE NOCASE, name TEXT COLLATE NOCASE, login TEXT COLLATE NOCASE,
  principal_id INTEGER, create_date TEXT);
CREATE TABLE stub_roles(db TEXT COLLATE NOCASE, role TEXT COLLATE NOCASE, member TEXT COLLATE NOCASE);
CREATE TABLE stub_config(name TEXT COLLATE NOCASE PRIMARY KEY, minimum INTEGER, maximum INTEGER,
  config_value INTEGER, run_value INTEGER, advanced INTEGER);
'''
CONFIG = [('remote access', 0, 1, 1, 1, 0), ('show advanced options', 0, 1, 0, 0, 0),
          ('user connections', 0, 32767, 0, 0, 1), ('remote admin connections', 0, 1, 0, 0, 0),
          ('remote login timeout (s)', 0, 2147483647, 20, 20, 0), ('remote query timeout (s)', 0, 2147483647, 600, 600, 0),
          ('clr enabled', 0, 1, 0, 0, 0), ('max server memory (MB)', 16, 2147483647, 2147483647, 2147483647, 1),
          ('default language', 0, 9999, 0, 0, 0), ('xp_cmdshell', 0, 1, 0, 0, 1)]
DBROLES = ['db_owner', 'db_accessadmin', 'db_securityadmin', 'db_ddladmin', 'db_backupoperator',
           'db_datareader', 'db_datawriter', 'db_denydatareader', 'db_denydatawriter']
SRVROLES = ['public', 'sysadmin', 'securityadmin', 'serveradmin', 'setupadmin', 'processadmin', 'diskadmin',
            'dbcreator', 'bulkadmin']


def cq(sql, *a):
    return CAT.execute(sql, a).fetchall()


def c1(sql, *a):
    return CAT.execute(sql, a).fetchone()


def dbrow(name):
    return c1('SELECT database_id, name, path, logical, owner, user_access FROM stub_databases WHERE name = ?', name)


def need_db(name):
    r = dbrow(name)
    if not r:
        raise SqlErr(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % name)
    return r


def login_row(name):
    return c1('SELECT name, password, type, sid, default_db, check_policy, is_disabled FROM stub_logins WHERE name = ?', name)


def open_db(path):
    c = sqlite3.connect(path, detect_types=sqlite3.PARSE_DECLTYPES | sqlite3.PARSE_COLNAMES,
                        check_same_thread=False, isolation_level=None)
    for n, (k, f) in FUNCS.items():
        c.create_function(n, k, wrap(f))
    return c


def dbconn(name):
    c = CONNS.get(name.lower())
    if c is None:
        c = CONNS[name.lower()] = open_db(need_db(name)[2])
    return c


def close_db(name):
    c = CONNS.pop(name.lower(), None)
    if c is not None and c is not CAT:
        c.close()


def ospath(p):
    """A client's (maybe Windows-style) path as a path on this machine; case-insensitive like Windows."""
    p = re.sub(r'^[A-Za-z]:', '', str(p).replace('\\', '/'))
    p = os.path.join(DATA, p) if not p.startswith('/') else p
    cur = '/'
    for part in [x for x in p.split('/') if x]:
        nxt = os.path.join(cur, part)
        if not os.path.exists(nxt) and os.path.isdir(cur):
            nxt = next((os.path.join(cur, e) for e in os.listdir(cur) if e.lower() == part.lower()), nxt)
        cur = nxt
    return cur


def sessions_in(db):
    return [s for s in SESSIONS.values() if s.db.lower() == db.lower()]


def check_single(sess, row):
    if row[5] == 1 and any(s is not sess for s in sessions_in(row[1])):
        raise SqlErr(924, "Database '%s' is already open and can only have one user at a time." % row[1], 14, 1)


def kill(s):
    s.killed = True
    SESSIONS.pop(s.spid, None)
    try:
        s.sock.shutdown(socket.SHUT_RDWR)
    except OSError:
        pass

# ---------------------------------------------------------------- system views


def v_databases(s, db):
    rows = [(n, i, None, (login_row(o) or [None] * 4)[3], cd, 100, COLLATION, ua, UA[ua], False, TinyInt(0), 'ONLINE',
             TinyInt(3), 'SIMPLE', False)
            for i, n, o, ua, cd in cq('SELECT database_id, name, owner, user_access, create_date FROM stub_databases ORDER BY 1')]
    return ('name sysname, database_id int, source_database_id int, owner_sid varbinary, create_date datetime, '
            'compatibility_level tinyint, collation_name sysname, user_access tinyint, user_access_desc nvarchar, '
            'is_read_only bit, state tinyint, state_desc nvarchar, recovery_model tinyint, recovery_model_desc nvarchar, '
            'is_auto_close_on bit', rows)


def v_server_principals(s, db):
    rows = [(n, pid, sid, ty, {'S': 'SQL_LOGIN', 'U': 'WINDOWS_LOGIN', 'G': 'WINDOWS_GROUP'}.get(ty, ty), bool(dis),
             cd, md, ddb or 'master', 'us_english')
            for n, pid, sid, ty, dis, cd, md, ddb in cq('SELECT name, principal_id, sid, type, is_disabled, create_date, '
                                                        'modify_date, default_db FROM stub_logins ORDER BY principal_id')]
    rows += [(r, 2 + k if k else 2, bytes([2 + k]), 'R', 'SERVER_ROLE', False, '2003-04-08 09:10:35.460',
              '2003-04-08 09:10:35.460', None, None) for k, r in enumerate(SRVROLES)]
    return ('name sysname, principal_id int, sid varbinary, type char, type_desc nvarchar, is_disabled bit, '
            'create_date datetime, modify_date datetime, default_database_name sysname, default_language_name sysname', rows)


def v_syslogins(s, db):
    rows = [(sid, SmallInt(9), cd, md, md, n, ddb or 'master', None, 'us_english', 0, 1, int(ty != 'S'), 0, int(ty != 'S'),
             int(sa or 0), n)
            for n, sid, ty, cd, md, ddb, sa in cq('SELECT name, sid, type, create_date, modify_date, default_db, sysadmin '
                                                  'FROM stub_logins ORDER BY principal_id')]
    return ('sid varbinary, status smallint, createdate datetime, updatedate datetime, accdate datetime, name sysname, '
            'dbname sysname, password sysname, language sysname, denylogin int, hasaccess int, isntname int, '
            'isntgroup int, isntuser int, sysadmin int, loginname sysname', rows)


def v_database_principals(s, db):
    owner = need_db(db)[4]
    osid = (login_row(owner) or [None] * 4)[3]
    cd = '2003-04-08 09:10:42.287'
    rows = [('public', 0, 'R', 'DATABASE_ROLE', None, cd, cd, 1, b'\x01', True),
            ('dbo', 1, 'S', 'SQL_USER', 'dbo', cd, cd, None, osid, False),
            ('guest', 2, 'S', 'SQL_USER', 'guest', cd, cd, None, b'\x00', False),
            ('INFORMATION_SCHEMA', 3, 'S', 'SQL_USER', None, cd, cd, None, None, False),
            ('sys', 4, 'S', 'SQL_USER', None, cd, cd, None, None, False)]
    for n, login, pid, ucd in cq('SELECT name, login, principal_id, create_date FROM stub_users WHERE db = ? ORDER BY 3', db):
        lr = login_row(login) if login else None
        ty = 'U' if lr and lr[2] == 'U' else 'S'
        rows.append((n, pid, ty, 'WINDOWS_USER' if ty == 'U' else 'SQL_USER', 'dbo', ucd, ucd, None, lr[3] if lr else None, False))
    rows += [(r, 16384 + k, 'R', 'DATABASE_ROLE', None, cd, cd, 1, None, True) for k, r in enumerate(DBROLES)]
    return ('name sysname, principal_id int, type char, type_desc nvarchar, default_schema_name sysname, '
            'create_date datetime, modify_date datetime, owning_principal_id int, sid varbinary, is_fixed_role bit', rows)


def v_sysprocesses(s, db):
    rows = []
    for x in sorted(SESSIONS.values(), key=lambda x: x.spid):
        r = dbrow(x.db)
        rows.append((x.spid, 0, 0, r[0] if r else 1, 1, 0, 0, 0, x.login_time, x.last_batch, 0,
                     'runnable' if x is s else 'sleeping', x.host, x.app, 'AWAITING COMMAND' if x is not s else 'SELECT',
                     'TCP/IP', x.login))
    return ('spid smallint, kpid smallint, blocked smallint, dbid smallint, uid smallint, cpu int, physical_io bigint, '
            'memusage int, login_time datetime, last_batch datetime, open_tran smallint, status nchar, hostname nchar, '
            'program_name nchar, cmd nchar, net_library nchar, loginame nchar', rows)


def v_database_files(s, db):
    r = need_db(db)
    size = os.path.getsize(r[2]) // 8192 if os.path.exists(r[2]) else 0
    log = os.path.splitext(r[2])[0] + '_log.LDF'
    rows = [(1, TinyInt(0), 'ROWS', 1, r[3], r[2], TinyInt(0), 'ONLINE', size, -1, 128, False),
            (2, TinyInt(1), 'LOG', 0, r[3] + '_log', log, TinyInt(0), 'ONLINE', 128, 268435456, 10, False)]
    return ('file_id int, type tinyint, type_desc nvarchar, data_space_id int, name sysname, physical_name nvarchar, '
            'state tinyint, state_desc nvarchar, size int, max_size int, growth int, is_read_only bit', rows)


def user_tables(db):
    return dbconn(db).execute("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE "
                              "'sqlite%' AND name NOT LIKE 'stub%' ORDER BY name").fetchall()


def v_tables(s, db):
    cd = c1('SELECT create_date FROM stub_databases WHERE name = ?', db)[0]
    rows = [(n, zlib.crc32(n.lower().encode()) & 0x7fffffff, None, 1, 0, 'U', 'USER_TABLE', cd, cd, False)
            for (n,) in user_tables(db)]
    return ('name sysname, object_id int, principal_id int, schema_id int, parent_object_id int, type char, '
            'type_desc nvarchar, create_date datetime, modify_date datetime, is_ms_shipped bit', rows)


VIEWS = {'databases': v_databases, 'server_principals': v_server_principals, 'syslogins': v_syslogins,
         'database_principals': v_database_principals, 'sysprocesses': v_sysprocesses,
         'database_files': v_database_files, 'tables': v_tables}
LEGACY = {'sysprocesses', 'syslogins'}


def vname(v, db):
    return '__%s_%s' % (v, db.lower())


def materialize(c, sess, v, db):
    cols, rows = VIEWS[v](sess, db)
    cols = re.sub(r'(\w+ (?:sysname|nvarchar|varchar|char|nchar))', r'\1 COLLATE NOCASE', cols)
    t = vname(v, db)
    c.execute('DROP TABLE IF EXISTS temp."%s"' % t)
    c.execute('CREATE TEMP TABLE "%s" (%s)' % (t, cols))
    if rows:
        c.executemany('INSERT INTO temp."%s" VALUES (%s)' % (t, ','.join('?' * len(rows[0]))), rows)

# ---------------------------------------------------------------- T-SQL text: tokens, statements, blocks


TOKRE = re.compile(r"""(\s+|--[^\n]*|/\*.*?\*/)|([Nn]?'(?:[^']|'')*')|(\[(?:[^\]]|\]\])*\]|"(?:[^"]|"")*")"""
                   r"""|(0[xX][0-9A-Fa-f]*)|((?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)|(@@?[\w@#$]+)"""
                   r"""|([^\W\d][\w@#$]*|\#[\w@#$]*)|(<>|!=|<=|>=|\+=|-=|\*=|/=|::|[-+*/%=<>(),.;~&|^!])""", re.S)


def tokenize(s):
    out, pos = [], 0
    while pos < len(s):
        m = TOKRE.match(s, pos)
        if not m:
            raise SqlErr(102, "Incorrect syntax near '%s'." % s[pos:pos + 10])
        pos, g, t = m.end(), m.lastindex, m.group(m.lastindex)
        if g == 1:
            continue
        if g == 2:
            out.append(('str', t[t.index("'") + 1:-1].replace("''", "'")))
        elif g == 3:
            out.append(('qid', t[1:-1].replace(']]', ']') if t[0] == '[' else t[1:-1].replace('""', '"')))
        else:
            out.append((('hex', 'num', 'var', 'id', 'op')[g - 4], t))
            if g == 6:
                out[-1] = ('gvar', t[2:].lower()) if t.startswith('@@') else ('var', t[1:].lower())
    return out


def W(t):
    return t[1].upper() if t is not None and t[0] == 'id' else None


def isop(t, v):
    return t is not None and t[0] == 'op' and t[1] == v


def at(t, i):
    return t[i] if 0 <= i < len(t) else None


STARTERS = set('SELECT INSERT UPDATE DELETE CREATE ALTER DROP USE EXEC EXECUTE DECLARE SET IF ELSE BEGIN END PRINT '
               'RETURN BACKUP RESTORE KILL RECONFIGURE'.split())


def continues(cur, w):
    f, p = W(cur[0]), W(cur[-1])
    if w == 'SET':
        return f in ('UPDATE', 'ALTER') and not any(W(x) == 'SET' for x in cur)
    if w == 'SELECT':
        return (p in ('UNION', 'ALL', 'EXCEPT', 'INTERSECT', 'AS', 'FOR') or f == 'WITH'
                or f == 'INSERT' and not any(W(x) in ('VALUES', 'SELECT') for x in cur))
    if w in ('INSERT', 'UPDATE', 'DELETE'):
        return p in ('ON', 'FOR')
    return False


def split_stmts(toks):
    out, cur, depth, case = [], [], 0, 0
    for i, t in enumerate(toks):
        w = W(t)
        if depth == 0 and isop(t, ';'):
            if cur:
                out.append(cur)
            cur = []
            continue
        if (depth == 0 and w in STARTERS and cur and not (w in ('END', 'ELSE') and case)
                and not continues(cur, w)):
            out.append(cur)
            cur = []
        cur.append(t)
        if isop(t, '('):
            depth += 1
        elif isop(t, ')'):
            depth -= 1
        elif w == 'CASE':
            case += 1
        elif w == 'END' and case:
            case -= 1
        elif depth == 0 and len(cur) == 1 and w in ('ELSE', 'END', 'BEGIN'):
            out.append(cur)
            cur = []
    if cur:
        out.append(cur)
    return out


def build(stmts, i=0, block=False):
    nodes = []
    while i < len(stmts):
        if W(stmts[i][0]) == 'END' and len(stmts[i]) == 1:
            if block:
                return nodes, i + 1
            raise SqlErr(156, "Incorrect syntax near the keyword 'END'.")
        node, i = one(stmts, i)
        nodes.append(node)
    if block:
        raise SqlErr(102, "Incorrect syntax near 'BEGIN'.")
    return nodes, i


def one(stmts, i):
    s = stmts[i]
    w = W(s[0])
    if w == 'BEGIN' and len(s) == 1:
        body, i = build(stmts, i + 1, True)
        return ('block', body), i
    if w == 'IF':
        if len(s) < 2 or i + 1 >= len(stmts):
            raise SqlErr(102, "Incorrect syntax near '%s'." % s[-1][1])
        body, j = one(stmts, i + 1)
        els = None
        if j < len(stmts) and W(stmts[j][0]) == 'ELSE' and len(stmts[j]) == 1:
            if j + 1 >= len(stmts):
                raise SqlErr(102, "Incorrect syntax near 'ELSE'.")
            els, j = one(stmts, j + 1)
        return (w, s[1:], body, els), j
    if w == 'ELSE':
        raise SqlErr(156, "Incorrect syntax near the keyword 'ELSE'.")
    return ('stmt', s), i + 1


def group(toks):
    stack = [[]]
    for t in toks:
        if isop(t, '('):
            stack.append([])
        elif isop(t, ')'):
            if len(stack) == 1:
                raise SqlErr(102, "Incorrect syntax near ')'.")
            g = stack.pop()
            stack[-1].append(('grp', g))
        else:
            stack[-1].append(t)
    if len(stack) > 1:
        raise SqlErr(102, "Incorrect syntax near '('.")
    return stack[0]


def split_commas(items):
    out, cur = [], []
    for it in items:
        if isop(it, ','):
            out.append(cur)
            cur = []
        else:
            cur.append(it)
    return out + [cur]


def split_flat(t, i):
    """Comma-separated parts of the flat tokens t[i:], at parenthesis depth 0."""
    out, cur, depth = [], [], 0
    for x in t[i:]:
        depth += isop(x, '(') - isop(x, ')')
        if depth == 0 and isop(x, ','):
            out.append(cur)
            cur = []
        else:
            cur.append(x)
    return out + [cur] if cur or out else []


def text(items):
    return ''.join('(' + text(v) + ')' if k == 'grp' else v.lower() if k == 'id' else str(v) for k, v in items)


def emit(items):
    out = []
    for k, v in items:
        if k == 'grp':
            out.append('(' + emit(v) + ')')
        elif k == 'str':
            out.append("'" + v.replace("'", "''") + "'")
        elif k == 'qid':
            out.append('"' + v.replace('"', '""') + '"')
        elif k == 'hex':
            out.append("X'" + '0' * (len(v) % 2) + v[2:] + "'")
        else:
            out.append(v)
    return ' '.join(out)


def literal(v):
    if v is None:
        return 'NULL'
    if isinstance(v, (int, float)):
        return repr(v)
    return "'" + str(v).replace("'", "''") + "'"

# ---------------------------------------------------------------- T-SQL to SQLite


KEYWORDS = set('SELECT FROM WHERE AND OR NOT IS IN LIKE BETWEEN AS ON JOIN INNER LEFT RIGHT OUTER CROSS FULL ORDER '
               'GROUP BY HAVING UNION ALL DISTINCT TOP INTO VALUES SET CASE WHEN THEN ELSE END EXISTS ASC DESC LIMIT '
               'ESCAPE COLLATE UPDATE DELETE INSERT WITH OVER PARTITION RETURN PRINT IF'.split())
ENDSEL = {'FROM', 'INTO', 'WHERE', 'GROUP', 'ORDER', 'HAVING', 'UNION', 'EXCEPT', 'INTERSECT', 'FOR', 'OPTION', 'LIMIT'}
NONB = {'+', '-', '*', '/', '%', '.', '~'}


def gvar(sess, n):
    if n != 'version':
        raise SqlErr(137, 'Must declare the scalar variable "@@%s".' % n)
    return literal(VERSION)


def resolve(sess, parts, views):
    low = [p.lower() for p in parts]
    if len(parts) == 1 and low[0] not in LEGACY:
        return None
    if len(parts) == 1 or low[-2] == 'sys' or len(parts) == 3 and low[1] in ('', 'dbo') and low[2] in LEGACY:
        name = low[-1]
        if name not in VIEWS:
            raise SqlErr(208, "Invalid object name '%s'." % '.'.join(parts))
        db = need_db(parts[0] if len(parts) == 3 and parts[0] else sess.db)[1]
        views.add((name, db))
        return [('raw', 'temp."%s"' % vname(name, db))]
    if len(parts) == 2 and low[0] == 'dbo':
        return [('qid', parts[1])]
    if len(parts) == 3 and low[1] in ('', 'dbo'):
        if low[0] == sess.db.lower():
            return [('qid', parts[2])]
        raise SqlErr(208, "Invalid object name '%s'." % '.'.join(parts))
    out = []
    for k, p in enumerate(parts):
        out += ([('op', '.')] if k else []) + [('qid', p)]
    return out


def translate(sess, t, select=False):
    views, out, i, n = set(), [], 0, len(t)
    while i < n:
        k, v = t[i]
        if k == 'var':
            if v not in sess.vars:
                raise SqlErr(137, 'Must declare the scalar variable "@%s".' % v)
            out += [('id', 'tsql_var'), ('op', '('), ('str', v), ('op', ')')]
        elif k == 'gvar':
            out.append(('raw', gvar(sess, v)))
        elif k in ('id', 'qid'):
            parts, j = [v], i + 1
            while j + 1 < n and isop(t[j], '.') and (t[j + 1][0] in ('id', 'qid') or isop(t[j + 1], '.')):
                if isop(t[j + 1], '.'):
                    parts.append('')
                    j += 1
                else:
                    parts.append(t[j + 1][1])
                    j += 2
            w = v.upper() if k == 'id' else None
            res = resolve(sess, parts, views)
            if res is not None:
                out += res
                i = j
                continue
            if w in RENAME and isop(at(t, i + 1), '('):
                out.append(('id', RENAME[w]))
            elif w == 'COLLATE':
                i += 2
                continue
            else:
                out.append(t[i])
        else:
            out.append(t[i])
        i += 1
    return emit(fix(group(out), select)), views


def fix(items, select=False):
    items = [('grp', fix(x[1])) if x[0] == 'grp' else x for x in items]
    for k, x in enumerate(items):
        nxt = at(items, k + 1)
        if nxt is None or nxt[0] != 'grp':
            continue
        if x == ('id', 'tsql_convert'):
            parts = split_commas(nxt[1])
            items[k + 1] = ('grp', [('str', text(parts[0]))] + [y for p in parts[1:] for y in [('op', ',')] + p])
        elif W(x) == 'CAST':
            g = nxt[1]
            a = max([j for j, y in enumerate(g) if W(y) == 'AS'] or [0])
            if not a:
                continue
            items[k] = ('id', 'tsql_convert')
            items[k + 1] = ('grp', [('str', text(g[a + 1:])), ('op', ',')] + g[:a])
    limit = []
    if items and W(items[0]) == 'SELECT':
        k = 1
        while W(at(items, k)) in ('DISTINCT', 'ALL'):
            k += 1
        if W(at(items, k)) == 'TOP' and k + 1 < len(items):
            limit = [('id', 'LIMIT'), items[k + 1]]
            del items[k:k + 2]
            if W(at(items, k)) == 'PERCENT':
                del items[k]
    items = plusfix(items)
    if select and items and W(items[0]) == 'SELECT':
        items = aliases(items)
    return items + limit


def plusfix(items):
    if not any(isop(x, '+') for x in items):
        return items
    out, seg = [], []
    for it in items + [None]:
        if it is None or it[0] == 'op' and it[1] not in NONB or it[0] == 'id' and it[1].upper() in KEYWORDS:
            out += fold(seg)
            seg = []
            if it is not None:
                out.append(it)
        else:
            seg.append(it)
    return out


def fold(seg):
    terms, ops, cur = [], [], []
    for x in seg:
        if x[0] == 'op' and x[1] in ('+', '-') and cur and not (cur[-1][0] == 'op' and cur[-1][1] in NONB):
            terms.append(cur)
            ops.append(x[1])
            cur = []
        else:
            cur.append(x)
    terms.append(cur)
    if '+' not in ops:
        return seg
    acc = terms[0]
    for op, tm in zip(ops, terms[1:]):
        acc = ([('id', 'tsql_plus'), ('grp', acc + [('op', ',')] + tm)] if op == '+'
               else [('grp', acc), ('op', '-'), ('grp', tm)])
    return acc


def is_dt(body):
    if len(body) != 2 or body[1][0] != 'grp':
        return False
    if body[0] == ('id', 'getdate'):
        return True
    g = body[1][1]
    return body[0] == ('id', 'tsql_convert') and g and g[0][0] == 'str' and parse_type(g[0][1])[0] in DATES


def aliases(items):
    """Names the top-level select items as SQL Server does: expressions without alias get no name."""
    k = 1
    while W(at(items, k)) in ('DISTINCT', 'ALL'):
        k += 1
    end = next((j for j in range(k, len(items)) if W(items[j]) in ENDSEL), len(items))
    out = []
    for it in split_commas(items[k:end]):
        if out:
            out.append(('op', ','))
        if len(it) >= 3 and it[0][0] in ('id', 'qid', 'str') and isop(it[1], '='):
            it = it[2:] + [('id', 'AS'), ('qid', it[0][1])]
        if not it or isop(it[-1], '*') or (all(x[0] in ('id', 'qid') or isop(x, '.') for x in it)
                                          and (len(it) == 1 or isop(it[-2], '.')) and W(it[-1]) != 'NULL'):
            out += it
            continue
        alias, body = None, it
        if len(it) >= 2 and it[-1][0] in ('id', 'qid', 'str') and (W(it[-2]) == 'AS' or it[-2][0] != 'op'):
            body = it[:-2] if W(it[-2]) == 'AS' else it[:-1]
            alias = it[-1][1]
        dt = is_dt(body)
        if alias is not None and not dt:
            out += it
        else:
            out += body + [('id', 'AS'), ('qid', (alias or '') + (' [datetime]' if dt else ''))]
    return items[:k] + out + items[end:]

# ---------------------------------------------------------------- running statements


def execsql(sess, sql, views=(), params=()):
    c = dbconn(sess.db)
    LASTERR[0] = None
    try:
        for v in views:
            materialize(c, sess, *v)
        cur = c.execute(sql, params)
        return cur.description, cur.fetchall(), cur.rowcount
    except sqlite3.Error as e:
        raise map_sqlite(e) from None


SQLERRS = [(r'no such table: (?:\w+\.)?(.+)', lambda m: (208, "Invalid object name '%s'." % m[0])),
           (r'no such column: (.+)', lambda m: (207, "Invalid column name '%s'." % m[0])),
           (r'no such function: (.+)', lambda m: (195, "'%s' is not a recognized built-in function name." % m[0])),
           (r'near "(.*?)": syntax error', lambda m: (102, "Incorrect syntax near '%s'." % m[0])),
           (r'incomplete input', lambda m: (102, 'Incorrect syntax near the end of the statement.')),
           (r'(?:table|view) "?(.+?)"? already exists', lambda m: (2714, "There is already an object named '%s' in the database." % m[0])),
           (r'duplicate column name: (.+)', lambda m: (2705, "Column names in each table must be unique. Column name '%s' is specified more than once." % m[0])),
           (r'UNIQUE constraint failed: (\w+)\.', lambda m: (2627, "Violation of PRIMARY KEY constraint 'PK_%s'. Cannot insert duplicate key in object 'dbo.%s'." % (m[0], m[0]))),
           (r'NOT NULL constraint failed: (\w+)\.(\w+)', lambda m: (515, "Cannot insert the value NULL into column '%s', table '%s'; column does not allow nulls. INSERT fails." % (m[1], m[0])))]


def map_sqlite(e):
    if LASTERR[0] is not None:
        err, LASTERR[0] = LASTERR[0], None
        return err
    for pat, f in SQLERRS:
        m = re.search(pat, str(e))
        if m:
            return SqlErr(*f(m.groups()))
    return SqlErr(50000, str(e))


def evaluate(sess, toks):
    if not toks:
        raise SqlErr(102, 'Incorrect syntax near the end of the statement.')
    sql, views = translate(sess, toks)
    return execsql(sess, 'SELECT ' + sql, views)[1][0][0]


def cond(sess, toks):
    return evaluate(sess, [('id', 'CASE'), ('id', 'WHEN'), ('op', '(')] + toks +
                    [('op', ')'), ('id', 'THEN'), ('num', '1'), ('id', 'ELSE'), ('num', '0'), ('id', 'END')]) == 1


def simple(sess, x):
    """The value of one token: a literal, a variable or a bare name."""
    k, v = x
    if k == 'var':
        if v not in sess.vars:
            raise SqlErr(137, 'Must declare the scalar variable "@%s".' % v)
        return sess.vars[v][1]
    if k == 'num':
        return float(v) if re.search(r'[.eE]', v) else int(v)
    if k == 'hex':
        return bytes.fromhex('0' * (len(v) % 2) + v[2:])
    return v


def options(sess, toks):
    res = {}
    for it in split_flat(toks, 0):
        if it:
            key = it[0][1].upper()
            if len(it) > 2 and isop(it[1], '='):
                res[key] = simple(sess, it[2])
            else:
                res.setdefault(key, []).append([simple(sess, x) for x in it[1:]])
    return res


def parse_name(t, i):
    parts, expect = [], True
    while i < len(t):
        x = t[i]
        if expect and x[0] in ('id', 'qid'):
            parts.append(x[1])
            expect = False
        elif isop(x, '.'):
            if expect:
                parts.append('')
            expect = True
        else:
            break
        i += 1
    if not parts:
        raise SqlErr(102, "Incorrect syntax near '%s'." % (t[i][1] if i < len(t) else t[-1][1]))
    return parts, i


def run_text(sess, sql, vars=None):
    saved, sess.vars = sess.vars, dict(vars or {})
    try:
        nodes = build(split_stmts(tokenize(sql)))[0]
        for k, n in enumerate(nodes):
            run_node(sess, n, k == 0)
    except Return:
        pass
    except SqlErr as e:
        sess.fail(e)
    finally:
        sess.vars = saved


def run_node(sess, n, first=False):
    if n[0] == 'block':
        for x in n[1]:
            run_node(sess, x)
    elif n[0] == 'IF':
        try:
            ok = cond(sess, n[1])
        except SqlErr as e:
            return sess.fail(e)
        if ok:
            run_node(sess, n[2])
        elif n[3]:
            run_node(sess, n[3])
    else:
        try:
            stmt(sess, n[1], first)
        except SqlErr as e:
            sess.fail(e)
        except (Return, SystemExit):
            raise
        except Exception as e:
            sess.fail(SqlErr(50000, '%s: %s' % (type(e).__name__, e)))


def stmt(sess, t, first):
    w, w2 = W(t[0]), W(at(t, 1))
    if w in ('SELECT', 'WITH'):
        return do_select(sess, t)
    if w in ('INSERT', 'UPDATE', 'DELETE'):
        return do_dml(sess, t)
    if w == 'USE':
        return do_use(sess, parse_name(t, 1)[0][-1])
    if w == 'SET':
        return do_set(sess, t)
    if w == 'DECLARE':
        return do_declare(sess, t)
    if w == 'PRINT':
        return sess.info(0, tostr(evaluate(sess, t[1:])) or '', 0, 1)
    if w == 'RETURN':
        raise Return()
    if w in ('EXEC', 'EXECUTE'):
        return do_exec(sess, t, 1)
    if w == 'KILL':
        return do_kill(sess, t)
    if w == 'RECONFIGURE':
        CAT.execute('UPDATE stub_config SET run_value = config_value')
        return sess.done(0)
    if w == 'BACKUP':
        return do_backup(sess, t)
    if w == 'RESTORE':
        return do_restore(sess, t)
    h = {('CREATE', 'TABLE'): do_create_table, ('ALTER', 'TABLE'): do_alter_table, ('CREATE', 'DATABASE'): do_create_db,
         ('ALTER', 'DATABASE'): do_alter_db, ('CREATE', 'LOGIN'): do_create_login,
         ('ALTER', 'LOGIN'): do_alter_login, ('DROP', 'LOGIN'): do_drop_login, ('CREATE', 'USER'): do_create_user,
         ('DROP', 'USER'): do_drop_user, ('ALTER', 'AUTHORIZATION'): do_alter_auth}.get((w, w2))
    if h:
        return h(sess, t)
    if first and t[0][0] in ('id', 'qid') and w not in STARTERS:
        return do_exec(sess, t, 0)
    raise SqlErr(156 if w in STARTERS | KEYWORDS else 102, "Incorrect syntax near %s." %
                 ("the keyword '%s'" % t[0][1] if w in STARTERS | KEYWORDS else "'%s'" % t[0][1]))


def do_select(sess, t):
    if t[0][0] == 'id' and at(t, 1) and t[1][0] == 'var' and at(t, 2) and t[2][0] == 'op' and t[2][1] in ('=', '+='):
        items, j, depth = [[]], 1, 0
        while j < len(t) and not (depth == 0 and W(t[j]) in ENDSEL):
            depth += isop(t[j], '(') - isop(t[j], ')')
            if depth == 0 and isop(t[j], ','):
                items.append([])
            else:
                items[-1].append(t[j])
            j += 1
        new = [t[0]]
        for k, it in enumerate(items):
            if len(it) < 3 or it[0][0] != 'var' or it[1][0] != 'op' or it[1][1] not in ('=', '+='):
                raise SqlErr(141, 'A SELECT statement that assigns a value to a variable must not be combined with '
                                  'data-retrieval operations.')
            expr = it[2:]
            if it[1][1] == '+=':
                expr = [it[0], ('op', '+'), ('op', '(')] + expr + [('op', ')')]
            new += ([('op', ',')] if k else []) + [('id', 'tsql_set'), ('op', '('), ('str', it[0][1]), ('op', ',')] + expr + [('op', ')')]
        sql, views = translate(sess, new + t[j:])
        execsql(sess, sql, views)
        return
    sql, views = translate(sess, t, select=True)
    desc, rows, _ = execsql(sess, sql, views)
    sess.out.append(('rows', [d[0] for d in desc], rows))
    sess.done(0xC1, len(rows))


def do_dml(sess, t):
    w = W(t[0])
    if w == 'INSERT' and W(at(t, 1)) != 'INTO' or w == 'DELETE' and W(at(t, 1)) != 'FROM':
        t = t[:1] + [('id', 'INTO' if w == 'INSERT' else 'FROM')] + t[1:]
    sql, views = translate(sess, t)
    n = execsql(sess, sql, views)[2]
    sess.done({'INSERT': 0xC3, 'DELETE': 0xC4}.get(w, 0xC5), n)


def do_use(sess, name):
    row = need_db(name)
    check_single(sess, row)
    old, sess.db = sess.db, row[1]
    sess.out.append(('env', 1, row[1], old))
    sess.info(5701, "Changed database context to '%s'." % row[1], 0, 1)


def decl_type(toks):
    typ = parse_type(text(group(toks)))
    return (typ[0], 1) if typ[0] in CHARS and typ[1] is None else typ


def do_declare(sess, t):
    for it in split_flat(t, 1):
        if len(it) < 2 or it[0][0] != 'var':
            raise SqlErr(102, "Incorrect syntax near '%s'." % (it[0][1] if it else 'DECLARE'))
        j = 2 if W(it[1]) == 'AS' else 1
        if W(at(it, j)) in ('TABLE', 'CURSOR'):
            raise SqlErr(50000, 'Table variables and cursors are not supported by this server.')
        e = next((k for k, x in enumerate(it) if isop(x, '=')), len(it))
        typ = decl_type(it[j:e])
        sess.vars[it[0][1]] = [typ, None]
        if e < len(it):
            sess.vars[it[0][1]][1] = coerce(typ, evaluate(sess, it[e + 1:]))


def do_set(sess, t):
    if at(t, 1) and t[1][0] == 'var':
        n = t[1][1]
        if n not in sess.vars:
            raise SqlErr(137, 'Must declare the scalar variable "@%s".' % n)
        op = at(t, 2)
        if not op or op[0] != 'op' or op[1] not in ('=', '+=', '-='):
            raise SqlErr(102, "Incorrect syntax near '@%s'." % n)
        v = evaluate(sess, t[3:])
        if op[1] != '=':
            v = f_plus(sess.vars[n][1], v) if op[1] == '+=' else sess.vars[n][1] - v
        sess.vars[n][1] = coerce(sess.vars[n][0], v)
    elif W(at(t, 1)) == 'NOCOUNT':
        sess.nocount = W(at(t, 2)) == 'ON'


def do_kill(sess, t):
    try:
        spid = int(t[1][1])
    except (IndexError, ValueError):
        raise SqlErr(102, "Incorrect syntax near 'kill'.")
    if spid == sess.spid:
        raise SqlErr(6104, 'Cannot use KILL to kill your own process.')
    if spid not in SESSIONS:
        raise SqlErr(6106, 'Process ID %d is not an active process ID.' % spid, 16, 2)
    kill(SESSIONS[spid])
    sess.done(0)

# ---------------------------------------------------------------- stored procedures


def p_configure(sess, a):
    name, val = a.get('configname'), a.get('configvalue')
    rows = cq('SELECT name, minimum, maximum, config_value, run_value FROM stub_config ORDER BY name')
    if name is not None:
        m = [r for r in rows if r[0].lower() == name.lower()] or [r for r in rows if name.lower() in r[0].lower()]
        if not m:
            raise SqlErr(15123, "The configuration option '%s' does not exist, or it may be an advanced option." % name)
        if val is not None:
            if len(m) > 1:
                raise SqlErr(15125, "The configuration option '%s' is not unique." % name)
            v = int(val)
            if not m[0][1] <= v <= m[0][2]:
                raise SqlErr(15129, "'%d' is not a valid value for configuration option '%s'." % (v, m[0][0]))
            CAT.execute('UPDATE stub_config SET config_value = ? WHERE name = ?', (v, m[0][0]))
            return sess.info(15457, "Configuration option '%s' changed from %d to %d. Run the RECONFIGURE statement to "
                                    "install." % (m[0][0], m[0][3], v), 10, 1)
        rows = m
    sess.out.append(('rows', ['name', 'minimum', 'maximum', 'config_value', 'run_value'], rows))
    sess.done(0xC1, len(rows))


def p_loginconfig(sess, a):
    rows = [('login mode', 'Mixed'), ('default login', 'guest'), ('default domain', HOST), ('audit level', 'Failure'),
            ('set hostname', 'false'), ('map _', 'domain separator'), ('map $', None), ('map #', '-')]
    if a.get('configname') is not None:
        rows = [r for r in rows if r[0] == str(a['configname']).lower()]
    sess.out.append(('rows', ['name', 'config_value'], rows))
    sess.done(0xC1, len(rows))


def p_detach(sess, a):
    row = need_db(a.get('dbname') or '')
    if row[0] <= 4:
        raise SqlErr(3704, "Cannot detach the database '%s' because it is a system database." % row[1])
    if sessions_in(row[1]):
        raise SqlErr(3703, "Cannot detach the database '%s' because it is currently in use." % row[1])
    close_db(row[1])
    CAT.execute('DELETE FROM stub_databases WHERE database_id = ?', (row[0],))
    sess.done(0)


def p_addrolemember(sess, a):
    role, member = a.get('rolename') or '', a.get('membername') or ''
    if role.lower() not in DBROLES:
        raise SqlErr(15014, "The role '%s' does not exist in the current database." % role)
    if not c1('SELECT 1 FROM stub_users WHERE db = ? AND name = ?', sess.db, member):
        raise SqlErr(15410, "User or role '%s' does not exist in this database." % member, 11)
    CAT.execute('DELETE FROM stub_roles WHERE db = ? AND role = ? AND member = ?', (sess.db, role, member))
    CAT.execute('INSERT INTO stub_roles VALUES (?, ?, ?)', (sess.db, role.lower(), member))
    sess.done(0)


def p_addsrvrolemember(sess, a):
    lr = login_row(a.get('loginame') or '')
    if not lr:
        raise SqlErr(15007, "'%s' is not a valid login or you do not have permission." % a.get('loginame'))
    if (a.get('rolename') or '').lower() != 'sysadmin':     # the catalog keeps only sysadmin membership
        raise SqlErr(15412, "'%s' is not a known fixed role." % a.get('rolename'))
    CAT.execute('UPDATE stub_logins SET sysadmin = 1 WHERE name = ?', (lr[0],))
    sess.done(0)


def set_owner(sess, db, login):
    row = need_db(db)
    lr = login_row(login or '')
    if not lr:
        raise SqlErr(15151, "Cannot find the principal '%s', because it does not exist or you do not have permission." % login)
    if row[0] <= 4:
        raise SqlErr(15109, 'Cannot change the owner of the master, model, tempdb or distribution database.')
    if c1('SELECT 1 FROM stub_users WHERE db = ? AND login = ?', row[1], lr[0]):
        raise SqlErr(15110, 'The proposed new database owner is already a user or aliased in the database.')
    CAT.execute('UPDATE stub_databases SET owner = ? WHERE database_id = ?', (lr[0], row[0]))
    sess.done(0)


def p_executesql(sess, a):
    run_text(sess, tostr(a.get('stmt')) or '', {k: [None, v] for k, v in a.items() if k not in ('stmt', 'params')})


PROCS = {'sp_configure': (p_configure, ['configname', 'configvalue']),
         'xp_loginconfig': (p_loginconfig, ['configname']), 'sp_detach_db': (p_detach, ['dbname']),
         'sp_addrolemember': (p_addrolemember, ['rolename', 'membername']),
         'sp_addsrvrolemember': (p_addsrvrolemember, ['loginame', 'rolename']),
         'sp_changedbowner': (lambda s, a: set_owner(s, s.db, a.get('loginame')), ['loginame']),
         'sp_executesql': (p_executesql, ['stmt', 'params'])}


def do_exec(sess, t, i):
    if isop(at(t, i), '('):
        return run_text(sess, tostr(evaluate(sess, t[i:])) or '')
    if at(t, i) and t[i][0] == 'var' and isop(at(t, i + 1), '='):
        i += 2
    parts, i = parse_name(t, i)
    proc = PROCS.get(parts[-1].lower())
    if not proc or len(parts) > 1 and parts[-2].lower() not in ('sys', 'dbo', ''):
        raise SqlErr(2812, "Could not find stored procedure '%s'." % '.'.join(parts))
    args, named = [], {}
    for it in split_flat(t, i):
        it = [x for x in it if W(x) not in ('OUTPUT', 'OUT')]
        if len(it) > 2 and it[0][0] == 'var' and isop(it[1], '='):
            named[it[0][1]] = simple(sess, it[2])
        elif len(it) == 2 and isop(it[0], '-'):
            args.append(-simple(sess, it[1]))
        elif it:
            args.append(simple(sess, it[0]))
    a = dict(zip(proc[1], args))
    a.update(named) if parts[-1].lower() == 'sp_executesql' else a.update({k: v for k, v in named.items() if k in proc[1]})
    proc[0](sess, a)

# ---------------------------------------------------------------- tables


def coldef(d):
    """One T-SQL column definition as SQLite text; also tells whether it is an IDENTITY column."""
    name = d[0][1]
    ty, j = '', 1
    if j < len(d) and d[j][0] in ('id', 'qid') and W(d[j]) not in ('AS', 'NOT', 'NULL', 'DEFAULT', 'CONSTRAINT'):
        ty, j = d[j][1].lower(), 2
        if j < len(d) and d[j][0] == 'grp':
            ty += '' if text(d[j][1]) == 'max' else '(' + text(d[j][1]) + ')'
            j += 1
    ident = pk = False
    rest = []
    while j < len(d):
        x, w = d[j], W(d[j])
        if w == 'IDENTITY':
            ident = True
            j += 2 if at(d, j + 1) and d[j + 1][0] == 'grp' else 1
            continue
        if w in ('CONSTRAINT', 'COLLATE'):
            j += 2
            continue
        if w == 'PRIMARY':
            pk = True
            j += 2
            continue
        if w not in ('CLUSTERED', 'NONCLUSTERED', 'ROWGUIDCOL', 'SPARSE'):
            rest.append(x)
        j += 1
    if ident:
        return '"%s" INTEGER PRIMARY KEY AUTOINCREMENT %s' % (name.replace('"', '""'), emit(rest)), True, name
    extra = (' PRIMARY KEY' if pk else '') + (' COLLATE NOCASE' if parse_type(ty)[0] in CHARS else '')
    return '"%s" %s%s %s' % (name.replace('"', '""'), ty, extra, emit(rest)), False, name


def strip_storage(items):
    """Drops what SQLite has no use for: CLUSTERED, WITH (...), ON [PRIMARY], INCLUDE (...), CONSTRAINT names."""
    out, k = [], 0
    while k < len(items):
        x, w = items[k], W(items[k])
        nx = at(items, k + 1)
        if w in ('CLUSTERED', 'NONCLUSTERED'):
            k += 1
        elif w in ('WITH', 'INCLUDE') and nx and nx[0] == 'grp':
            k += 2
        elif w in ('ON', 'TEXTIMAGE_ON') and nx and nx[1] in ('PRIMARY', 'primary') or w == 'CONSTRAINT':
            k += 2
        else:
            out.append(('grp', strip_storage(x[1])) if x[0] == 'grp' else x)
            k += 1
    return out


def do_create_table(sess, t):
    parts, i = parse_name(t, 2)
    name = parts[-1]
    tree = group(t[i:])
    if not tree or tree[0][0] != 'grp':
        raise SqlErr(102, "Incorrect syntax near '%s'." % name)
    cols, cons, idcol = [], [], None
    for d in split_commas(tree[0][1]):
        if not d:
            continue
        if W(d[0]) in ('CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN', 'CHECK'):
            cons.append(strip_storage(d))
            continue
        sql, ident, cname = coldef(d)
        cols.append(sql)
        idcol = cname if ident else idcol
    for c in cons:
        if W(c[0]) == 'PRIMARY' and idcol:
            keys = [x[1] for x in c[2][1] if x[0] in ('id', 'qid') and W(x) not in ('ASC', 'DESC')]
            if [k.lower() for k in keys] == [idcol.lower()]:
                continue
            c = [('id', 'UNIQUE')] + c[2:]
        cols.append(translate(sess, [y for x in c for y in (group_flat(x))])[0])
    temp = 'TEMP ' if name.startswith('#') else ''
    execsql(sess, 'CREATE %sTABLE "%s" (%s)' % (temp, name.replace('"', '""'), ', '.join(cols)))
    sess.done(0)


def group_flat(x):
    return [('op', '(')] + [y for z in x[1] for y in group_flat(z)] + [('op', ')')] if x[0] == 'grp' else [x]


def do_alter_table(sess, t):
    parts, i = parse_name(t, 2)
    name = parts[-1].replace('"', '""')
    if W(at(t, i)) != 'ADD':
        raise SqlErr(102, "Incorrect syntax near '%s'." % (t[i][1] if i < len(t) else name))
    try:
        for d in split_commas(group(t[i + 1:])):
            if d and W(d[0]) not in ('CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN', 'CHECK'):
                execsql(sess, 'ALTER TABLE "%s" ADD COLUMN %s' % (name, coldef(d)[0]))
    except SqlErr as e:
        if e.num == 2705:
            e.msg = e.msg.replace(' is specified', " in table '%s' is specified" % parts[-1])
        raise
    sess.done(0)


# ---------------------------------------------------------------- databases, logins, users


def do_create_db(sess, t):
    parts, i = parse_name(t, 2)
    name = parts[-1]
    if dbrow(name):
        raise SqlErr(1801, "Database '%s' already exists. Choose a different database name." % name)
    data = logical = None
    log = attach = False
    for j, x in enumerate(t[i:], i):
        w = W(x)
        log = log or w == 'LOG'
        attach = attach or w in ('ATTACH', 'ATTACH_REBUILD_LOG')
        if w in ('FILENAME', 'NAME') and isop(at(t, j + 1), '=') and not log and at(t, j + 2):
            if w == 'FILENAME' and data is None:
                data = str(simple(sess, t[j + 2]))
            elif w == 'NAME' and logical is None and data is None:
                logical = str(simple(sess, t[j + 2]))
    more = [(1802, 'CREATE DATABASE failed. Some file names listed could not be created. Check related errors.')]
    path = ospath(data) if data else os.path.join(DATA, name + '.mdf')
    if attach:
        if not data or not os.path.isfile(path):
            raise SqlErr(5120, 'Unable to open the physical file "%s". Operating system error 2: "2(The system cannot '
                               'find the file specified.)".' % data, 16, 101, more)
        with open(path, 'rb') as f:
            head = f.read(16)
        if head and head != b'SQLite format 3\x00':
            raise SqlErr(5172, "The header for file '%s' is not a valid database file header. The FILE SIZE property "
                               "is incorrect." % data, 16, 1, more)
        if any(os.path.realpath(p) == os.path.realpath(path) for (p,) in cq('SELECT path FROM stub_databases')):
            raise SqlErr(5120, 'Unable to open the physical file "%s". Operating system error 32: "32(The process cannot '
                               'access the file because it is being used by another process.)".' % data, 16, 101, more)
    else:
        if os.path.exists(path):
            raise SqlErr(5170, "Cannot create file '%s' because it already exists. Change the file path or the file "
                               "name, and retry the operation." % path, 16, 1, more)
        try:
            c = sqlite3.connect(path)
            c.execute('PRAGMA user_version = 1')
            c.close()
        except sqlite3.Error:
            raise SqlErr(5123, 'CREATE FILE encountered operating system error 3(The system cannot find the path '
                               'specified.) while attempting to open or create the physical file \'%s\'.' % path, 16, 1, more)
    nid = max(4, c1('SELECT max(database_id) FROM stub_databases')[0]) + 1
    CAT.execute('INSERT INTO stub_databases VALUES (?, ?, ?, ?, ?, 0, ?)',
                (nid, name, os.path.abspath(path), logical or os.path.splitext(os.path.basename(path))[0], sess.login, now()))
    sess.done(0)


def do_alter_db(sess, t):
    parts, i = parse_name(t, 2)
    row = need_db(parts[-1])
    words = {W(x) for x in t[i:]}
    mode = next((m for m in UA if m in words), None)
    if mode and mode != 'MULTI_USER':
        others = [s for s in sessions_in(row[1]) if s is not sess]
        if others and 'ROLLBACK' not in words:
            raise SqlErr(5070, "Database state cannot be changed while other users are using the database '%s'" % row[1],
                         16, 2, [(5069, 'ALTER DATABASE statement failed.')])
        for s in others:
            kill(s)
        if others:
            sess.info(5060, 'Nonqualified transactions are being rolled back. Estimated rollback completion: 100%.', 10)
    if mode:
        CAT.execute('UPDATE stub_databases SET user_access = ? WHERE database_id = ?', (UA.index(mode), row[0]))
    sess.done(0)


def do_create_login(sess, t):
    parts, i = parse_name(t, 2)
    name = parts[-1]
    if login_row(name):
        raise SqlErr(15025, "The server principal '%s' already exists." % name)
    pw, o = None, {}
    if W(at(t, i)) == 'FROM':
        typ = 'U'
    elif W(at(t, i)) == 'WITH':
        typ, o = 'S', options(sess, t[i + 1:])
        pw = o.get('PASSWORD')
        if not isinstance(pw, str):
            raise SqlErr(102, "Incorrect syntax near '%s'." % name)
    else:
        raise SqlErr(102, "Incorrect syntax near '%s'." % name)
    pid = max(256, c1('SELECT max(principal_id) FROM stub_logins')[0] or 0) + 1
    CAT.execute('INSERT INTO stub_logins VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0)',
                (name, pw, typ, uuid.uuid4().bytes, pid, now(), now(), o.get('DEFAULT_DATABASE', 'master'),
                 int(str(o.get('CHECK_POLICY', 'ON')).upper() == 'ON'),
                 int(str(o.get('CHECK_EXPIRATION', 'OFF')).upper() == 'ON')))
    sess.done(0)


def do_alter_login(sess, t):
    parts, i = parse_name(t, 2)
    lr = login_row(parts[-1])
    if not lr:
        raise SqlErr(15151, "Cannot alter the login '%s', because it does not exist or you do not have permission." % parts[-1])
    w = W(at(t, i))
    if w in ('ENABLE', 'DISABLE'):
        CAT.execute('UPDATE stub_logins SET is_disabled = ? WHERE name = ?', (int(w == 'DISABLE'), lr[0]))
    elif w == 'WITH':
        o = options(sess, t[i + 1:])
        pol = str(o.get('CHECK_POLICY', 'ON' if lr[5] else 'OFF')).upper() == 'ON'
        if str(o.get('CHECK_EXPIRATION', '')).upper() == 'ON' and not pol:
            raise SqlErr(15122, 'The CHECK_EXPIRATION option cannot be used when CHECK_POLICY is OFF.')
        sets = {'PASSWORD': 'password', 'DEFAULT_DATABASE': 'default_db', 'NAME': 'name'}
        for k, col in sets.items():
            if k in o:
                CAT.execute('UPDATE stub_logins SET %s = ?, modify_date = ? WHERE name = ?' % col, (o[k], now(), lr[0]))
        CAT.execute('UPDATE stub_logins SET check_policy = ? WHERE name = ?', (int(pol), o.get('NAME', lr[0])))
        if 'CHECK_EXPIRATION' in o:
            CAT.execute('UPDATE stub_logins SET check_expiration = ? WHERE name = ?',
                        (int(str(o['CHECK_EXPIRATION']).upper() == 'ON'), o.get('NAME', lr[0])))
    else:
        raise SqlErr(102, "Incorrect syntax near '%s'." % parts[-1])
    sess.done(0)


def do_drop_login(sess, t):
    name = parse_name(t, 2)[0][-1]
    lr = login_row(name)
    if not lr or lr[0].lower() == 'sa':
        raise SqlErr(15151, "Cannot drop the login '%s', because it does not exist or you do not have permission." % name)
    if c1('SELECT 1 FROM stub_databases WHERE owner = ?', lr[0]):
        raise SqlErr(15174, "Login '%s' owns one or more database(s). Change the owner of the database(s) before "
                            "dropping the login." % lr[0])
    if any(s.login.lower() == lr[0].lower() for s in SESSIONS.values()):
        raise SqlErr(15434, "Could not drop login '%s' as the user is currently logged in." % lr[0])
    CAT.execute('DELETE FROM stub_logins WHERE name = ?', (lr[0],))
    sess.done(0)


BUILTIN_USERS = ('dbo', 'guest', 'information_schema', 'sys', 'public')


def do_create_user(sess, t):
    parts, i = parse_name(t, 2)
    name, login = parts[-1], parts[-1]
    if W(at(t, i)) in ('FOR', 'FROM') and W(at(t, i + 1)) == 'LOGIN':
        login = parse_name(t, i + 2)[0][-1]
    elif W(at(t, i)) == 'WITHOUT':
        login = None
    db = need_db(sess.db)
    if name.lower() in BUILTIN_USERS + tuple(DBROLES) or c1('SELECT 1 FROM stub_users WHERE db = ? AND name = ?', db[1], name):
        raise SqlErr(15023, "User, group, or role '%s' already exists in the current database." % name)
    if login is not None:
        lr = login_row(login)
        if not lr:
            raise SqlErr(15007, "'%s' is not a valid login or you do not have permission." % login)
        if lr[0].lower() == (db[4] or '').lower() or c1('SELECT 1 FROM stub_users WHERE db = ? AND login = ?', db[1], lr[0]):
            raise SqlErr(15063, 'The login already has an account under a different user name.')
        login = lr[0]
    pid = max(4, c1('SELECT max(principal_id) FROM stub_users WHERE db = ?', db[1])[0] or 0) + 1
    CAT.execute('INSERT INTO stub_users VALUES (?, ?, ?, ?, ?)', (db[1], name, login, pid, now()))
    sess.done(0)


def do_drop_user(sess, t):
    name = parse_name(t, 2)[0][-1]
    if name.lower() in BUILTIN_USERS:
        raise SqlErr(15150, "Cannot drop the user '%s'." % name)
    if not c1('SELECT 1 FROM stub_users WHERE db = ? AND name = ?', sess.db, name):
        raise SqlErr(15151, "Cannot drop the user '%s', because it does not exist or you do not have permission." % name)
    CAT.execute('DELETE FROM stub_users WHERE db = ? AND name = ?', (sess.db, name))
    CAT.execute('DELETE FROM stub_roles WHERE db = ? AND member = ?', (sess.db, name))
    sess.done(0)


def do_alter_auth(sess, t):
    k = next((j for j, x in enumerate(t) if isop(x, '::')), None)
    if k is None or W(t[k - 1]) != 'DATABASE':
        raise SqlErr(102, "Incorrect syntax near 'AUTHORIZATION'.")
    parts, i = parse_name(t, k + 1)
    if W(at(t, i)) != 'TO':
        raise SqlErr(102, "Incorrect syntax near '%s'." % parts[-1])
    set_owner(sess, parts[-1], parse_name(t, i + 1)[0][-1])

# ---------------------------------------------------------------- backup and restore


def disk_and_options(sess, t):
    disk = opts = None
    for j, x in enumerate(t):
        if W(x) == 'DISK' and isop(at(t, j + 1), '=') and disk is None:
            disk = simple(sess, t[j + 2])
        if W(x) == 'WITH' and opts is None:
            opts = options(sess, t[j + 1:])
    if disk is None:
        raise SqlErr(102, "Incorrect syntax near '%s'." % t[-1][1])
    return str(disk), opts or {}


def progress(sess, opts, what, row, size):
    st = opts.get('STATS')
    if st is not None:
        step = st if isinstance(st, int) and 0 < st <= 100 else 10
        for p in range(step, 101, step):
            sess.info(3211, '%d percent processed.' % p, 0, 1)
    pages = size // 8192 + 2
    sess.info(4035, "Processed %d pages for database '%s', file '%s' on file 1." % (pages, row[1], row[3]), 0, 1)
    sess.info(3014, '%s DATABASE successfully processed %d pages in 0.012 seconds '
                                                   '(%.3f MB/sec).' % (what, pages, pages * 8192 / 1048576 / 0.012), 0, 1)


def do_backup(sess, t):
    row = need_db(parse_name(t, 2)[0][-1])
    disk, opts = disk_and_options(sess, t)
    with open(row[2], 'rb') as f:
        data = f.read()
    head = bytearray(4096)
    head[0:4] = b'TAPE'
    meta = ('%s\n%s\n%d\n%s\n' % (row[1], row[3], len(data), row[2])).encode('utf-8')
    head[16:16 + len(meta)] = meta
    struct.pack_into('<H', head, 3756, DBVERSION)
    try:
        with open(ospath(disk), 'wb') as f:
            f.write(bytes(head) + data)
    except OSError as e:
        raise SqlErr(3201, "Cannot open backup device '%s'. Operating system error %d(%s)." % (disk, e.errno, e.strerror),
                     16, 1, abnormal('BACKUP DATABASE'))
    progress(sess, opts, 'BACKUP', row, len(data))
    sess.done(0)


def do_restore(sess, t):
    name = parse_name(t, 2)[0][-1]
    disk, opts = disk_and_options(sess, t)
    bad = abnormal('RESTORE DATABASE')
    try:
        with open(ospath(disk), 'rb') as f:
            raw = f.read()
    except OSError as e:
        raise SqlErr(3201, "Cannot open backup device '%s'. Operating system error %d(%s)." % (disk, e.errno, e.strerror),
                     16, 1, bad)
    if len(raw) < 4096 or raw[:4] != b'TAPE':
        raise SqlErr(3241, "The media family on device '%s' is incorrectly formed. SQL Server cannot process this media "
                           "family." % disk, 16, 1, bad)
    bname, blogical, _, bpath = (raw[16:3700].split(b'\0')[0].decode('utf-8').split('\n') + ['', '', ''])[:4]
    data = raw[4096:]
    row = dbrow(name)
    path = row[2] if row else bpath if bname.lower() == name.lower() and bpath else os.path.join(DATA, name + '.mdf')
    if row:
        if sess.db.lower() == row[1].lower():
            raise SqlErr(3102, "RESTORE cannot process database '%s' because it is in use by this session. It is "
                               "recommended that the master database be used when performing this operation." % row[1], 16, 1, bad)
        if sessions_in(row[1]):
            raise SqlErr(3101, 'Exclusive access could not be obtained because the database is in use.', 16, 1, bad)
        if bname.lower() != row[1].lower() and 'REPLACE' not in opts:
            raise SqlErr(3154, "The backup set holds a backup of a database other than the existing '%s' database." % row[1],
                         16, 1, bad)
        close_db(row[1])
    try:
        with open(path + '.restoring', 'wb') as f:
            f.write(data)
        os.replace(path + '.restoring', path)
    except OSError as e:
        raise SqlErr(3634, "The operating system returned the error '%d(%s)' while attempting 'RestoreContainer' on "
                           "'%s'." % (e.errno, e.strerror, path), 16, 1, bad)
    if row:
        CAT.execute('UPDATE stub_databases SET path = ? WHERE database_id = ?', (path, row[0]))
    else:
        nid = max(4, c1('SELECT max(database_id) FROM stub_databases')[0]) + 1
        CAT.execute('INSERT INTO stub_databases VALUES (?, ?, ?, ?, ?, 0, ?)', (nid, name, path, blogical, sess.login, now()))
    progress(sess, opts, 'RESTORE', need_db(name), len(data))
    sess.done(0)

# ---------------------------------------------------------------- sessions and TDS


class Session:
    def __init__(self, sock=None):
        self.sock, self.spid, self.login, self.db, self.login_db = sock, 0, '', 'master', 'master'
        self.vars, self.out, self.nocount, self.killed = {}, [], False, False
        self.host = self.app = ''
        self.login_time = self.last_batch = now()
        self.packet, self.tds = 4096, 0x74000004

    def done(self, cmd, count=None):
        self.out.append(('done', cmd, None if self.nocount else count, False))

    def info(self, num, msg, cls=0, state=1):
        self.out.append(('info', num, msg, cls, state))

    def fail(self, e):
        self.out.append(('error', e.num, e.msg, e.cls, e.state))
        for num, msg in e.more:
            self.out.append(('error', num, msg, 16, 1))
        self.out.append(('done', 0, None, True))


def bvar(s):
    b = (s or '').encode('utf-16le')
    return bytes([len(b) // 2]) + b


def tok_msg(tid, num, msg, cls, state):
    b = msg.encode('utf-16le')
    body = struct.pack('<iBBH', num, state, cls, len(b) // 2) + b + bvar(SERVERNAME) + bvar('') + struct.pack('<i', 1)
    return bytes([tid]) + struct.pack('<H', len(body)) + body


def tok_env(typ, new, old):
    body = bytes([typ]) + (bytes([len(new)]) + new + b'\x00' if isinstance(new, bytes) else bvar(new) + bvar(old))
    return b'\xe3' + struct.pack('<H', len(body)) + body


TYPEINFO = {'int': b'\x26\x04', 'bigint': b'\x26\x08', 'smallint': b'\x26\x02', 'tinyint': b'\x26\x01',
            'bit': b'\x68\x01', 'float': b'\x6d\x08', 'datetime': b'\x6f\x08', 'nvarchar': b'\xe7\xff\xff' + COLL,
            'varbinary': b'\xa5\xff\xff'}


def coltype(vals):
    kinds = set()
    for v in vals:
        if v is None:
            continue
        kinds.add('bit' if isinstance(v, bool) else 'datetime' if isinstance(v, datetime.datetime) else
                  'bigint' if isinstance(v, BigInt) or isinstance(v, int) and not -2 ** 31 <= v < 2 ** 31 else
                  'smallint' if isinstance(v, SmallInt) else 'tinyint' if isinstance(v, TinyInt) else
                  'int' if isinstance(v, int) else 'float' if isinstance(v, float) else
                  'varbinary' if isinstance(v, bytes) else 'nvarchar')
    if len(kinds) == 1:
        return kinds.pop()
    if kinds and kinds <= {'int', 'bigint', 'smallint', 'tinyint'}:
        return 'bigint'
    if kinds and kinds <= {'int', 'bigint', 'smallint', 'tinyint', 'float'}:
        return 'float'
    return 'nvarchar'


def plp(b):
    return struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\x00\x00\x00\x00'


def enc_val(ty, v):
    if v is None:
        return b'\xff' * 8 if ty in ('nvarchar', 'varbinary') else b'\x00'
    if ty in ('int', 'bigint', 'smallint', 'tinyint'):
        n = TYPEINFO[ty][1]
        return bytes([n]) + int(v).to_bytes(n, 'little', signed=ty != 'tinyint')
    if ty == 'bit':
        return b'\x01' + bytes([1 if v else 0])
    if ty == 'float':
        return b'\x08' + struct.pack('<d', float(v))
    if ty == 'datetime':
        days = (v.date() - datetime.date(1900, 1, 1)).days
        secs = v.hour * 3600 + v.minute * 60 + v.second + v.microsecond / 1e6
        return b'\x08' + struct.pack('<iI', days, min(int(round(secs * 300)), 25919999))
    if ty == 'varbinary':
        return plp(v)
    return plp(tostr(v).encode('utf-16le'))


def enc_rows(names, rows):
    types = [coltype([r[k] for r in rows]) for k in range(len(names))]
    b = bytearray(b'\x81' + struct.pack('<H', len(names)))
    for n, ty in zip(names, types):
        b += struct.pack('<IH', 0, 0x0009) + TYPEINFO[ty] + bvar(n)
    for r in rows:
        b += b'\xd1'
        for v, ty in zip(r, types):
            b += enc_val(ty, v)
    return bytes(b)


def encode(sess, rpc=False):
    parts, dones, err = [], [], False
    for e in sess.out:
        if e[0] == 'rows':
            parts.append(enc_rows(e[1], e[2]))
        elif e[0] in ('error', 'info'):
            err = err or e[0] == 'error'
            parts.append(tok_msg(0xAA if e[0] == 'error' else 0xAB, *e[1:]))
        elif e[0] == 'env':
            parts.append(tok_env(*e[1:]))
        else:
            dones.append(len(parts))
            parts.append([e[1], e[2], e[3]])
    if not rpc and (not dones or dones[-1] != len(parts) - 1):
        dones.append(len(parts))
        parts.append([0, None, err])
    for k in dones:
        cmd, count, e = parts[k]
        status = (0x10 if count is not None else 0) | (0x02 if e else 0) | (0x01 if rpc or k != dones[-1] else 0)
        parts[k] = struct.pack('<BHHQ', 0xFF if rpc else 0xFD, status, cmd, count or 0)
    if rpc:
        parts.append(b'\x79' + struct.pack('<i', 0) + struct.pack('<BHHQ', 0xFE, 0x02 if err else 0, 0xE0, 0))
    sess.out = []
    return b''.join(parts)


def recv_exact(sock, n):
    buf = b''
    while len(buf) < n:
        chunk = sock.recv(n - len(buf))
        if not chunk:
            raise EOFError()
        buf += chunk
    return buf


def read_msg(sock):
    data, first = b'', None
    while True:
        h = recv_exact(sock, 8)
        first = h[1] if first is None else first
        data += recv_exact(sock, struct.unpack('>H', h[2:4])[0] - 8)
        if h[1] & 1:
            return h[0], first, data


def send_msg(sess, data, typ=4):
    n = sess.packet - 8
    chunks = [data[i:i + n] for i in range(0, len(data), n)] or [b'']
    sess.sock.sendall(b''.join(struct.pack('>BBHHBB', typ, int(k == len(chunks) - 1), len(c) + 8, sess.spid, (k + 1) & 255, 0)
                               + c for k, c in enumerate(chunks)))


def read_value(d, p):
    t = d[p]
    p += 1
    fixed = {0x1F: 0, 0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x3A: 4, 0x3B: 4, 0x3C: 8, 0x3D: 8, 0x3E: 8, 0x7A: 4, 0x7F: 8}
    if t in fixed:
        n, raw = fixed[t], None
    elif t in (0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24, 0x6A, 0x6C, 0x37, 0x3F, 0x28, 0x29, 0x2A, 0x2B):
        if t in (0x6A, 0x6C, 0x37, 0x3F):
            p += 2
        p += 0 if t == 0x28 else 1
        scale = d[p - 1]
        n = d[p]
        p += 1
    elif t in (0xA5, 0xA7, 0xAD, 0xAF, 0xE7, 0xEF, 0x22, 0x23, 0x63, 0xF1):
        if t == 0xF1:
            p += 1
            big = True
        elif t in (0x22, 0x23, 0x63):
            p += 4
            big = False
        else:
            big = struct.unpack_from('<H', d, p)[0] == 0xFFFF
            p += 2
        p += 5 if t in (0xA7, 0xAF, 0xE7, 0xEF, 0x23, 0x63) else 0
        if big:
            total = struct.unpack_from('<Q', d, p)[0]
            p += 8
            raw = b''
            while total != 0xFFFFFFFFFFFFFFFF:
                ln = struct.unpack_from('<I', d, p)[0]
                p += 4
                if not ln:
                    break
                raw, p = raw + d[p:p + ln], p + ln
            raw = None if total == 0xFFFFFFFFFFFFFFFF else raw
        else:
            fmt, sz = ('<I', 4) if t in (0x22, 0x23, 0x63) else ('<H', 2)
            ln = struct.unpack_from(fmt, d, p)[0]
            p += sz
            raw = None if ln == 2 ** (8 * sz) - 1 else d[p:p + ln]
            p += 0 if raw is None else ln
        if raw is None:
            return None, p
        return (raw.decode('utf-16le') if t in (0xE7, 0xEF, 0x63, 0xF1) else raw.decode('cp1252', 'replace')
                if t in (0xA7, 0xAF, 0x23) else bytes(raw)), p
    else:
        raise SqlErr(8016, 'The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is '
                           'incorrect. Parameter has an unknown data type 0x%02X.' % t)
    raw, p = d[p:p + n], p + n
    if n == 0 or t == 0x1F:
        return None, p
    if t in (0x30, 0x34, 0x38, 0x7F, 0x26):
        return int.from_bytes(raw, 'little', signed=t != 0x30 and n != 1), p
    if t in (0x32, 0x68):
        return int(raw[0] != 0), p
    if t in (0x3B, 0x3E, 0x6D):
        return struct.unpack('<f' if n == 4 else '<d', raw)[0], p
    if t in (0x3C, 0x7A, 0x6E):
        v = struct.unpack('<i', raw)[0] if n == 4 else (struct.unpack('<i', raw[:4])[0] << 32) + struct.unpack('<I', raw[4:])[0]
        return v / 10000.0, p
    if t == 0x24:
        return str(uuid.UUID(bytes_le=bytes(raw))).upper(), p
    if t in (0x6A, 0x6C, 0x37, 0x3F):
        v = int.from_bytes(raw[1:], 'little') / 10 ** scale
        return v if raw[0] else -v, p
    base = datetime.datetime(1900, 1, 1)
    if t in (0x3D, 0x6F) and n == 8:
        days, ticks = struct.unpack('<iI', raw)
        return dtstr(base + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))), p
    if t in (0x3A, 0x6F):
        days, mins = struct.unpack('<HH', raw)
        return dtstr(base + datetime.timedelta(days=days, minutes=mins)), p
    date = datetime.datetime(1, 1, 1)
    if t == 0x28:
        return dtstr(date + datetime.timedelta(days=int.from_bytes(raw, 'little'))), p
    tl = {0x29: n, 0x2A: n - 3, 0x2B: n - 5}[t]
    secs = int.from_bytes(raw[:tl], 'little') / 10 ** scale
    days = int.from_bytes(raw[tl:tl + 3], 'little') if t != 0x29 else 0
    return dtstr(date + datetime.timedelta(days=days, seconds=secs)), p


def do_rpc(sess, d):
    p = struct.unpack_from('<I', d, 0)[0] if sess.tds >= 0x72000000 else 0
    n = struct.unpack_from('<H', d, p)[0]
    p += 2
    if n == 0xFFFF:
        pid = struct.unpack_from('<H', d, p)[0]
        name = {10: 'sp_executesql'}.get(pid, 'procedure id %d' % pid)
        p += 2
    else:
        name, p = d[p:p + 2 * n].decode('utf-16le'), p + 2 * n
    p += 2
    params = []
    while p < len(d) and d[p] not in (0x80, 0xFF, 0xFE):
        ln = d[p]
        pname = d[p + 1:p + 1 + 2 * ln].decode('utf-16le').lstrip('@').lower()
        val, p = read_value(d, p + 2 + 2 * ln)
        params.append((pname, val))
    if name.lower().split('.')[-1] != 'sp_executesql' or not params:
        return sess.fail(SqlErr(2812, "Could not find stored procedure '%s'." % name))
    run_text(sess, tostr(params[0][1]) or '', {k: [None, v] for k, v in params[2:]})


def do_login(sess, d):
    sess.tds = struct.unpack_from('<I', d, 4)[0]
    sess.packet = min(max(struct.unpack_from('<I', d, 8)[0] or 4096, 512), 32767)

    def f(off):
        ib, cch = struct.unpack_from('<HH', d, off)
        return d[ib:ib + 2 * cch]
    user = f(40).decode('utf-16le')
    pw = bytes((((b ^ 0xA5) & 0x0F) << 4) | ((b ^ 0xA5) >> 4) for b in f(44)).decode('utf-16le', 'replace')
    sess.host, sess.app, db = f(36).decode('utf-16le'), f(48).decode('utf-16le'), f(68).decode('utf-16le')
    windows = d[25] & 0x80
    if windows:
        # Windows authentication: the client's SSPI (SPNEGO/NTLM) tokens come in LOGIN7 (ibSSPI, cbSSPI) and
        # then in SSPI messages (0x11); ours go back as SSPI tokens (0xED) until the context is complete.
        # python3-gssapi with gss-ntlmssp checks the answer against the users in $NTLM_USER_FILE.
        import gssapi
        ib, cb = struct.unpack_from('<HH', d, 78)
        ctx, tok = gssapi.SecurityContext(usage='accept'), d[ib:ib + cb]
        try:
            out = ctx.step(tok)
            while not ctx.complete:
                send_msg(sess, b'\xed' + struct.pack('<H', len(out)) + out)
                typ, _, tok = read_msg(sess.sock)
                if typ != 0x11:
                    return False
                out = ctx.step(tok)
            user = str(ctx.initiator_name).rstrip('\0')    # gss-ntlmssp ends the name with a NUL
        except gssapi.exceptions.GSSError:
            windows = None
    failed = [(18456, "Login failed for user '%s'." % user, 14, 1)]
    with LOCK:
        lr = login_row(user)
        if windows is None:
            errs = [(18452, 'Login failed. The login is from an untrusted domain and cannot be used with Windows '
                            'authentication.', 14, 1)]
        elif not lr or lr[6] or (lr[2] != 'U' if windows else lr[2] != 'S' or lr[1] is None or lr[1] != pw):
            errs = failed
        else:
            row = dbrow(db or lr[4] or 'master')
            errs = []
            if not row:
                errs = [(4060, 'Cannot open database "%s" requested by the login. The login failed.' % (db or lr[4]), 11, 1)] + failed
            else:
                try:
                    check_single(sess, row)
                except SqlErr as e:
                    errs = [(e.num, e.msg, e.cls, e.state)] + failed
        if errs:
            send_msg(sess, b''.join(tok_msg(0xAA, *e) for e in errs) + struct.pack('<BHHQ', 0xFD, 2, 0, 0))
            return False
        used = set(SESSIONS)
        sess.spid = next(k for k in range(51, 40000) if k not in used)
        sess.login, sess.db = lr[0], row[1]
        sess.login_db = row[1]
        SESSIONS[sess.spid] = sess
    out = (tok_env(1, row[1], 'master') + tok_msg(0xAB, 5701, "Changed database context to '%s'." % row[1], 0, 2) +
           tok_env(2, 'us_english', '') + tok_msg(0xAB, 5703, 'Changed language setting to us_english.', 0, 1) +
           tok_env(7, COLL, b'') + tok_env(4, str(sess.packet), '4096'))
    prog = 'Microsoft SQL Server'.encode('utf-16le')
    ack = struct.pack('>BI', 1, 0x730B0003) + bytes([len(prog) // 2]) + prog + bytes([10, 50, 0x0F, 0xA0])
    out += b'\xad' + struct.pack('<H', len(ack)) + ack + struct.pack('<BHHQ', 0xFD, 0, 0, 0)
    send_msg(sess, out)
    return True


def prelogin_reply():
    opts = [(0, bytes([10, 50, 0x0F, 0xA0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (4, b'\x00')]
    off, head, body = 5 * len(opts) + 1, b'', b''
    for tag, v in opts:
        head += struct.pack('>BHH', tag, off + len(body), len(v))
        body += v
    return head + b'\xff' + body


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        global CUR
        sess = Session(self.request)
        authed = False
        try:
            while not sess.killed:
                typ, status, data = read_msg(sess.sock)
                if typ == 0x12:
                    send_msg(sess, prelogin_reply())
                elif typ == 0x10:
                    authed = do_login(sess, data)
                    if not authed:
                        return
                elif typ == 0x06:
                    send_msg(sess, struct.pack('<BHHQ', 0xFD, 0x20, 0, 0))
                elif typ in (0x01, 0x03) and authed:
                    with LOCK:
                        if sess.killed:
                            return
                        CUR, sess.out, sess.last_batch = sess, [], now()
                        gone = False
                        if status & 0x18:
                            sess.nocount = False
                            if dbrow(sess.login_db):
                                sess.db = sess.login_db
                            else:
                                gone = True
                                sess.fail(SqlErr(4060, 'Cannot open database "%s" requested by the login. The login '
                                                       'failed.' % sess.login_db, 11))
                        if gone:
                            pass        # the reset failed: answer with the error, then hang up
                        elif typ == 0x01:
                            p = struct.unpack_from('<I', data, 0)[0] if sess.tds >= 0x72000000 else 0
                            run_text(sess, data[p:].decode('utf-16le', 'replace'))
                        else:
                            do_rpc(sess, data)
                        out = encode(sess, typ == 0x03)
                    send_msg(sess, out)
                    if gone:
                        return
                else:
                    return
        except (OSError, EOFError, struct.error, IndexError):
            pass
        finally:
            with LOCK:
                if SESSIONS.get(sess.spid) is sess:
                    del SESSIONS[sess.spid]


def ssrp(sock, port):
    while True:
        try:
            data, addr = sock.recvfrom(4096)
        except OSError:
            return
        if not data or data[0] not in (2, 3, 4, 0x0F):
            continue
        if data[0] == 0x0F:
            sock.sendto(b'\x05\x06\x00\x01' + struct.pack('<H', port), addr)
            continue
        inst = data[1:].split(b'\0')[0].decode('ascii', 'replace') if data[0] == 4 else 'SQLEXPRESS'
        txt = ('ServerName;%s;InstanceName;%s;IsClustered;No;Version;10.50.4000.0;tcp;%d;;'
               % (HOST, inst or 'MSSQLSERVER', port)).encode('ascii', 'replace')
        sock.sendto(b'\x05' + struct.pack('<H', len(txt)) + txt, addr)


def seed():
    """Makes the catalog of a new data folder, then runs seed.sql as sa."""
    global CUR
    CAT.executescript(SCHEMA)
    ts = now()
    CAT.execute("INSERT INTO stub_logins VALUES ('sa', NULL, 'S', X'01', 1, ?, ?, 'master', 1, 0, 0, 1)", (ts, ts))
    for i, n, f, lg in ((1, 'master', 'master.mdf', 'master'), (2, 'tempdb', 'tempdb.mdf', 'tempdev'),
                        (3, 'model', 'model.mdf', 'modeldev'), (4, 'msdb', 'MSDBData.mdf', 'MSDBData')):
        CAT.execute('INSERT INTO stub_databases VALUES (?, ?, ?, ?, ?, 0, ?)', (i, n, os.path.join(DATA, f), lg, 'sa', ts))
        if i > 1:
            sqlite3.connect(os.path.join(DATA, f)).execute('PRAGMA user_version = 1').connection.close()
    CAT.executemany('INSERT INTO stub_config VALUES (?, ?, ?, ?, ?, ?)', CONFIG)
    sess = Session()
    sess.login, sess.spid = 'sa', 50
    CUR = sess
    with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'seed.sql'), encoding='utf-8') as f:
        script = f.read()
    for batch in re.split(r'^[ \t]*GO[ \t]*\r?$', script, flags=re.M | re.I):
        if batch.strip():
            run_text(sess, batch)
        errs = [e for e in sess.out if e[0] == 'error']
        if errs:
            sys.exit('seed.sql failed: %s\n%s' % (errs, batch))
        sess.out = []


def main():
    global DATA, CAT
    ap = argparse.ArgumentParser(description='SQL Server stand-in (TDS on TCP, SSRP on UDP 1434), SQLite databases')
    ap.add_argument('--data', required=True)
    ap.add_argument('--port', type=int, default=1433)
    a = ap.parse_args()
    DATA = os.path.abspath(a.data)
    os.makedirs(DATA, exist_ok=True)
    master = os.path.join(DATA, 'master.mdf')
    new = not os.path.exists(master)
    CAT = CONNS['master'] = open_db(master)
    if new:
        seed()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    try:
        srv = socketserver.ThreadingTCPServer(('127.0.0.1', a.port), Handler)
        udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        udp.bind(('127.0.0.1', 1434))
    except OSError as e:
        sys.exit('sqlserver.py: cannot listen on 127.0.0.1 (TCP %d, UDP 1434): %s' % (a.port, e))
    threading.Thread(target=ssrp, args=(udp, a.port), daemon=True).start()
    signal.signal(signal.SIGTERM, lambda *x: sys.exit(0))
    print('ready', flush=True)
    try:
        srv.serve_forever()
    finally:
        srv.server_close()
        udp.close()
        for c in list(CONNS.values()):
            c.close()


if __name__ == '__main__':
    main()

# Stands in for SQL Server: speaks enough TDS for Mono's SqlClient and runs each query in SQLite.
# Usage: sqlserver.py PORT FILE.sql...
import socket, sqlite3, struct, sys, threading
db = sqlite3.connect(':memory:', check_same_thread=False)
for f in sys.argv[2:]: db.executescript(open(f).read())
lock = threading.Lock()
u = lambda s: s.encode('utf-16le')
done = lambda n: struct.pack('<BHHQ', 0xFD, 0x10, 0, n)

def receive(c):
    data = b''
    while True:
        head = c.recv(8, socket.MSG_WAITALL)
        if len(head) < 8: return None, b''
        data += c.recv(struct.unpack('>H', head[2:4])[0] - 8, socket.MSG_WAITALL)
        if head[1] & 1: return head[0], data

def send(c, data):
    while True:
        part, data = data[:4088], data[4088:]
        c.sendall(struct.pack('>BBHHBB', 4, not data, len(part) + 8, 0, 1, 0) + part)
        if not data: return

def serve(c):
    while True:
        kind, data = receive(c)
        if kind is None: return c.close()
        if kind == 0x12: send(c, bytes([0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 255]) + bytes(6) + b'\2')
        elif kind == 0x10:
            ack = b'\1\x74\0\0\4\3' + u('sql') + bytes(4)
            send(c, b'\xad' + struct.pack('<H', len(ack)) + ack + done(0))
        else:
            with lock:
                cursor = db.execute(data[struct.unpack('<I', data[:4])[0]:].decode('utf-16le'))
                rows = cursor.fetchall()
            out = b'\x81' + struct.pack('<H', len(cursor.description)) + b''.join(
                bytes(6) + b'\xe7\x40\x1f\x09\x04\xd0\0\x34' + bytes([len(col[0])]) + u(col[0]) for col in cursor.description)
            for row in rows:
                out += b'\xd1' + b''.join(b'\xff\xff' if v is None else struct.pack('<H', len(u(str(v)))) + u(str(v)) for v in row)
            send(c, out + done(len(rows)))

server = socket.create_server(('127.0.0.1', int(sys.argv[1])))
while True: threading.Thread(target=serve, args=(server.accept()[0],)).start()

#!/usr/bin/env python3
"""Stand-in for a dispensing module ("device"): it is NOT the real device firmware.

It serves the HTTP configuration API that the program calls (http://<ip>/config/1.0/... and
/download/...) over a folder of configuration files, and answers the UDP discovery request
("Version" on port 62529). Tokens are issued and checked, files are really stored and hashed.

  python3 stubs/device/device.py --root DIR [--host 127.0.0.1] [--port 8080] [--udp]
        [--module-id 1] [--serial SN] [--version 66.1.0] [--token-seconds 600]

Folder layout below DIR: the configuration databases (ConfigGlobal.sqlite, ConfigModule.<n>.sqlite,
ConfigImages.sqlite), the device's journals (made empty at the first start), default/ (empty journals for a reset), update/ and firmware/
(uploaded packages), reports/ (upload reports) and events.log (reboot, restart, ... one per line).
"""
import argparse, hashlib, json, os, re, secrets, socket, threading, time, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ARGS = None
TOKENS = {}          # token -> expiry time (None = no expiry)
LOCK = threading.Lock()
JOURNALS = ("SystemJournal.sqlite", "TransactionJournal.sqlite", "TapJournal.sqlite", "Billings.sqlite", "Credits_DB.sqlite")


def db_file(n):
    n = int(n)
    if n == 0:
        return "ConfigGlobal.sqlite"
    if n in (33, 999):
        return "ConfigImages.sqlite"
    return "ConfigModule.%d.sqlite" % n


def event(text):
    with LOCK, open(os.path.join(ARGS.root, "events.log"), "a") as f:
        f.write("%s %s\n" % (time.strftime("%Y-%m-%d %H:%M:%S"), text))


def valid(token):
    with LOCK:
        if token not in TOKENS:
            return False
        exp = TOKENS[token]
        return exp is None or exp > time.time()


def safe(name):
    return os.path.basename(urllib.parse.unquote(name))


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body=b"", ctype="text/plain"):
        if isinstance(body, str):
            body = body.encode()
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        pass

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def token_call(self, rest):
        """rest = '<token>/<command...>'; None when the token is refused."""
        token, _, cmd = rest.partition("/")
        return cmd if valid(token) else None

    def do_GET(self):
        path = self.path.split("?")[0]
        if path.startswith("/download/"):
            token, _, sub = path[len("/download/"):].partition("/")
            if not valid(token):
                return self.reply(401, "token")
            parts = [safe(p) for p in sub.split("/") if p]
            f = os.path.join(ARGS.root, *parts)
            if not os.path.isfile(f):
                return self.reply(404, "no file")
            with open(f, "rb") as fh:
                return self.reply(200, fh.read(), "application/octet-stream")
        m = re.match(r"^/config/1\.0/+(.*)$", path)
        if not m:
            return self.reply(404)
        ep = m.group(1)
        if ep in ("gettoken", "gettokensecure"):
            token = secrets.token_hex(16)
            secs = ARGS.token_seconds
            with LOCK:
                TOKENS[token] = None if secs < 0 else time.time() + secs
            return self.reply(200, json.dumps({"Token": token, "Expiration": secs}), "application/json")
        if ep.lower().startswith("getdbhash/"):
            f = os.path.join(ARGS.root, db_file(ep.split("/", 1)[1]))
            if not os.path.isfile(f):
                return self.reply(200, "-1")
            with open(f, "rb") as fh:
                return self.reply(200, hashlib.sha1(fh.read()).hexdigest())
        if ep in ("version", "versiondetailed"):
            return self.reply(200, ARGS.version)
        if ep == "moduleinfo":
            return self.reply(200, "obsatra\nModuleID=%d\nModuleName=%s\n" % (ARGS.module_id, ARGS.name))
        if ep == "serial":
            return self.reply(200, ARGS.serial) if ARGS.serial else self.reply(404)
        if ep == "hw_platform":
            return self.reply(200, ARGS.hw_platform)
        if ep.startswith("syscall/"):
            event("syscall " + urllib.parse.unquote(ep[len("syscall/"):]))
            return self.reply(200)
        cmd = self.token_call(ep)
        if cmd is None:
            return self.reply(401, "token")
        if cmd in ("reboot", "forcereboot", "restart", "autoupdatenow"):
            event(cmd)
            return self.reply(200, cmd)
        if cmd.startswith("keyvalue/"):
            f = os.path.join(ARGS.root, "keyvalue", safe(cmd[len("keyvalue/"):]))
            if not os.path.isfile(f):
                return self.reply(404)
            with open(f) as fh:
                return self.reply(200, fh.read())
        return self.reply(404)

    def do_PUT(self):
        path = self.path.split("?")[0]
        m = re.match(r"^/config/1\.0/(upload/db|upload/update|firmwareupdate)/([^/]+)/(.*)$", path)
        if not m or not valid(m.group(2)):
            return self.reply(401 if m else 404, "token" if m else "")
        kind, name = m.group(1), safe(m.group(3))
        if kind == "firmwareupdate":
            cd = self.headers.get("Content-Disposition", "")
            fm = re.search(r'filename="?([^";]+)"?', cd)
            name = safe(fm.group(1)) if fm else "firmware.bin"
        folder = {"upload/db": "", "upload/update": "update", "firmwareupdate": "firmware"}[kind]
        os.makedirs(os.path.join(ARGS.root, folder), exist_ok=True)
        data = self.body()
        with open(os.path.join(ARGS.root, folder, name), "wb") as fh:
            fh.write(data)
        event("%s %s %d" % (kind, name, len(data)))
        return self.reply(200, "ok")

    def do_POST(self):
        path = self.path.split("?")[0]
        m = re.match(r"^/config/1\.0/(.*)$", path)
        cmd = self.token_call(m.group(1)) if m else None
        if cmd is None:
            return self.reply(401 if m else 404)
        data = self.body()
        if cmd == "sscNotifyConfigUpload":
            os.makedirs(os.path.join(ARGS.root, "reports"), exist_ok=True)
            name = time.strftime("%Y%m%d%H%M%S") + "_%d.json" % (len(os.listdir(os.path.join(ARGS.root, "reports"))))
            with open(os.path.join(ARGS.root, "reports", name), "wb") as fh:
                fh.write(data)
            event("report " + name)
            return self.reply(200, "ok")
        if cmd.startswith("keyvalue/"):
            os.makedirs(os.path.join(ARGS.root, "keyvalue"), exist_ok=True)
            with open(os.path.join(ARGS.root, "keyvalue", safe(cmd[len("keyvalue/"):])), "wb") as fh:
                fh.write(data)
            return self.reply(200, "ok")
        return self.reply(404)


def udp_responder():
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_BROADCAST, 1)
    s.bind(("0.0.0.0", 62529))
    while True:
        data, peer = s.recvfrom(1024)
        if data.strip() != b"Version":
            continue
        text = "obsatra V:   %s\n%s/24\nMAC=%s\nModuleID=%d\nInterconnectionStatus=0\nConfigMaster=1\nDatamaster=1\nModuleName=%s\n" % (
            ARGS.version, ARGS.announce or ARGS.host, ARGS.mac, ARGS.module_id, ARGS.name)
        s.sendto(text.encode(), peer)


def main():
    global ARGS
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument("--root", required=True)
    p.add_argument("--host", default="127.0.0.1")
    p.add_argument("--port", type=int, default=8080)
    p.add_argument("--udp", action="store_true", help="answer discovery on UDP 62529 (in a network namespace)")
    p.add_argument("--announce", default="", help="address given in the discovery reply (default: --host[:port])")
    p.add_argument("--module-id", type=int, default=1)
    p.add_argument("--name", default="StandIn")
    p.add_argument("--mac", default="02:00:00:00:00:01")
    p.add_argument("--serial", default="")
    p.add_argument("--hw-platform", default="SSA21U")
    p.add_argument("--version", default="66.1.0")
    p.add_argument("--token-seconds", type=int, default=600)
    ARGS = p.parse_args()
    os.makedirs(os.path.join(ARGS.root, "default"), exist_ok=True)
    for journal in JOURNALS:
        for folder in (ARGS.root, os.path.join(ARGS.root, "default")):
            if not os.path.exists(os.path.join(folder, journal)):
                open(os.path.join(folder, journal), "wb").close()
    if ARGS.udp:
        threading.Thread(target=udp_responder, daemon=True).start()
    srv = ThreadingHTTPServer((ARGS.host, ARGS.port), Handler)
    print("device stand-in on http://%s:%d (root %s)" % (ARGS.host, ARGS.port, ARGS.root), flush=True)
    srv.serve_forever()


if __name__ == "__main__":
    main()

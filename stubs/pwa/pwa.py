#!/usr/bin/env python3
"""Stand-in for the web-app cloud API ("PWA", Parameterwebadapter): it is NOT the vendor's service.

It serves the calls the program makes (Model/PWAHelper.cs, PWAHelper.Tasks.cs) on a local address:

  POST   /obsaTraConfiguration/token                                  form grant_type=password&username&password
  GET    /obsaTraConfiguration/v1/devices                             operators -> locations -> devices
  PUT    /obsaTraConfiguration/v1/devices/configuration/current/<id>  store a device's configuration file
  GET    /obsaTraConfiguration/v1/devices/configuration/current/<id>  return it
  GET    /obsaTraConfiguration/v1/devices/<id>/tasks                  the device's tasks
  POST   /obsaTraConfiguration/v1/devices/<id>/tasks                  make a task (JSON PwaTask)
  DELETE /obsaTraConfiguration/v1/devices/<id>/tasks/<task_id>        remove a task

Every call but the token needs "Authorization: Bearer <token>" and "x-api-key: <key>" from the token call.

  python3 stubs/pwa/pwa.py --root DIR [--host 127.0.0.1] [--port 8090] [--user U] [--password P]
        [--devices FILE.json] [--tunnel-host 127.0.0.1]

DIR holds configuration/<id> (uploaded files) and tasks.json. --devices is a JSON list of operators
({"operator_id","operator_name","locations":[{"location_id","location_name","devices":[...]}]}); without it
one operator with one location and device 1 is served. A tunnel task is answered with tunnel_host
(--tunnel-host) and tunnel_port = the asked internal port (the stand-in has no real tunnel).
"""
import argparse, json, os, re, secrets, threading, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ARGS = None
TOKENS = {}
LOCK = threading.Lock()
PREFIX = "/obsaTraConfiguration"

DEFAULT_DEVICES = [{
    "operator_id": 1, "operator_name": "Stand-in operator",
    "locations": [{
        "location_id": 1, "location_name": "Stand-in location",
        "devices": [{
            "device_id": 1, "device_name": "Stand-in device", "serialnumber": 1001,
            "software_version_major": 66, "software_version_variant": 1, "software_version_minor": 0,
            "configuration_status": 0, "location_street": "Street 1", "location_postalcode": "12345",
            "location_city": "Town", "location_country": "Germany", "LocationCountryIso2": "DE"}]}]}]


def devices():
    if ARGS.devices:
        with open(ARGS.devices) as f:
            return json.load(f)
    return DEFAULT_DEVICES


def tasks_file():
    return os.path.join(ARGS.root, "tasks.json")


def load_tasks():
    if not os.path.exists(tasks_file()):
        return []
    with open(tasks_file()) as f:
        return json.load(f)


def save_tasks(tasks):
    with open(tasks_file(), "w") as f:
        json.dump(tasks, f, indent=1)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *a):
        pass

    def reply(self, code, body=b"", ctype="application/json"):
        if isinstance(body, (dict, list)):
            body = json.dumps(body).encode()
        elif isinstance(body, str):
            body = body.encode()
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def body(self):
        n = int(self.headers.get("Content-Length") or 0)
        return self.rfile.read(n) if n else b""

    def authorized(self):
        auth = self.headers.get("Authorization", "")
        token = auth[7:] if auth.startswith("Bearer ") else None
        with LOCK:
            return token in TOKENS and TOKENS[token] == self.headers.get("x-api-key")

    def route(self, method):
        path = urllib.parse.urlparse(self.path).path
        data = self.body()
        if method == "POST" and path == PREFIX + "/token":
            form = urllib.parse.parse_qs(data.decode())
            if form.get("grant_type") != ["password"] or form.get("username", [""])[0] != ARGS.user \
                    or form.get("password", [""])[0] != ARGS.password:
                return self.reply(401, {"error": "invalid_grant"})
            token, key = secrets.token_hex(16), secrets.token_hex(8)
            with LOCK:
                TOKENS[token] = key
            return self.reply(200, {"access_token": token, "api_key": key, "expires_in": 3600})
        if not path.startswith(PREFIX + "/v1/devices"):
            return self.reply(404, {"error": "not found"})
        if not self.authorized():
            return self.reply(401, {"error": "unauthorized"})
        rest = path[len(PREFIX + "/v1/devices"):]
        if rest == "" and method == "GET":
            items = devices()
            return self.reply(200, {"items": items, "hasMore": False, "limit": 100, "offset": 0, "count": len(items), "links": []})
        m = re.fullmatch(r"/configuration/current/(\d+)", rest)
        if m:
            folder = os.path.join(ARGS.root, "configuration")
            os.makedirs(folder, exist_ok=True)
            f = os.path.join(folder, m.group(1))
            if method == "PUT":
                with open(f, "wb") as out:
                    out.write(data)
                return self.reply(200, {"status": "stored", "size": len(data)})
            if method == "GET":
                if not os.path.exists(f):
                    return self.reply(404, {"error": "no configuration"})
                with open(f, "rb") as inp:
                    return self.reply(200, inp.read(), "application/octet-stream")
        m = re.fullmatch(r"/(\d+)/tasks(?:/(\d+))?", rest)
        if m:
            device_id, task_id = int(m.group(1)), m.group(2)
            with LOCK:
                tasks = load_tasks()
                if method == "GET" and task_id is None:
                    mine = [t for t in tasks if t.get("device_id") == device_id]
                    return self.reply(200, {"items": mine, "hasMore": False, "limit": 100, "offset": 0, "count": len(mine), "links": []})
                if method == "POST" and task_id is None:
                    task = json.loads(data.decode() or "{}")
                    if not task.get("task"):
                        return self.reply(400, {"error": "task missing"})
                    task["device_id"] = device_id
                    task["task_id"] = max([t["task_id"] for t in tasks] + [0]) + 1
                    task["status"] = "scheduled"
                    if task["task"] == "tunnel":
                        task["tunnel_host"] = ARGS.tunnel_host
                        task["tunnel_port"] = task.get("tunnel_port_intern")
                    tasks.append(task)
                    save_tasks(tasks)
                    return self.reply(201, task)
                if method == "DELETE" and task_id is not None:
                    left = [t for t in tasks if not (t.get("device_id") == device_id and t["task_id"] == int(task_id))]
                    if len(left) == len(tasks):
                        return self.reply(404, {"error": "no such task"})
                    save_tasks(left)
                    return self.reply(200, {"status": "deleted"})
        return self.reply(404, {"error": "not found"})

    def do_GET(self):
        self.route("GET")

    def do_POST(self):
        self.route("POST")

    def do_PUT(self):
        self.route("PUT")

    def do_DELETE(self):
        self.route("DELETE")


def main():
    global ARGS
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument("--root", required=True)
    p.add_argument("--host", default="127.0.0.1")
    p.add_argument("--port", type=int, default=8090)
    p.add_argument("--user", default="")
    p.add_argument("--password", default="")
    p.add_argument("--devices")
    p.add_argument("--tunnel-host", default="127.0.0.1")
    ARGS = p.parse_args()
    os.makedirs(ARGS.root, exist_ok=True)
    server = ThreadingHTTPServer((ARGS.host, ARGS.port), Handler)
    print("pwa stand-in on http://%s:%d" % (ARGS.host, server.server_address[1]), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()

#!/usr/bin/env python3
"""Stand-in for the POS web API and the serverless queue API, and a local source of the promotion
picture and of the internet check. It keeps each branch's features, profile and queue from a JSON
data file, answers the program's calls from that state, and sets DisplayCall / DisplayShow on the
entry that a report names. GET /state shows the state and the reports received.

    python3 server.py PORT DATA.json"""
import json, os, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

state = json.load(open(sys.argv[2], encoding="utf-8"))
state.setdefault("reports", [])
lock = threading.Lock()
here = os.path.dirname(os.path.abspath(__file__))


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, kind="application/json"):
        data = body if isinstance(body, bytes) else json.dumps(body, ensure_ascii=False).encode()
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlparse(self.path)
        parts = url.path.rstrip("/").split("/")
        with lock:
            if url.path == "/":
                return self.answer(200, {"ok": True})
            if url.path == "/state":
                return self.answer(200, state)
            if url.path == "/promotion.png":
                return self.answer(200, open(os.path.join(here, "promotion.png"), "rb").read(), "image/png")
            if url.path.endswith("/pos/feature-setting"):
                query = parse_qs(url.query)
                branch = query.get("branch_Id", [""])[0]
                return self.answer(200, {"app_name": query.get("app_name", [""])[0],
                                         "feature_settings": state["features"].get(branch, [])})
            if parts[-2:-1] == ["GetProfile"] and parts[-1] in state["profiles"]:
                return self.answer(200, {"profile": state["profiles"][parts[-1]]})
            if parts[-2:-1] == ["Queue"] and parts[-1] in state["queues"]:
                return self.answer(200, {"Queues": state["queues"][parts[-1]]})
        self.answer(404, {"error": "not found"})

    def do_POST(self):
        kind = self.path.rstrip("/").split("/")[-1]
        body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        with lock:
            for queue in state["queues"].get(body.get("BranchId"), []):
                if queue["Types"] != body.get("Types"):
                    continue
                for entry in queue["Running_queue"]:
                    if entry["RunningId"] == body.get("RunningId") and kind in ("DisplayCall", "DisplayShow"):
                        entry[kind] = True
                        state["reports"].append(dict(body, report=kind))
                        return self.answer(200, {"success": True})
        self.answer(404, {"success": False})

    def log_message(self, format, *args):
        sys.stderr.write("server: " + format % args + "\n")


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()

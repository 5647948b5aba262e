#!/usr/bin/env python3
"""Stand-in for the REST API that the API Configuration dialog tests against; the real API
can't be had here. Usage: python3 stubs/api_stub.py PORT

GET /api/2014-11-23/Profile checks the X-UCS-OwnerCD, X-UCS-UserCD and X-UCS-Password headers
against stubs/users.txt: 200 {"UserCD", "UserName"}; 400 {"ErrorCD", "Description"} for an
owner CD it doesn't hold; 401 for a wrong user CD or password. Any other path: 404.
Absolute-form request lines (GET http://host:port/path) are answered the same, so it can
stand in for a web proxy too."""
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

OWNERS = {}
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "users.txt")) as f:
    for line in f:
        if line.strip() and not line.startswith("#"):
            owner_cd, user_cd, password, name = line.split(None, 3)
            OWNERS.setdefault(owner_cd, {})[user_cd] = (password, name.strip())


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/api/2014-11-23/Profile":
            return self.answer(404, {})
        users = OWNERS.get(self.headers.get("X-UCS-OwnerCD", ""))
        if users is None:
            return self.answer(400, {"ErrorCD": "E1001", "Description": "Unknown owner CD"})
        user_cd = self.headers.get("X-UCS-UserCD", "")
        user = users.get(user_cd)
        if user is None or user[0] != self.headers.get("X-UCS-Password"):
            return self.answer(401, {})
        self.answer(200, {"UserCD": user_cd, "UserName": user[1]})

    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()

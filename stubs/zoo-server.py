#!/usr/bin/env python3
# Stand-in for the Zoo server, which can't be had here. It listens on 127.0.0.1 port 80 (run it as
# root) and answers the echo call, a POST to /echo, with the text it received; it serves nothing
# else and grants nothing. Start: python3 stubs/zoo-server.py; stop: Ctrl+C or kill.
from http.server import BaseHTTPRequestHandler, HTTPServer


class EchoHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/echo":
            self.send_error(404)
            return
        text = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(text)))
        self.end_headers()
        self.wfile.write(text)


HTTPServer(("127.0.0.1", 80), EchoHandler).serve_forever()

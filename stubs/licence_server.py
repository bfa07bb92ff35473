#!/usr/bin/env python3
"""STAND-IN for the licence servers that the program asks: the activation API (GET /api/?a=1&b=<MAC>)
and the pack server (POST .../getPackInfo.asmx/DefaultGetPackInfo with Key=...). The real servers
are not part of this program. This stand-in answers both in the reply shape that the program parses
and always refuses: no activation (status 1, no expiry) and no remaining uses (SurplusActiveValue 0).
It listens on 127.0.0.1 only.  Start: python3 stubs/licence_server.py [port]   (default 8765)"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def reply(self, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        # Activation poll: status "mac地址" other than 0 means the machine is not activated.
        self.reply('"mac地址:1","剩余次数:0","ukey:","过期时间:未激活"')

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        # Pack server: no activation left for this key, so nothing is bound or unbound.
        self.reply('{"SurplusActiveValue":"0","MachineTimes":"0","MachineValue":""}')

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()

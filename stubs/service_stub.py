#!/usr/bin/env python3
"""Local stand-in for the outside web services the program talks to. Listens on 127.0.0.1 only.

  GET  /version  -> the published version, for the update check (ClickOnce stand-in)
  POST /report   -> stores the feedback/crash report body as a file in the reports folder
  POST other     -> survey speed test: body "reqLen=N" returns N bytes; any other body (upload) is accepted
  GET  other     -> a small plain HTML page (the guide, change log and other UriList pages)

usage: python3 stubs/service_stub.py [--port 8765] [--version 1.0.0.0 | --version-file FILE] [--reports DIR]
"""
import argparse
import http.server
import os
import time

args = None


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers "Expect: 100-continue" at once

    def reply(self, body, content_type="text/plain", status=200):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if self.path.split("?")[0] == "/version":
            version = args.version
            if args.version_file:
                with open(args.version_file) as f:
                    version = f.read().strip()
            if version:
                self.reply(version.encode())
            else:
                self.reply(b"no version published", status=404)
        else:
            page = "<html><head><title>Wi-Fi Surveyor</title></head><body><h1>Wi-Fi Surveyor</h1><p>%s</p></body></html>"
            self.reply((page % self.path.split("?")[0]).encode(), "text/html")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path.split("?")[0] == "/report":
            os.makedirs(args.reports, exist_ok=True)
            name = os.path.join(args.reports, "report-%d.txt" % time.time_ns())
            with open(name, "wb") as f:
                f.write(body)
            self.reply(b"OK")
        elif body.startswith(b"reqLen="):
            self.reply(b"0" * int(body[7:]), "application/octet-stream")
        else:
            self.reply(b"OK")

    def log_message(self, format, *a):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--version", default="")
    parser.add_argument("--version-file", default="")
    parser.add_argument("--reports", default="reports")
    args = parser.parse_args()
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()

#!/usr/bin/env python3
"""Stand-in for the deals web service (not the real one): on 127.0.0.1, GET /deals?q=TEXT answers
with the JSON array of the deal records in deals.json whose main text contains TEXT, ignoring case.
Usage: python3 deals_service.py [PORT]   (default 18700)"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

DEALS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "deals.json")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if url.path != "/deals":
            self.send_error(404)
            return
        text = parse_qs(url.query).get("q", [""])[0].lower()
        with open(DEALS, encoding="utf-8") as f:
            found = [deal for deal in json.load(f) if text in deal["maintext"].lower()]
        body = json.dumps(found).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18700
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()

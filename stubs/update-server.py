#!/usr/bin/env python3
# Stand-in for the maker's update server, which is not reachable here. It answers
# GET <any address>?product=NAME with two lines, the product's newest version and its download page,
# from a versions file of "product version page" lines; unknown products get 404. It takes requests
# sent to it as a proxy (the request line holds the whole address), so http_proxy can point at it.
# Use: update-server.py PORT VERSIONS-FILE
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        product = parse_qs(urlparse(self.path).query).get("product", [""])[0]
        with open(sys.argv[2]) as versions:
            rows = [line.split() for line in versions if line.strip()]
        for row in rows:
            if row[0] == product:
                body = (row[1] + "\n" + row[2] + "\n").encode()
                self.send_response(200)
                self.send_header("Content-Length", str(len(body)))
                self.end_headers()
                self.wfile.write(body)
                return
        self.send_error(404)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()

#!/usr/bin/python3
"""Stand-in for the configuration server and the connectivity check that MeetRegister asks.

GET .../permission.php/?code=C answers the account C of the accounts file as SyncParameters JSON; an
unknown code gets {"name": "Account Not Found"}, which the program reads as an unknown code.
GET /generate_204 answers 204, for the connectivity check. Anything else is 404.
The accounts file maps each code to its fields under their JSON names and is read on each request.

Usage: /usr/bin/python3 stubs/config_server.py PORT ACCOUNTS.json
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        codes = parse_qs(url.query).get('code')
        if codes and url.path.rstrip('/').endswith('permission.php'):
            with open(self.server.accounts_path, encoding='utf-8') as f:
                account = json.load(f).get(codes[0], {'name': 'Account Not Found'})
            body = json.dumps(account).encode('utf-8')
            self.send_response(200)
            self.send_header('Content-Type', 'application/json')
            self.send_header('Content-Length', str(len(body)))
            self.end_headers()
            self.wfile.write(body)
        elif url.path == '/generate_204':
            self.send_response(204)
            self.end_headers()
        else:
            self.send_error(404)


if __name__ == '__main__':
    server = HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    server.accounts_path = sys.argv[2]
    server.serve_forever()

# Stand-in for the licensing web API (a licence server): it holds no account and no key, so it always refuses.
# Usage: python3 stubs/licensing_server.py PORT   (listens on 127.0.0.1)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != "/API/execute.php":
            self.send_error(404)
            return
        query = parse_qs(url.query)
        if query.get("action", [""])[0] != "accessAccount":
            answer = "FUCK:NO_ACTION"
        elif not query.get("userName", [""])[0] or not query.get("password", [""])[0]:
            answer = "FUCK:MISSING_PARAMETERS"
        else:
            answer = "FUCK:INVALID_KEY"
        body = answer.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()

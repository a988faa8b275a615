# Stands in for the vendor's web page http://www.vendor.example/ip.asp, which answers with the
# address the caller's request comes from, as plain text (the console shows it as this server's
# WAN address). A small HTTP server on 127.0.0.1 that the console reaches as its HTTP proxy
# (http_proxy, set by ./deviceshield.sh console), so the request names the whole URL.
#   /usr/bin/python3 ip_asp.py PORT
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class IpPage(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        if host != "www.vendor.example" or url.path.lower() != "/ip.asp":
            self.send_error(404)
            return
        body = self.client_address[0].encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), IpPage).serve_forever()

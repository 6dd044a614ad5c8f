#!/usr/bin/env python3
"""Stand-in for the IP address service that recordDoctorLog asks (the real one can't be had here).

A small HTTP server on 127.0.0.1: /ip.php answers the caller's own address as the body, and
/image.png a 1x1 PNG for DownloadImage; anything else is 404.
Usage: python3 stubs/ip_server.py [port]   (default 8088, as App.config's IpAddressUrl)
"""
import http.server, struct, sys, zlib


def png():
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    header = struct.pack(">IIBBBBB", 1, 1, 8, 2, 0, 0, 0)
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", header) + chunk(b"IDAT", zlib.compress(b"\x00\x00\x80\x00")) + chunk(b"IEND", b"")


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = self.path.split("?")[0]
        if path == "/ip.php":
            body, kind = self.client_address[0].encode(), "text/plain"
        elif path == "/image.png":
            body, kind = png(), "image/png"
        else:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8088
    http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()

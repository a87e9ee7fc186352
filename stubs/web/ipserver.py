#!/usr/bin/python3
# Stand-in for the "what is my IP" page http://www.nextgentel.no/ip/ that GetIPAddress in
# src/Systemsjekk.MenyerOgSystemsjekker.cs downloads: any GET on 127.0.0.1:80 answers a page
# whose <title> line reads "Din IP-adresse er <client address> | NextGenTel". www.nextgentel.no
# resolves to 127.0.0.1 through an /etc/hosts entry (start.sh adds it).
# Run: /usr/bin/python3 stubs/web/ipserver.py   (prints "ready" when listening)
from http.server import BaseHTTPRequestHandler, HTTPServer


class Side(BaseHTTPRequestHandler):
    def do_GET(self):
        adresse = self.client_address[0]
        tekst = ("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n"
                 "<title>Din IP-adresse er " + adresse + " | NextGenTel</title>\r\n"
                 "</head>\r\n<body>\r\n<h1>Din IP-adresse er " + adresse + "</h1>\r\n"
                 "</body>\r\n</html>\r\n").encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(tekst)))
        self.end_headers()
        self.wfile.write(tekst)


server = HTTPServer(("127.0.0.1", 80), Side)
print("ready", flush=True)
server.serve_forever()

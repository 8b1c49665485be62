#!/usr/bin/env python3
"""Stand-in for the vendor's servers the program talks to, listening on this machine only.

HTTP (port 80), told apart by the Host header:
  www.update-service.example /{ver}/{machine}/{setup}        statistics ping and silent update check
  pdf.example /obvabex6/pdf2word/update/{ver}/{machine}/{setup}  manual update check
      Both answer from DATA/update.json ({"version": "1.1", "how": "optional"}): when the held version
      is newer than {ver}, the compact JSON the client's parser reads, naming the installer this
      server serves; otherwise (or with no update.json) {"status":"latest"}.
  <any host>/files/<name>                                       DATA/files/<name> with its length
  www.pdftools.example/<any path>                               the add-on download: DATA/files/setup.exe
  www.vendor.example/<any path>                                 registration reports (Version.Post)
Every request is appended to DATA/requests.log (one JSON object a line, with any body).
SMTP (port 25): accepts every mail into DATA/mail/<n>.eml.

  python3 servers.py DATA [--http-port 80] [--smtp-port 25]
"""
import argparse, asyncore, json, os, smtpd, sys, threading, time
from decimal import Decimal, InvalidOperation
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DATA = None
LOCK = threading.Lock()


def record(entry):
    entry["time"] = time.strftime("%Y-%m-%d %H:%M:%S")
    with LOCK, open(os.path.join(DATA, "requests.log"), "a", encoding="utf-8") as f:
        f.write(json.dumps(entry, ensure_ascii=False) + "\n")


def update_answer(host, client_version):
    try:
        with open(os.path.join(DATA, "update.json"), encoding="utf-8") as f:
            held = json.load(f)
        newer = Decimal(held["version"]) > Decimal(client_version)
    except (OSError, ValueError, KeyError, InvalidOperation):
        newer = False
    if not newer:
        return '{"status":"latest"}'
    url = "http://%s/files/setup.exe" % host
    return '{"version":"%s","url":"%s","how":"%s"}' % (held["version"], url.replace("/", "\\/"), held.get("how", "optional"))


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, ctype="text/html; charset=utf-8"):
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def handle_any(self):
        host = (self.headers.get("Host") or "").split(":")[0].lower()
        path = self.path.split("?")[0]
        parts = [p for p in path.split("/") if p]
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8", "replace") if length else ""
        record({"method": self.command, "host": host, "path": self.path, "body": body})
        if parts[:1] == ["files"] and len(parts) == 2:
            return self.send_file(parts[1])
        if host == "www.update-service.example" and len(parts) >= 1:
            return self.answer(update_answer(host, parts[0]).encode("ascii"))
        if host == "pdf.example" and parts[:3] == ["obvabex6", "pdf2word", "update"] and len(parts) >= 4:
            return self.answer(update_answer(host, parts[3]).encode("ascii"))
        if host == "www.pdftools.example":
            return self.send_file("setup.exe")
        if host == "www.vendor.example":
            return self.answer(b"OK")
        self.send_error(404)

    def send_file(self, name):
        try:
            with open(os.path.join(DATA, "files", os.path.basename(name)), "rb") as f:
                data = f.read()
        except OSError:
            return self.send_error(404)
        self.answer(data, "application/octet-stream")

    do_GET = do_POST = do_HEAD = handle_any

    def log_message(self, *args):
        pass


class MailSink(smtpd.SMTPServer):
    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        folder = os.path.join(DATA, "mail")
        os.makedirs(folder, exist_ok=True)
        name = os.path.join(folder, "%d.eml" % (len(os.listdir(folder)) + 1))
        with open(name, "wb") as f:
            f.write(data if isinstance(data, bytes) else data.encode("utf-8"))
        record({"method": "SMTP", "host": peer[0], "path": name, "body": "%s -> %s" % (mailfrom, ",".join(rcpttos))})


def main():
    global DATA
    ap = argparse.ArgumentParser()
    ap.add_argument("data")
    ap.add_argument("--http-port", type=int, default=80)
    ap.add_argument("--smtp-port", type=int, default=25)
    a = ap.parse_args()
    DATA = os.path.abspath(a.data)
    os.makedirs(os.path.join(DATA, "mail"), exist_ok=True)
    http = ThreadingHTTPServer(("127.0.0.1", a.http_port), Handler)
    MailSink(("127.0.0.1", a.smtp_port), None, decode_data=False)
    threading.Thread(target=http.serve_forever, daemon=True).start()
    print("listening", flush=True)
    asyncore.loop()


if __name__ == "__main__":
    main()

# Stand-in for the vendor's message, error and version services, which this machine lacks.
# A small HTTP server on 127.0.0.1 for trying the program by hand:
#   python3 stubs/service/service.py [port] [log file]
# (port 8765 and stubs/service/messages.log by default). DrataRo.exe.config beside it points
# the program here.
#
#   POST /message/, /message/form/, /errorlogentry/  form fields -> 200 "OK"
#   GET  /dds-services/versions?version=1.7.3.2  -> the versions in versions.xml newer than
#        the one asked about, as <versions><version number="1.8.0">history</version></versions>
#
# Every request is recorded as one line (time, method and path, the decoded fields as JSON),
# appended to the log file and printed.

import json
import os
import sys
import threading
import xml.etree.ElementTree as ElementTree
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
VERSIONS_FILE = os.path.join(HERE, "versions.xml")
POST_PATHS = ("/message", "/message/form", "/errorlogentry")
VERSIONS_PATH = "/dds-services/versions"

log_path = os.path.join(HERE, "messages.log")
log_lock = threading.Lock()


def version_key(text):
    return tuple(int(part) for part in text.split("."))


def newer_versions(asked):
    root = ElementTree.parse(VERSIONS_FILE).getroot()
    answer = ElementTree.Element("versions")
    for version in root.findall("version"):
        if version_key(version.get("number")) > version_key(asked):
            answer.append(version)
    return ElementTree.tostring(answer, encoding="utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8")
        path = urlsplit(self.path).path
        self.record(path, parse_qs(body, keep_blank_values=True))
        if path.rstrip("/") in POST_PATHS:
            self.answer(200, "text/plain; charset=utf-8", b"OK")
        else:
            self.answer(404, "text/plain; charset=utf-8", b"Not found")

    def do_GET(self):
        parts = urlsplit(self.path)
        query = parse_qs(parts.query, keep_blank_values=True)
        self.record(parts.path, query)
        if parts.path.rstrip("/") != VERSIONS_PATH:
            self.answer(404, "text/plain; charset=utf-8", b"Not found")
            return
        try:
            body = newer_versions(query["version"][0])
        except (KeyError, ValueError):
            self.answer(400, "text/plain; charset=utf-8", b"Bad version")
            return
        self.answer(200, "text/xml; charset=utf-8", body)

    def record(self, path, fields):
        fields = {name: values[0] if len(values) == 1 else values for name, values in fields.items()}
        line = "%s %s %s %s" % (datetime.now().isoformat(timespec="seconds"), self.command, path,
                                json.dumps(fields, ensure_ascii=False))
        with log_lock:
            with open(log_path, "a", encoding="utf-8") as log:
                log.write(line + "\n")
            print(line, flush=True)

    def answer(self, status, content_type, body):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass  # record() already prints each request


def main():
    global log_path
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    if len(sys.argv) > 2:
        log_path = os.path.abspath(sys.argv[2])
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("Serving on http://127.0.0.1:%d/, recording to %s" % (port, log_path), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    server.server_close()


if __name__ == "__main__":
    main()

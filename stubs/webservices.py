#!/usr/bin/env python3
"""Stand-in for the two web services PP calls, which this machine cannot reach: the YouDao
dictionary open API (http://openapi.youdao.com/api, button4) and dict.cn's word pages
(http://dict.cn/WORD, SentenceManager.GetRelatedWords). It listens on 127.0.0.1 as an HTTP proxy,
so PP's own URLs stay as they are, and answers from words.txt beside it.

Start: python3 stubs/webservices.py [--port N]   (prints "listening on 127.0.0.1:PORT")
Then point PP at it: http_proxy=http://127.0.0.1:PORT mono PP.exe
"""
import argparse, html, json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

WORDS = {}
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "words.txt"), encoding="utf-8") as f:
    for line in f:
        if line.strip() and not line.startswith("#"):
            word, phonetic, forms, explains = line.rstrip("\n").split("\t")
            WORDS[word] = {"phonetic": phonetic, "forms": forms.split(), "explains": explains.split("|")}


def youdao(query):
    q = parse_qs(query).get("q", [""])[0]
    if not q:
        return 200, "application/json", json.dumps({"errorCode": "101"})
    reply = {"errorCode": "0", "query": q, "translation": [q]}
    entry = WORDS.get(q.lower())
    if entry:
        reply["basic"] = {"us-phonetic": entry["phonetic"], "phonetic": entry["phonetic"], "explains": entry["explains"]}
    return 200, "application/json", json.dumps(reply, ensure_ascii=False)


def dictcn(path):
    word = unquote(path.strip("/"))
    entry = WORDS.get(word.lower())
    body = "<html><head><title>%s</title></head><body>\n<h1 class=\"keyword\">%s</h1>\n" % (html.escape(word), html.escape(word))
    if entry and entry["forms"]:
        body += "<div class=\"shape\">\n"
        for form in entry["forms"]:
            body += "\t<label>变形:</label><a href=\"http://dict.cn/%s\">%s</a>\n" % (form, form)
        body += "</div>\n"
    return 200, "text/html; charset=utf-8", body + "</body></html>\n"


class Proxy(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        if host == "openapi.youdao.com" and url.path == "/api":
            status, kind, body = youdao(url.query)
        elif host == "dict.cn":
            status, kind, body = dictcn(url.path)
        else:
            status, kind, body = 502, "text/plain", "no stand-in for " + self.path
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8888)
    server = ThreadingHTTPServer(("127.0.0.1", parser.parse_args().port), Proxy)
    print("listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
